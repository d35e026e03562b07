/*
 * Restores a saved game from PlayerPrefs into the scene objects held by GameManager. Start caches
 * the GameManager and, for a save that has reached level 1, resets the stored "TimeBegin"
 * timestamp once a full day has passed. Each Load method walks one container's children by index i
 * and reads keys built as prefix + i + suffix, so the saved data only lines up while the child
 * order in the scene stays the same. The Load methods use the cached game field, so Start must
 * have run before any of them is called.
 */
using UnityEngine;
using System;

public class Load : Singleton<Load>
{
    /// <summary>
    /// Filled in Start. Every Load method dereferences it.
    /// </summary>
    public GameManager game;
    // Use this for initialization
    void Start()
    {
        game = Singleton<GameManager>.Instance;
        // A level of 1 or more together with a "Gold" key counts as an existing save. A new player
        // skips the timestamp check.
        if (PlayerPrefs.GetInt("Level") >= 1 && PlayerPrefs.HasKey("Gold"))
        {
            // GetString returns an empty string for a missing key, and DateTime.Parse throws on
            // that or on any text it cannot read.
            DateTime dt1 = DateTime.Parse(PlayerPrefs.GetString("TimeBegin"));
            DateTime dt2 = DateTime.Now;
            // Converting to binary and back through Int64 gives back the same DateTime value as
            // dt1.
            Int64 binTime = Convert.ToInt64(dt1.ToBinary().ToString());
            DateTime then = DateTime.FromBinary(binTime);
            TimeSpan ts2 = dt2.Subtract(then);
            // Folds the span into whole seconds, discarding milliseconds. For example, 1 day, 2
            // hours and 5 seconds gives 86400 + 7200 + 5 = 93605.
            int timeRemaining1 = ts2.Days * 24 * 3600 + ts2.Hours * 3600 + ts2.Minutes * 60 + ts2.Seconds;
            // 86400 seconds is one day. Below that, the old timestamp is kept.
            if (timeRemaining1 >= 86400)
            {
                // Concatenation writes DateTime.Now in the current culture's format, which is what
                // DateTime.Parse above reads back.
                PlayerPrefs.SetString("TimeBegin", string.Empty + System.DateTime.Now);
                PlayerPrefs.Save();
            }
        }
    }
    /// <summary>
    /// Copies the player's stats into GameManager. A missing int or float key reads as 0.
    /// </summary>
    public void LoadDataGame()
    {
        // LOAD player reset prefs
        game.hasExperienced = PlayerPrefs.GetFloat("hasExperienced");

        // LOAD Stats
        game.level = PlayerPrefs.GetInt("Level");
        // The gold balance is read from the "coingold" key.
        game.coinGold = PlayerPrefs.GetInt("coingold");
        game.coinSilver = PlayerPrefs.GetInt("coinsilver");
        game.countFood = PlayerPrefs.GetInt("countfood");
        game.experience = PlayerPrefs.GetFloat("experience");
        
    }

    /// <summary>
    /// For each building slot, restores whether it is shown and where it sits. Enabled buildings
    /// also get their production timer, their flags and their finished-state children back.
    /// </summary>
    public void LoadBuildings()
    {
        for (int i = 0; i < game.listBuildings.transform.childCount; i++)
        {
            GameObject checkA = game.listBuildings.transform.GetChild(i).gameObject;
            // No default is given, so each building index must have a saved "enable" value, or
            // bool.Parse throws on the empty string.
            bool checkEnable = bool.Parse(PlayerPrefs.GetString("building" + i + "enable"));
            checkA.gameObject.SetActive(checkEnable);

            float posX = PlayerPrefs.GetFloat("building" + i + "posX");
            float posY = PlayerPrefs.GetFloat("building" + i + "posY");
            // Position is applied even to disabled buildings. A missing key leaves that axis at 0.
            checkA.transform.localPosition = new Vector2(posX, posY);
            if (checkEnable)
            {
                Town town = checkA.GetComponent<Town>();
                town.timeRemaining = PlayerPrefs.GetInt("buildling" + i + "timeRemaining");
                print(town.timeRemaining);
                // A positive remaining time means production was still running, so its timer
                // restarts and child 0 is shown.
                if (town.timeRemaining > 0)
                {
                    // Only an active Farm restarts food production. Any other building, including
                    // a Farm that is not active in the hierarchy, goes to StartMakeDragon.
                    if (checkA.activeInHierarchy && checkA.name.Contains("Farm"))
                    {
                        //Run Time Make Food
                        town.StartMakeFood();
                        checkA.transform.GetChild(0).gameObject.SetActive(true);
                    }
                    else
                    {
                        //Run Time Make Dragon
                        town.StartMakeDragon();
                        checkA.transform.GetChild(0).gameObject.SetActive(true);
                    }
                }
                // Read for every enabled building, Farm or not, so each one needs this key saved.
                town.isCheckMakeFood = bool.Parse(PlayerPrefs.GetString("building" + i + "ischeckMakeFood"));
                if (checkA.name.Contains("Farm"))
                {
                    // Farms show child 1 according to the saved "hoanthanh" flag.
                    town.transform.GetChild(1).gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("building" + i + "hoanthanh")));
                }
                if (checkA.name.Contains("Nest"))
                {
                    // Nests show child 2 from "hoanthanhDR" and get back the index of the dragon
                    // being made.
                    town.transform.GetChild(2).gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("building" + i + "hoanthanhDR")));
                    town.indexDragon = PlayerPrefs.GetInt("building" + i + "indexdr");
                }
            }

        }
    }

    /// <summary>
    /// Restores decorations. Only slots saved as enabled are touched.
    /// </summary>
    public void LoadDecor()
    {
        for (int i = 0; i < game.listDecors.transform.childCount; i++)
        {
            GameObject checkA = game.listDecors.transform.GetChild(i).gameObject;
            // The "false" default means an unsaved decor index is left as it is in the scene,
            // neither hidden nor moved.
            bool checkEnable = bool.Parse(PlayerPrefs.GetString("decor" + i + "enable", "false"));
            if (checkEnable)
            {
                checkA.gameObject.SetActive(checkEnable);
                float posX = PlayerPrefs.GetFloat("decor" + i + "posX");
                float posY = PlayerPrefs.GetFloat("decor" + i + "posY");
                checkA.transform.localPosition = new Vector2(posX, posY);
            }
        }
    }

    /// <summary>
    /// Restores habitats, then the dragons inside each active one. Red Rock, Yellow and Green
    /// habitats keep their dragons as children 4 and up.
    /// </summary>
    public void LoadHabitats()
    {
        for (int i = 0; i < game.listHabitats.transform.childCount; i++)
        {
            GameObject checkA = game.listHabitats.transform.GetChild(i).gameObject;
            // Unlike decor there is no default here, so each habitat index must have a saved
            // "enable" value.
            checkA.gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("habitat" + i + "enable")));

            float posX = PlayerPrefs.GetFloat("habitat" + i + "posX");
            float posY = PlayerPrefs.GetFloat("habitat" + i + "posY");
            checkA.transform.localPosition = new Vector2(posX, posY);
            if (checkA.activeInHierarchy)
            {

                Habitats tmp = checkA.GetComponent<Habitats>();
                // For example, habitat 2 named with RedRock reads habitat2dragonenableRR, RR2 and
                // RR3 for children 4–6, and habitat2lvdragonRR, RR2 and RR3 for their levels.
                if (game.listHabitats.transform.GetChild(i).gameObject.name.Contains("RedRock"))
                {
                    bool checkenableDr = bool.Parse(PlayerPrefs.GetString("habitat" + i + "dragonenableRR"));
                    bool checkenableDr2 = bool.Parse(PlayerPrefs.GetString("habitat" + i + "dragonenableRR2"));
                    bool checkenableDr3 = bool.Parse(PlayerPrefs.GetString("habitat" + i + "dragonenableRR3"));
                    checkA.transform.GetChild(4).gameObject.SetActive(checkenableDr);
                    checkA.GetComponent<Habitats>().lvDr1 = PlayerPrefs.GetInt("habitat" + i + "lvdragonRR");
                    checkA.transform.GetChild(5).gameObject.SetActive(checkenableDr2);
                    checkA.GetComponent<Habitats>().lvdr2 = PlayerPrefs.GetInt("habitat" + i + "lvdragonRR2");
                    checkA.transform.GetChild(6).gameObject.SetActive(checkenableDr3);
                    checkA.GetComponent<Habitats>().lvdr3 = PlayerPrefs.GetInt("habitat" + i + "lvdragonRR3");
                }
                // Yellow habitats restore four dragon children (4–7) but only three levels. Child
                // 7 gets its visibility back and nothing else.
                if (checkA.name.Contains("Yellow"))
                {
                    checkA.transform.GetChild(4).gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("habitat" + i + "dragonenableYL")));
                    checkA.GetComponent<Habitats>().lvDr1 = PlayerPrefs.GetInt("habitat" + i + "lvdragonYL");
                    checkA.transform.GetChild(5).gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("habitat" + i + "dragonenableYL2")));
                    checkA.GetComponent<Habitats>().lvdr2 = PlayerPrefs.GetInt("habitat" + i + "lvdragonYL2");
                    checkA.transform.GetChild(6).gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("habitat" + i + "dragonenableYL3")));
                    checkA.GetComponent<Habitats>().lvdr3 = PlayerPrefs.GetInt("habitat" + i + "lvdragonYL3");
                    checkA.transform.GetChild(7).gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("habitat" + i + "dragonenableYL4")));
                }
                // These name checks are not exclusive, so a name containing more than one of the
                // keywords runs more than one block.
                if (checkA.name.Contains("Green"))
                {
                    checkA.transform.GetChild(4).gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("habitat" + i + "dragonenableGR")));
                    checkA.GetComponent<Habitats>().lvDr1 = PlayerPrefs.GetInt("habitat" + i + "lvdragonGR");
                    checkA.transform.GetChild(5).gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("habitat" + i + "dragonenableGR2")));
                    checkA.GetComponent<Habitats>().lvdr2 = PlayerPrefs.GetInt("habitat" + i + "lvdragonGR2");
                    checkA.transform.GetChild(6).gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("habitat" + i + "dragonenableGR3")));
                    checkA.GetComponent<Habitats>().lvdr3 = PlayerPrefs.GetInt("habitat" + i + "lvdragonGR3");
                }
            }

        }
    }

    /// <summary>
    /// Restores fruit plants: visibility, then for visible ones the remaining time and whether the
    /// timer was running.
    /// </summary>
    public void LoadFruitplant()
    {
        for (int i = 0; i < game.listfruitplant.transform.childCount; i++)
        {
            GameObject checkA = game.listfruitplant.transform.GetChild(i).gameObject;
            // The same enable key is parsed twice, once to set visibility and once to decide
            // whether to restore the timer.
            checkA.gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("plant" + i + "enable")));
            if (bool.Parse(PlayerPrefs.GetString("plant" + i + "enable")))
            {
                ObjectGround ob = checkA.GetComponent<ObjectGround>();
                ob.timeRemaining = PlayerPrefs.GetInt("plant" + i + "timeRemaining");
                // The running flag is read from the key spelled "timeRuning".
                ob.TimeRunning = bool.Parse(PlayerPrefs.GetString("plant" + i + "timeRuning"));
                // A running timer restarts from the restored timeRemaining.
                if (ob.TimeRunning)
                {
                    ob.StartRunTime();
                    // A white tint with alpha 0.5 draws the plant half transparent while its timer
                    // runs.
                    checkA.gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 0.5f);
                }
            }

        }
    }

    public void LoadFruitstool()
    {
        for (int i = 0; i < game.listfruitstool.transform.childCount; i++)
        {
            GameObject checkA = game.listfruitstool.transform.GetChild(i).gameObject;
            checkA.gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("stool" + i + "enable")));
            // As for plants, a running timer restarts and the stool is drawn half transparent.
            if (bool.Parse(PlayerPrefs.GetString("stool" + i + "enable")))
            {
                ObjectGround ob = checkA.GetComponent<ObjectGround>();
                ob.timeRemaining = PlayerPrefs.GetInt("stool" + i + "timeRemaining");
                ob.TimeRunning = bool.Parse(PlayerPrefs.GetString("stool" + i + "timeRuning"));
                if (ob.TimeRunning)
                {
                    ob.StartRunTime();
                    checkA.gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 0.5f);
                }
            }

        }
    }

    /// <summary>
    /// Stone path pieces only restore visibility. No position or timer is saved for them.
    /// </summary>
    public void LoadFruitStonePath()
    {
        for (int i = 0; i < game.listfruitstonepath.transform.childCount; i++)
        {
            GameObject checkA = game.listfruitstonepath.transform.GetChild(i).gameObject;
            checkA.gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("stonepath" + i + "enable")));
        }
    }
    /// <summary>
    /// Restores stones the same way as plants, from keys prefixed "stone": timer, running flag and
    /// half-transparent tint.
    /// </summary>
    public void LoadFruitStone()
    {
        for (int i = 0; i < game.listfruitstone.transform.childCount; i++)
        {
            GameObject checkA = game.listfruitstone.transform.GetChild(i).gameObject;
            checkA.gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("stone" + i + "enable")));
            if (bool.Parse(PlayerPrefs.GetString("stone" + i + "enable")))
            {
                ObjectGround ob = checkA.GetComponent<ObjectGround>();
                ob.timeRemaining = PlayerPrefs.GetInt("stone" + i + "timeRemaining");
                ob.TimeRunning = bool.Parse(PlayerPrefs.GetString("stone" + i + "timeRuning"));
                if (ob.TimeRunning)
                {
                    ob.StartRunTime();
                    checkA.gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 0.5f);
                }
            }

        }
    }

}
