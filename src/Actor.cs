/*
 * Copies a scene object's name, position, dragon, egg and money fields into an ActorData record
 * and back. While enabled, it listens to SaveData's events: on load it applies the record to the
 * object, and before a save it first fills the record and then passes it to SaveData.
 */
using UnityEngine;
using DG.Tweening;

public class Actor : MonoBehaviour
{
    /// <summary>
    /// One record is reused for every save: StoreData overwrites it in place, and AddToSave passes
    /// this same instance on.
    /// </summary>
    public ActorData data = new ActorData();

    public string name = "RedRock";
    public int countDragons;
    public int countEggs;
    public string typeEggs = string.Empty;
    public string typeDragon1 = string.Empty;
    public string typeDragon2 = string.Empty;
    public int lvDragons1;
    public int lvDragons2;
    public int money;
    
    public void StoreData()
    {
        data.name = this.name;
        data.posX = this.transform.position.x;
        data.posY = this.transform.position.y;
        data.posZ = this.transform.position.z;
        data.countDragons = this.countDragons;
        data.countEggs = this.countEggs;
        data.lvDragon1 = this.lvDragons1;
        data.lvDragon2 = this.lvDragons2;
        data.TypeEggs = this.typeEggs;
        data.typeDragon1 = this.typeDragon1;
        data.typeDragon2 = this.typeDragon2;
        data.money = this.money;
    }
    public void LoadData()
    {
        this.name = data.name;
        // ActorData keeps the position as three separate floats, so the vector is rebuilt here.
        this.transform.position = new Vector3(data.posX, data.posY, data.posZ);
        this.countDragons = data.countDragons;
        this.countEggs = data.countEggs;
        this.lvDragons1 = data.lvDragon1;
        this.lvDragons2 = data.lvDragon2;
        this.typeEggs = data.TypeEggs;
        this.typeDragon1 = data.typeDragon1;
        this.typeDragon2 = data.typeDragon2;
        this.money = data.money;
    }
    private void AddToSave()
    {
        SaveData.AddActorData(this.data);
    }
    private void OnEnable()
    {
        SaveData.OnLoaded += LoadData;
        // Delegates run in the order they were subscribed, so StoreData fills the record before
        // AddToSave hands it over.
        SaveData.OnBeforeSave += StoreData;
        SaveData.OnBeforeSave += AddToSave;
    }
    private void OnDisable()
    {
        // Removing the same handlers means a disabled object is neither loaded nor saved.
        SaveData.OnLoaded -= LoadData;
        SaveData.OnBeforeSave -= StoreData;
        SaveData.OnBeforeSave -= AddToSave;
    }
}
