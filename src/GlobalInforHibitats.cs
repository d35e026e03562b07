/*
 * Holds the habitat and dragon details for the info view. CallDragon fills the dragon's name and
 * description from the current habitat name and from which of children 4 to 7 of objConst are
 * active. It reads descriptions from Information, which Start caches, so CallDragon must run after
 * Start.
 */
using UnityEngine;

public class GlobalInforHibitats : Singleton<GlobalInforHibitats> {
    Information infor;
    public string nameHabitats;
    /// <summary>
    /// This field hides the inherited Object.name, so inside this class name means this string and
    /// not the GameObject's name.
    /// </summary>
    public string name = string.Empty;
    public string infor_dragon;
    public int lv_dragon;
    public int exp_dragon;
    public Sprite sprhabitat;
    public Sprite sprDragon;
    public Sprite sprhe1;
    public Sprite sprhe2;
    public Sprite[] sprHabitats;
    public Sprite[] sprDragons;
    public Sprite[] sprHe;

    public GameObject objConst;

    // Use this for initialization
    void Start () {
        infor = Information.Instance;
	
	}
	
    /// <summary>
    /// Each active child in the range overwrites the earlier result, so the highest active index
    /// wins. Example: RedRock with children 4 and 6 active gives Dragon Scorpion. If none is
    /// active, or objConst has too few children, name and infor_dragon keep their earlier values.
    /// </summary>
    public void CallDragon()
    {
        switch (nameHabitats)
        {
            case ("RedRock"):
                for (int i = 0; i < objConst.transform.childCount; i++)
                {
                    if (i==4&&objConst.transform.GetChild(i).gameObject.activeInHierarchy)
                    { 
                        name = "Dragon Fire";
                        infor_dragon = infor.txt_DragonFire;
                    }
                    if(i==5&&objConst.transform.GetChild(i).gameObject.activeInHierarchy)
                    {
                        name = "Dragon Air";
                        infor_dragon = infor.txt_DragonAir;
                    }
                    if(i==6&&objConst.transform.GetChild(i).gameObject.activeInHierarchy)
                    {
                        name = "Dragon Scorpion";
                        infor_dragon = infor.txt_DragonScorpion;
                    }
                }
                
                break;
            case ("GreenGraves"):
                for (int i = 0; i < objConst.transform.childCount; i++)
                {
                    if (i == 4 && objConst.transform.GetChild(i).gameObject.activeInHierarchy)
                    {
                        name = "Dragon Forest";
                        infor_dragon = infor.txt_DragonForest;
                    }
                    if (i == 5 && objConst.transform.GetChild(i).gameObject.activeInHierarchy)
                    {
                        name = "Dragon Explorer";
                        infor_dragon = infor.txt_DragonExplorer;
                    }
                    if (i == 6 && objConst.transform.GetChild(i).gameObject.activeInHierarchy)
                    {
                        name = "Dragon Cactus";
                        infor_dragon = infor.txt_DragonCactus;
                    }
                }

                break;
            case ("YellowPlateau"):
                for (int i = 0; i < objConst.transform.childCount; i++)
                {
                    if (i == 4 && objConst.transform.GetChild(i).gameObject.activeInHierarchy)
                    {
                        name = "Dragon Landworm";
                        infor_dragon = infor.txt_DragonLandWorm;
                    }
                    if (i == 5 && objConst.transform.GetChild(i).gameObject.activeInHierarchy)
                    {
                        name = "Dragon Titan";
                        infor_dragon = infor.txt_DragonTitan;
                    }
                    if (i == 6 && objConst.transform.GetChild(i).gameObject.activeInHierarchy)
                    {
                        name = "Dragon FireMine";
                        infor_dragon = infor.txt_DragonFireMine;
                    }
                    if (i == 7 && objConst.transform.GetChild(i).gameObject.activeInHierarchy)
                    {
                        name = "Dragon Atlantis";
                        infor_dragon = infor.txt_DragonAtlantis;
                    }
                }

                break;
            // An unmatched habitat name leaves every field unchanged.
            default:
                
                break;
        }
    }
}
