/*
 * Writes the live scene state into PlayerPrefs. Each method walks the children of one GameManager
 * container and stores values under keys built from a category word, the child index and a field
 * name, so the order of children must stay the same between saving and loading. Booleans are
 * stored as strings by concatenation, which gives "True" or "False". SaveBuilding and SaveHabitats
 * also read fixed child positions inside each object, which ties the keys to each object's child
 * layout. Every method ends with PlayerPrefs.Save, so each can run alone.
 */
using UnityEngine;

public class Save : Singleton<Save> {

    public GameManager game;

  

	// Use this for initialization
	void Start () {
        // Every save method reads game, so none may run before this Start.
        game = GameManager.Instance;
	}

    #region Save Data Building
    public void SaveBuilding() {
        #region Save Building
        // Every building child must carry a Town component, since its timer and food flag are read
        // for each one.
        for (int i = 0;i<game.listBuildings.transform.childCount;i++) {
            GameObject test = game.listBuildings.transform.GetChild(i).gameObject;
            PlayerPrefs.SetString("building" + i + "enable", ""+test.activeSelf);
            //Vi tri
            Town Save = test.GetComponent<Town>();

            PlayerPrefs.SetFloat("building"+i+"posX", test.transform.localPosition.x);
            PlayerPrefs.SetFloat("building" + i + "posY", test.transform.localPosition.y);
            // This key is spelled "buildling", unlike its neighbours; a loader must read it with
            // the same spelling.
            PlayerPrefs.SetInt("buildling"+i+"timeRemaining",Save.timeRemaining);
            PlayerPrefs.SetString("building"+i+"ischeckMakeFood",""+Save.isCheckMakeFood);

            // Child 1 is the object that Town's food countdown activates on completion, so this
            // stores whether it is showing.
            if (test.name.Contains("Farm"))
            {
                PlayerPrefs.SetString("building" + i + "hoanthanh", "" + test.transform.GetChild(1).gameObject.activeSelf);
            }

            // The name checks use Contains and are independent, so one name matching both words
            // would write both sets of keys.
            if (test.name.Contains("Nest"))
            {
                // Child 2 is the object that Town's dragon countdown activates on completion;
                // indexDragon is stored beside it.
                PlayerPrefs.SetString("building" + i + "hoanthanhDR", "" + test.transform.GetChild(2).gameObject.activeSelf);
                PlayerPrefs.SetInt("building" + i + "indexdr", test.GetComponent<Town>().indexDragon);
            }
        }
        PlayerPrefs.Save();
        #endregion
    }
    #endregion

    #region Save Data Game
    //Save data value
    public void SaveDataGame() {
        #region Save DataGame
        PlayerPrefs.SetInt("coingold",game.coinGold);
        PlayerPrefs.SetInt("coinsilver",game.coinSilver);
        PlayerPrefs.SetInt("countfood",game.countFood);
        PlayerPrefs.SetFloat("experience", game.experience);
        PlayerPrefs.SetFloat("hasExperienced", game.hasExperienced);
        // RewardManager also writes Level at level 1; whichever write happens last is the value
        // kept.
        PlayerPrefs.SetInt("Level",game.level);
        PlayerPrefs.Save();
        #endregion
    }
    #endregion

    #region Save data Decor
    public void SaveDecor() {
        for (int i = 0; i < game.listDecors.transform.childCount; i++) {
            GameObject go = game.listDecors.transform.GetChild(i).gameObject;
            // Inactive decors write only their enable flag, so the position from an earlier save
            // remains under their index.
            PlayerPrefs.SetString("decor" + i + "enable", "" + go.activeSelf );
            if (go.activeSelf== true) {
                PlayerPrefs.SetFloat("decor" + i + "posX", game.listDecors.transform.GetChild(i).gameObject.transform.localPosition.x);
                PlayerPrefs.SetFloat("decor" + i + "posY", game.listDecors.transform.GetChild(i).gameObject.transform.localPosition.y);
            }
        }
        PlayerPrefs.Save();
    }
    #endregion

    #region Save Data Habitats
    public void SaveHabitats() {
        #region Save Habitats
        for (int i = 0; i <game.listHabitats.transform.childCount; i++) {
            GameObject ht = game.listHabitats.transform.GetChild(i).gameObject;
            PlayerPrefs.SetString("habitat" + i + "enable", ""+ht.gameObject.activeSelf);

            // Dragon slots are saved only for active habitats, but the position lines below run
            // for every habitat, active or not.
            if (ht.gameObject.activeSelf == true) {
                #region Lưu trữ Red Rock
                if (ht.gameObject.name.Contains("RedRock")) {
                    // Children 4, 5 and 6 are stored as three dragon-enable flags, each paired
                    // with a level from lvDr1, lvdr2 and lvdr3.
                    PlayerPrefs.SetString("habitat" + i + "dragonenableRR", "" + ht.transform.GetChild(4).gameObject.activeSelf);
                    PlayerPrefs.SetInt("habitat" + i + "lvdragonRR", ht.GetComponent<Habitats>().lvDr1);

                    PlayerPrefs.SetString("habitat" + i + "dragonenableRR2", "" + ht.transform.GetChild(5).gameObject.activeSelf);
                    PlayerPrefs.SetInt("habitat" + i + "lvdragonRR2", ht.GetComponent<Habitats>().lvdr2);

                    PlayerPrefs.SetString("habitat" + i + "dragonenableRR3", "" + ht.transform.GetChild(6).gameObject.activeSelf);
                    PlayerPrefs.SetInt("habitat" + i + "lvdragonRR3", ht.GetComponent<Habitats>().lvdr3);
                }
                #endregion

                #region Lưu trữ Yellow
                // Yellow uses the same three children with suffix YL, plus a fourth flag from
                // child 7 that has no level.
                if (ht.gameObject.name.Contains("Yellow"))
                {
                    PlayerPrefs.SetString("habitat" + i + "dragonenableYL", "" + ht.transform.GetChild(4).gameObject.activeSelf);
                    PlayerPrefs.SetInt("habitat" + i + "lvdragonYL", ht.GetComponent<Habitats>().lvDr1);

                    PlayerPrefs.SetString("habitat" + i + "dragonenableYL2", "" + ht.transform.GetChild(5).gameObject.activeSelf);
                    PlayerPrefs.SetInt("habitat" + i + "lvdragonYL2", ht.GetComponent<Habitats>().lvdr2);

                    PlayerPrefs.SetString("habitat" + i + "dragonenableYL3", "" + ht.transform.GetChild(6).gameObject.activeSelf);
                    PlayerPrefs.SetInt("habitat" + i + "lvdragonYL3", ht.GetComponent<Habitats>().lvdr3);

                    PlayerPrefs.SetString("habitat" + i + "dragonenableYL4", "" + ht.transform.GetChild(7).gameObject.activeSelf);
                }
                #endregion

                #region Lưu trữ Green
                // This reads the same child as ht; a name containing more than one of RedRock,
                // Yellow and Green writes every matching key set.
                if (game.listHabitats.transform.GetChild(i).gameObject.name.Contains("Green"))
                {
                    PlayerPrefs.SetString("habitat" + i + "dragonenableGR", "" + ht.transform.GetChild(4).gameObject.activeSelf);
                    PlayerPrefs.SetInt("habitat" + i + "lvdragonGR", ht.GetComponent<Habitats>().lvDr1);

                    PlayerPrefs.SetString("habitat" + i + "dragonenableGR2", "" + ht.transform.GetChild(5).gameObject.activeSelf);
                    PlayerPrefs.SetInt("habitat" + i + "lvdragonGR2", ht.GetComponent<Habitats>().lvdr2);

                    PlayerPrefs.SetString("habitat" + i + "dragonenableGR3", "" + ht.transform.GetChild(6).gameObject.activeSelf);
                    PlayerPrefs.SetInt("habitat" + i + "lvdragonGR3", ht.GetComponent<Habitats>().lvdr3);
                                    
                }
                #endregion

            }       
            // These are local positions, relative to the container, so they only hold meaning
            // under the same parent.
            PlayerPrefs.SetFloat("habitat" + i + "posX", ht.transform.localPosition.x);
            PlayerPrefs.SetFloat("habitat" + i + "posY", ht.transform.localPosition.y);
        }
        PlayerPrefs.Save();
        #endregion
    }
    #endregion

    #region Save Data Fruitplant
    public void SaveFruitplant() {
        #region Save Fruitplant
        for (int i = 0; i < game.listfruitplant.transform.childCount; i++) {
            GameObject fruitpl = game.listfruitplant.transform.GetChild(i).gameObject;
            // The flag is written for every child but timer state only for active ones, so an
            // inactive plant keeps whatever timer keys an earlier save left.
            PlayerPrefs.SetString("plant" + i + "enable", ""+fruitpl.gameObject.activeSelf);
            

            if (fruitpl.gameObject.activeSelf == true) {           
                
                // Each active plant must carry an ObjectGround; note the key suffix is spelled
                // "timeRuning".
                ObjectGround obj = fruitpl.GetComponent<ObjectGround>();
                PlayerPrefs.SetString("plant"+i+"timeRuning",""+obj.TimeRunning);
                PlayerPrefs.SetInt("plant" + i + "timeRemaining", obj.timeRemaining);
            }
        }
        PlayerPrefs.Save();
        #endregion
    }
    #endregion

    #region Save Data Fruits tool
    public void SaveFruitstool() {
        #region Save Fruits tool
        for (int i = 0; i < game.listfruitstool.transform.childCount; i++) {
            GameObject fruitpl = game.listfruitstool.transform.GetChild(i).gameObject;
            PlayerPrefs.SetString("stool" + i + "enable", "" + fruitpl.gameObject.activeSelf);
          
            if (fruitpl.gameObject.activeSelf == true)
            {
                // Same layout as the plant keys under the stool prefix, including the "timeRuning"
                // spelling.
                ObjectGround obj = fruitpl.GetComponent<ObjectGround>();
                PlayerPrefs.SetString("stool" + i + "timeRuning", "" + obj.TimeRunning);
                PlayerPrefs.SetInt("stool" + i + "timeRemaining", obj.timeRemaining);
            }
        }        
        PlayerPrefs.Save();
        #endregion
    }
    #endregion

    #region Save Data Fruits stone path
    public void SaveFruitStonePath() {
        #region Save Fruits stone path
        // Stone paths store only their enable flag.
        for (int i = 0; i < game.listfruitstonepath.transform.childCount; i++) {

            GameObject fruitpl = game.listfruitstonepath.transform.GetChild(i).gameObject;
            PlayerPrefs.SetString("stonepath" + i + "enable", "" + fruitpl.gameObject.activeSelf);
        }
        PlayerPrefs.Save();
        #endregion
    }

    #endregion
    #region Save Data Fruits stone
    public void SaveFruitStone() {
        #region Save Fruits stone
        for (int i = 0; i < game.listfruitstone.transform.childCount; i++) {
            GameObject fruitpl = game.listfruitstone.transform.GetChild(i).gameObject;
            PlayerPrefs.SetString("stone" + i + "enable", "" + fruitpl.gameObject.activeSelf);
            if (fruitpl.gameObject.activeSelf == true)
            {
                // Same layout again, under the stone prefix.
                ObjectGround obj = fruitpl.GetComponent<ObjectGround>();
                PlayerPrefs.SetString("stone" + i + "timeRuning", "" + obj.TimeRunning);
                PlayerPrefs.SetInt("stone" + i + "timeRemaining",obj.timeRemaining);
            }
        }
        PlayerPrefs.Save();
        #endregion
    }
    #endregion
}
