/*
 * Holds the player's currencies, level and experience, plus the containers for each group of
 * placed objects. Start loads saved data first. Above level 1 it saves and then reloads every
 * object group; otherwise it sets the starting values. Every frame, Update redraws the header text
 * and checks for a level-up. Other scripts change the counters directly, and the next Update shows
 * the change.
 */
using UnityEngine;
using UnityEngine.UI;


public class GameManager : Singleton<GameManager> {

    public int coinGold;
    public int level;
    public int coinSilver;
    public int countFood;
    public float experience;
    public float hasExperienced;
    RewardManager reward;
    public GameObject Town;
    public GameObject listfruitplant;
    public GameObject listHabitats;
    public GameObject listBuildings;
    public GameObject listDecors;
    public GameObject listfruitstool;
    public GameObject listfruitstonepath;
    public GameObject listfruitstone;
    public Sprite[] listSprEggs;
    public Sprite[] lstHabitats;
    public Sprite[] lstBuilding;
    public Sprite[] lstDecors;
    Save save;
    Load loadgame;
    public Text txt_level;
    public Text txt_coinGold;
    public Text txt_coinSilver;
    public Text txt_countFood;
    public Image img_exp;
    // Use this for initialization
    public void Start()
    {
        save = Save.Instance;
        loadgame = Load.Instance;
        reward = RewardManager.Instance;
        loadgame.LoadDataGame();
        SetTextUI();
        // SetTextUI above runs before the first-play defaults are set, so the new values appear on
        // the next Update.
        if (level > 1)
        {
            Save.Instance.SaveDataGame();
            Load.Instance.LoadFruitstool();
            Load.Instance.LoadDecor();
            Load.Instance.LoadFruitplant();
            Load.Instance.LoadFruitStone();
            Load.Instance.LoadHabitats();
            Load.Instance.LoadBuildings();
            Load.Instance.LoadFruitStonePath();
            
        }
        else
        {
            // Starting values for a new game. The level-up threshold is 100 experience.
            coinGold = 500;
            level = 1;
            coinSilver = 1000;
            countFood = 50;
            experience = 0;
            hasExperienced = 100;
        }
    }
    public void SetTextUI()
    {
        txt_level.text = string.Empty + level;
        txt_coinSilver.text = string.Empty + coinSilver;
        txt_coinGold.text = string.Empty + coinGold;
        txt_countFood.text = string.Empty + countFood;
        // The bar assumes a 100-point scale: experience 50 gives a fill of 0.5.
        img_exp.fillAmount = experience * 0.01f;
    }

    // Update is called once per frame
    void Update()
    {
        SetTextUI();
        CheckLevel();

        // GetKey is true on every frame the key is held, so ExitGame can be called several times.
        if (Input.GetKey(KeyCode.Escape))
        {
            UiControl.Instance.ExitGame();
        }
    }

    /// <summary>
    /// Grants the starting bonus for the level just reached. Example: reaching level 5 adds 15.
    /// Levels 1 and above 20 add nothing. CheckLevel calls it after resetting experience to 0, so
    /// the new level starts with this bonus.
    /// </summary>
    public void ExperienceOverLevel()
    {
        if(level == 2)
        {
            experience += 10;
        }
        if(level> 2 && level <= 6)
        {
            experience += 15;
        }
        if(level>6 && level <= 9)
        {
            experience += 20;
        }
        if (level > 9 && level <= 13)
        {
            experience += 25;
        }
        if(level>13 && level <= 15)
        {
            experience += 30;
        }
        if(level>15&& level <=18)
        {
            experience += 35;
        }
        if (level > 18 && level <= 20)
        {
            experience += 40;
        }
        

    }
    
    /// <summary>
    /// Adds experience for the placed item matched against ConstGame names. Any other name adds
    /// nothing.
    /// </summary>
    public void CreatExperience(string name)
    {
        
        switch (name)
        {
            case ConstGame.Red_Rock:
                experience += 5;
                break;
            case ConstGame.Yellow_Plateu:
                experience += 10;
                break;
            case ConstGame.Green_Grove:
                experience += 10;
                break;
            case ConstGame.Farm:
                experience += 15;
                break;
            case ConstGame.Large_Farm:
                experience += 15;
                break;
            case ConstGame.Evolution_Temple:
                experience += 15;
                break;
            case ConstGame.Breeding_Den:
                experience += 15;
                break;
            case ConstGame.Nest:
                experience += 20;
                break;
            case ConstGame.Diamond_Banner:
                experience += 10;
                break;
            case ConstGame.Fire_Banner:
                experience += 10;
                break;
            case ConstGame.Forest_Banner:
                experience += 10;
                break;
            case ConstGame.Magic_Banner:
                experience += 10;
                break;
            case ConstGame.Water_Banner:
                experience += 10;
                break;
            case ConstGame.Flower_Bed:
                experience += 15;
                break;
            case ConstGame.LagreFlower_Bed:
                experience += 15;
                break;
        }
    }
        /// <summary>
        /// Raises at most one level per frame and throws away the surplus, because experience is
        /// reset to 0 and not reduced by the threshold. Example: at level 2, 95 + 20 = 115 resets
        /// to 0, the level becomes 3, and the bonus sets experience to 15. The reward and a
        /// full-screen ad follow.
        /// </summary>
        public void CheckLevel()
    {
        if(experience >= hasExperienced)
        {
            experience = 0;
            level += 1;
            ExperienceOverLevel();
            reward.RewardGame(level);
            MyAdvertisement.ShowFullNormal();
        }
    }

}
