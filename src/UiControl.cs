/*
 * Runs the game-scene UI for whatever object GameSceneController holds in ObjCheck. It opens and
 * closes the shop, the info dialog and the dragon panels, and it turns calls into changes on that
 * object and on GameManager's silver, gold, food and experience. Nearly every method reaches its
 * widgets by child index under pn_Dialog, pn_Time, ObjCheck and Main Camera, so reordering those
 * children in the scene changes what gets written. Fields carry state between calls: ButtonDragon
 * stores idDragoninEat and nameHabitats for FoodForDragon, and UpgrageDragon stores type for
 * SellDragon. MoveUIButton adds a Move component and OkButton later removes it, while RiuButton
 * and ActiveMakeFood start timed work, show pn_Time and call SwitchObjectGround.
 */
using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Derives from Singleton&lt;UiControl&gt;, the same base whose Instance property this class uses
/// to reach GameSceneController, GameManager, Information, GlobalInforHibitats and Save. Most
/// methods act on GameSceneController's ObjCheck instead of taking the object as a parameter, so
/// they need ObjCheck to be set when they run.
/// </summary>
public class UiControl : Singleton<UiControl>
{
	public GameObject ButtonShop;

	/// <summary>
	/// Shown by OpenShop and hidden by CloseShop; in those two methods it always swaps with pn_UI,
	/// so one of the pair is active while the other is hidden.
	/// </summary>
	public GameObject pn_Market;

	/// <summary>
	/// OpenShop requires this panel to be active, so the shop can open only while the main UI is
	/// showing.
	/// </summary>
	public GameObject pn_UI;

	/// <summary>
	/// Holds the dialog sections this class switches by child index: 0 is the part MakeFood and
	/// Show_pnPlantDragon open and CloseDialog_Buy closes, 2 is the info part that SetInforDialog
	/// fills, and 3 is the dragon panel that SetUpgradeDragon, UpgrageDragon and ShowPnDragon fill.
	/// Many opening paths act only while the dialog itself is inactive, so an open dialog blocks
	/// them until a close path hides it.
	/// </summary>
	public GameObject pn_Dialog;

	public GameObject objGo;

	/// <summary>
	/// Timer panel whose child 0's child 0 is a Text that takes the food name or the object name.
	/// While it is active, ActiveMakeFood leaves that title alone and RiuButton takes no silver;
	/// FinishButton hides it.
	/// </summary>
	public GameObject pn_Time;

	/// <summary>
	/// Cached in Start; Show_pnPlantDragon reads objConst and the stored dragon fields from it,
	/// while the other methods go through Singleton&lt;GlobalInforHibitats&gt;.Instance directly.
	/// </summary>
	private GlobalInforHibitats globalHBT;

	public GameObject gocCayParent;

	public GameObject cayParent;

	public GameObject stoneParent;

	public GameObject namParent;

	public GameObject buildingParent;

	/// <summary>
	/// Reward label for SellDragon: its own Text shows "+10" and its child 0 Text shows "10";
	/// closeEff hides it 1.2 s later.
	/// </summary>
	public GameObject txt_Add;

	public GameObject[] gojb;

	private GameObject objectGrounsTemp;

	/// <summary>
	/// Raised by OpenShop, Show_pnInfor, MakeFood and MoveUIButton. Lowered by ExitPNPlantDragon,
	/// CloseShop, Show_pnInfor(false), CloseDialog_Buy, ActiveMakeFood, OkButton, ButtonDragon and
	/// ExitUpgradeDragon.
	/// </summary>
	public bool isCheckUI;

	/// <summary>
	/// True between OpenShop and CloseShop; each of them changes it only when its own panel guard
	/// passes.
	/// </summary>
	public bool isOpenShop;

	/// <summary>
	/// OkButton clears it when a move is confirmed; no code in this class sets it to true.
	/// </summary>
	public bool isCheckBuyItem;

	public bool isShow;

	/// <summary>
	/// Source of the description strings (the txt_ fields) that Show_pnInfor passes to
	/// SetInforDialog; cached in Start.
	/// </summary>
	private Information infor;

	/// <summary>
	/// Cached GameManager, used for silver in FoodSelect, gold in FinishButton and the food count
	/// in SetUpgradeDragon; other methods read Singleton&lt;GameManager&gt;.Instance directly.
	/// </summary>
	private GameManager game;

	/// <summary>
	/// Dragon index 0–9 stored by UpgrageDragon and read by SellDragon to choose which child of
	/// ObjCheck to hide. It starts at 0, so SellDragon called before any UpgrageDragon acts as it
	/// does for index 0, and ShowPnDragon never changes it.
	/// </summary>
	private int type;

	/// <summary>
	/// Button index 0–2 stored by ButtonDragon; together with nameHabitats, FoodForDragon uses it
	/// to choose which level field of Habitats a feeding raises.
	/// </summary>
	public int idDragoninEat;

	/// <summary>
	/// Habitat key written by ButtonDragon as "RedRock", "GreenGroves" or "Yellow" and switched on
	/// by FoodForDragon; any other value makes FoodForDragon do nothing.
	/// </summary>
	public string nameHabitats;

	public static bool isLockUI = false;
	private string strminute = string.Empty;
	private string strsecond = string.Empty;
	
	/// <summary>
	/// Caches three singletons once. Methods that read infor, game or globalHBT find them null if
	/// they run before this.
	/// </summary>
	private void Start()
	{
		infor = Singleton<Information>.Instance;
		game = Singleton<GameManager>.Instance;
		globalHBT = Singleton<GlobalInforHibitats>.Instance;
	}

	/// <summary>
	/// Swaps the main UI for the market and raises isCheckUI and isOpenShop. When pn_UI is already
	/// hidden, for example because the market is open, the call changes nothing.
	/// </summary>
	public void OpenShop()
	{
		if (pn_UI.activeInHierarchy)
		{
			isCheckUI = true;
			isOpenShop = true;
			pn_UI.SetActive(false);
			pn_Market.SetActive(true);
		}
	}

	/// <summary>
	/// Closes the info section and the dialog and restores the selected object: its children 1 and
	/// 2 are shown again and its sprite becomes its Town's OnClicked sprite. ObjCheck must
	/// therefore carry both a SpriteRenderer and a Town component.
	/// </summary>
	public void ExitPNPlantDragon()
	{
		if (!Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(2).gameObject.activeInHierarchy)
		{
			Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(2).gameObject.SetActive(true);
		}
		if (!Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(1).gameObject.activeInHierarchy)
		{
			Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(1).gameObject.SetActive(true);
		}
		Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().OnClicked;
		pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
		pn_Dialog.SetActive(false);
		isCheckUI = false;
	}

	/// <summary>
	/// Makes ObjCheck the only object with isShow set. It clears the flag on every child of the
	/// five parents at once, and TimeWait raises it on ObjCheck 0.1 s later. Every child under the
	/// first four parents must carry ObjectGround and every child under buildingParent must carry
	/// Town, or GetComponent returns null and the loop throws.
	/// </summary>
	public void SwitchObjectGround(string objectGroundName)
	{
		// Ends every coroutine this component has started, so a TimeWait from an earlier call
		// never fires. A closeEff started by SellDragon within the last 1.2 s is cut off as well,
		// so its hiding step does not run.
		StopAllCoroutines();
		// Each loop walks direct children only; grandchildren keep their isShow value.
		for (int i = 0; i < gocCayParent.transform.childCount; i++)
		{
			gocCayParent.transform.GetChild(i).GetComponent<ObjectGround>().isShow = false;
		}
		for (int j = 0; j < cayParent.transform.childCount; j++)
		{
			cayParent.transform.GetChild(j).GetComponent<ObjectGround>().isShow = false;
		}
		for (int k = 0; k < stoneParent.transform.childCount; k++)
		{
			stoneParent.transform.GetChild(k).GetComponent<ObjectGround>().isShow = false;
		}
		for (int l = 0; l < namParent.transform.childCount; l++)
		{
			namParent.transform.GetChild(l).GetComponent<ObjectGround>().isShow = false;
		}
		// Children of buildingParent are reset through Town, the same component TimeWait uses for
		// objects whose grandparent is not named Ground.
		for (int m = 0; m < buildingParent.transform.childCount; m++)
		{
			buildingParent.transform.GetChild(m).GetComponent<Town>().isShow = false;
		}
		// Started after all five loops, so the selection's flag is set after the reset and the
		// reset cannot undo it.
		StartCoroutine(TimeWait());
	}

	/// <summary>
	/// Waits 0.1 s of scaled time and then reads ObjCheck as it is at that moment, not as it was
	/// when SwitchObjectGround ran. If the selection is null by then, nothing is set.
	/// </summary>
	private IEnumerator TimeWait()
	{
		yield return new WaitForSeconds(0.1f);
		if (null != Singleton<GameSceneController>.Instance.ObjCheck)
		{
			// A grandparent named "Ground" marks a ground object, which has its ObjectGround flag
			// set; any other grandparent is treated as a building through Town. For a path
			// Ground/X/obj the first branch runs.
			if (Singleton<GameSceneController>.Instance.ObjCheck.transform.parent.gameObject.transform.parent.gameObject.name == "Ground")
			{
				Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<ObjectGround>().isShow = true;
			}
			else
			{
				Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().isShow = true;
			}
		}
	}

	/// <summary>
	/// Inverse of OpenShop, guarded by the market being active, so a second call, or a call while
	/// the shop is closed, does nothing.
	/// </summary>
	public void CloseShop()
	{
		if (pn_Market.activeInHierarchy)
		{
			isCheckUI = false;
			isOpenShop = false;
			pn_UI.SetActive(true);
			pn_Market.SetActive(false);
		}
	}

	/// <summary>
	/// Writes into the info section's two Text children: child 0 takes the title and child 1 the
	/// body. Concatenating with string.Empty turns a null argument into empty text.
	/// </summary>
	public void SetInforDialog(string name, string infor)
	{
		pn_Dialog.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + name;
		pn_Dialog.transform.GetChild(2).gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = string.Empty + infor;
	}

	/// <summary>
	/// With check true, it opens the dialog on the info section alone and titles it from the prefix
	/// of ObjCheck's name. With check false, it closes that section and the dialog. Opening while
	/// the dialog is already active, or closing while it is inactive, does nothing.
	/// </summary>
	public void Show_pnInfor(bool check)
	{
		if (check)
		{
			if (!pn_Dialog.activeInHierarchy)
			{
				isCheckUI = true;
				pn_Dialog.SetActive(true);
				// Of children 0–3, only the info section is left active, so a section left open by
				// an earlier path is hidden instead of being drawn behind the info text.
				pn_Dialog.transform.GetChild(2).gameObject.SetActive(true);
				pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(false);
				// Substring(0, 4) throws if the selected object's name is shorter than four
				// characters; the second switch below needs at least six.
				// A name with no matching prefix leaves the previous title and text in the panel.
				switch (Singleton<GameSceneController>.Instance.ObjCheck.name.Substring(0, 4))
				{
				case "RedR":
					SetInforDialog("Red Rock", infor.txt_RedRock);
					break;
				case "Gree":
					SetInforDialog("Green Graves", infor.txt_GreenGraves);
					break;
				case "Yell":
					SetInforDialog("Yellow Plateau", infor.txt_YellowPlateau);
					break;
				case "Farm":
					SetInforDialog("Farm", infor.txt_Farm);
					break;
				case "Larg":
					SetInforDialog("Lagre Farm", infor.txt_LargeFarm);
					break;
				case "Nest":
					SetInforDialog("Nest", infor.txt_Nest);
					break;
				case "Bree":
					SetInforDialog("Breeding Den", infor.txt_BreedingDen);
					break;
				case "Evoc":
					SetInforDialog("Evolution Temple", infor.txt_EvolutionTemple);
					break;
				}
				// Both switches run in turn, so a six-letter match overrides the four-letter one.
				// For example "LargeFarm…" matches "Larg" as Lagre Farm and nothing in the second,
				// while "LagreFlower…" matches only "LagreF", Lagre Flower Bed.
				switch (Singleton<GameSceneController>.Instance.ObjCheck.name.Substring(0, 6))
				{
				case "Diamon":
					SetInforDialog("Daimond Banner", infor.txt_DiamondBanner);
					break;
				case "FireBa":
					SetInforDialog("Fire Banner", infor.txt_FireBanner);
					break;
				case "Forest":
					SetInforDialog("Forest Banner", infor.txt_ForestBanner);
					break;
				case "MagicB":
					SetInforDialog("Magic Banner", infor.txt_MagicBanner);
					break;
				case "WaterB":
					SetInforDialog("Water Banner", infor.txt_WaterBanner);
					break;
				case "Flower":
					SetInforDialog("Flower Bed", infor.txt_FlowerBed);
					break;
				case "LagreF":
					SetInforDialog("Lagre Flower Bed", infor.txt_LargeFlowerBed);
					break;
				}
			}
		}
		else if (pn_Dialog.activeInHierarchy)
		{
			pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
			pn_Dialog.SetActive(false);
			isCheckUI = false;
		}
	}

	/// <summary>
	/// With check true, it shows the dialog with child 0 and, when objConst's name starts with one
	/// of three habitat names, fills section 3 from globalHBT's stored name, text, level and
	/// sprites. All three branches pass the same arguments, so the prefix only decides whether
	/// SetUpgradeDragon runs. With check false, it hides child 0 and the dialog. isCheckUI is not
	/// touched in either case.
	/// </summary>
	public void Show_pnPlantDragon(bool check)
	{
		if (check)
		{
			pn_Dialog.SetActive(true);
			pn_Dialog.transform.GetChild(0).gameObject.SetActive(true);
			// The three tests run one after another with lengths 7, 11 and 13, so objConst's name
			// needs at least 13 characters or a later Substring throws. A 15-character name such
			// as "RedRockHabitat1" gets through all three calls and matches only the first.
			if (globalHBT.objConst.gameObject.name.Substring(0, 7) == "RedRock")
			{
				SetUpgradeDragon(globalHBT.name, globalHBT.infor_dragon, globalHBT.lv_dragon, globalHBT.sprhabitat, globalHBT.sprDragon, globalHBT.sprhe1, globalHBT.sprhe2, globalHBT.exp_dragon);
			}
			if (globalHBT.objConst.gameObject.name.Substring(0, 11) == "GreenGraves")
			{
				SetUpgradeDragon(globalHBT.name, globalHBT.infor_dragon, globalHBT.lv_dragon, globalHBT.sprhabitat, globalHBT.sprDragon, globalHBT.sprhe1, globalHBT.sprhe2, globalHBT.exp_dragon);
			}
			if (globalHBT.objConst.gameObject.name.Substring(0, 13) == "YellowPlateau")
			{
				SetUpgradeDragon(globalHBT.name, globalHBT.infor_dragon, globalHBT.lv_dragon, globalHBT.sprhabitat, globalHBT.sprDragon, globalHBT.sprhe1, globalHBT.sprhe2, globalHBT.exp_dragon);
			}
		}
		else
		{
			pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
			pn_Dialog.SetActive(false);
		}
	}

	/// <summary>
	/// Closes section 0 and the dialog and lowers isCheckUI, undoing what MakeFood opened.
	/// </summary>
	public void CloseDialog_Buy()
	{
		pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
		pn_Dialog.SetActive(false);
		isCheckUI = false;
	}

	/// <summary>
	/// Opens the dialog on dragon section 3 with section 0 hidden, but only when check is true and
	/// the dialog is inactive. Sections 1 and 2 keep whatever state they had, and nothing inside
	/// section 3 is filled here.
	/// </summary>
	public void Show_pnUpgradeDragon(bool check)
	{
		if (!check)
		{
			return;
		}
		if (!pn_Dialog.activeInHierarchy)
		{
			pn_Dialog.SetActive(true);
			pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
			pn_Dialog.transform.GetChild(3).gameObject.SetActive(true);
		}

	}

	/// <summary>
	/// Fills dragon section 3 by child index: 0 is the title, 3 the description, 1 the habitat
	/// image, 2 the dragon image, child 0 of 5 the level, 6 and 7 the two small images, and child 0
	/// of 11 the food count. The food count comes from game.countFood, not from a parameter.
	/// Setting overrideSprite draws the given sprite in place of each Image's own sprite without
	/// replacing it.
	/// </summary>
	public void SetUpgradeDragon(string name, string infordragon, int lv_dragon, Sprite habitats, Sprite dragons, Sprite he1, Sprite he2, int expdragon)
	{
		pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + name;
		pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = string.Empty + infordragon;
		pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = habitats;
		pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = dragons;
		// Concatenation writes the int as decimal text, so a level of 3 shows as "3".
		pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + lv_dragon;
		pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().overrideSprite = he1;
		pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(7).gameObject.GetComponent<Image>().overrideSprite = he2;
		pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(11).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + game.countFood;
	}

	/// <summary>
	/// Starts moving ObjCheck. It dims the object to half alpha, calls ShowWhenMoveObj, and then,
	/// by parent name, sets that component's move flag and adds a Move component. A parent other
	/// than Habitats, Decors or Buildings gets neither the flag nor Move. OkButton reverses these
	/// steps.
	/// </summary>
	public void MoveUIButton()
	{
		isCheckUI = true;
		// Reading material gives this renderer its own material instance, so only this object
		// becomes half transparent; OkButton sets the alpha back to 1 the same way.
		Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 0.5f);
		if (Singleton<GameSceneController>.Instance.ObjCheck != null)
		{
			Singleton<GameSceneController>.Instance.ShowWhenMoveObj();
			// The three parent tests are separate ifs, but a parent has only one name, so at most
			// one of them runs.
			if (Singleton<GameSceneController>.Instance.ObjCheck.transform.parent.gameObject.name == "Habitats")
			{
				Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().checkCanMove = true;
				Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
			}
			if (Singleton<GameSceneController>.Instance.ObjCheck.transform.parent.gameObject.name == "Decors")
			{
				Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Decors>().checkMove = true;
				Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
			}
			if (Singleton<GameSceneController>.Instance.ObjCheck.transform.parent.gameObject.name == "Buildings")
			{
				Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().checkMove = true;
				Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
			}
		}
	}

	/// <summary>
	/// Opens the dialog on section 0 alone and raises isCheckUI; ActiveMakeFood and CloseDialog_Buy
	/// are the paths that hide it again. The call does nothing while the dialog is already active.
	/// </summary>
	public void MakeFood()
	{
		if (!pn_Dialog.activeInHierarchy)
		{
			pn_Dialog.SetActive(true);
			pn_Dialog.transform.GetChild(0).gameObject.SetActive(true);
			pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
			pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
			pn_Dialog.transform.GetChild(3).gameObject.SetActive(false);
			isCheckUI = true;
		}
	}

	/// <summary>
	/// Charges silver for food choice 0, 1 or 2 (30, 650 or 120) and starts that food through
	/// ActiveMakeFood with the same index. With coinSilver at 100, choice 0 leaves 70 and starts,
	/// while choices 1 and 2 do nothing; an index outside 0–2 also does nothing. Silver is taken
	/// before the timer starts.
	/// </summary>
	public void FoodSelect(int index)
	{
		switch (index)
		{
		case 0:
			if (game.coinSilver >= 30)
			{
				game.coinSilver -= 30;
				ActiveMakeFood(0);
			}
			break;
		case 1:
			if (game.coinSilver >= 650)
			{
				game.coinSilver -= 650;
				ActiveMakeFood(1);
			}
			break;
		case 2:
			if (game.coinSilver >= 120)
			{
				game.coinSilver -= 120;
				ActiveMakeFood(2);
			}
			break;
		}
	}

	/// <summary>
	/// Starts a food timer on ObjCheck's Town: index 0 sets timeRemaining to 30 and the name
	/// Impruberries, 1 sets 600 and Firapples, and 2 sets 120 and Buffbeets. Any other index does
	/// nothing. This method neither checks nor takes silver, so calling it directly skips
	/// FoodSelect's price.
	/// </summary>
	public void ActiveMakeFood(int index)
	{
		// The three index blocks are separate ifs, but an index can match only one of them.
		if (index == 0)
		{
			Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().timeRemaining = 30;
			Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().StartMakeFood();
			Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().isCheckMakeFood = true;
			Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().nameFood = "Impruberries";
			// If the time panel is already showing, its title stays as it was and
			// SwitchObjectGround is not run, although the Town timer still starts and the dialog
			// still closes.
			if (!pn_Time.activeInHierarchy)
			{
				pn_Time.SetActive(true);
				pn_Time.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().nameFood;
				SwitchObjectGround(Singleton<GameSceneController>.Instance.ObjCheck.name);
			}
			pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
			pn_Dialog.SetActive(false);
			isCheckUI = false;
		}
		if (index == 1)
		{
			Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().timeRemaining = 600;
			Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().StartMakeFood();
			Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().isCheckMakeFood = true;
			Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().nameFood = "Firapples";
			if (!pn_Time.activeInHierarchy)
			{
				pn_Time.SetActive(true);
				pn_Time.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().nameFood;
				SwitchObjectGround(Singleton<GameSceneController>.Instance.ObjCheck.name);
			}
			pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
			pn_Dialog.SetActive(false);
			isCheckUI = false;
		}
		if (index == 2)
		{
			Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().timeRemaining = 120;
			Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().StartMakeFood();
			Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().isCheckMakeFood = true;
			Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().nameFood = "Buffbeets";
			if (!pn_Time.activeInHierarchy)
			{
				pn_Time.SetActive(true);
				pn_Time.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().nameFood;
				SwitchObjectGround(Singleton<GameSceneController>.Instance.ObjCheck.name);
			}
			pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
			pn_Dialog.SetActive(false);
			isCheckUI = false;
		}
	}

	/// <summary>
	/// Confirms a move begun by MoveUIButton. It runs only when ObjCheck exists and its Move
	/// component's check is false. It then restores full alpha, clears the move flag for Habitats,
	/// Decors or Buildings, passes a name prefix to checkShowUI, lowers isCheckUI and
	/// isCheckBuyItem, and removes Move. ObjCheck must carry a Move component, because
	/// GetComponent&lt;Move&gt;() is read before any branch.
	/// </summary>
	public void OkButton()
	{
		if (Singleton<GameSceneController>.Instance.ObjCheck != null && !Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Move>().check)
		{
			Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
			if (Singleton<GameSceneController>.Instance.ObjCheck.transform.parent.gameObject.name == "Habitats")
			{
				Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().checkCanMove = false;
				// Habitats and Buildings pass the first 4 characters of the name and Decors pass
				// the first 6. A decor named "FireBanner2" therefore gives "FireBa", and every
				// name must be at least that long.
				Singleton<GameSceneController>.Instance.checkShowUI(Singleton<GameSceneController>.Instance.ObjCheck.name.Substring(0, 4));
			}
			if (Singleton<GameSceneController>.Instance.ObjCheck.transform.parent.gameObject.name == "Decors")
			{
				Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Decors>().checkMove = false;
				Singleton<GameSceneController>.Instance.checkShowUI(Singleton<GameSceneController>.Instance.ObjCheck.name.Substring(0, 6));
			}
			if (Singleton<GameSceneController>.Instance.ObjCheck.transform.parent.gameObject.name == "Buildings")
			{
				Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().checkMove = false;
				Singleton<GameSceneController>.Instance.checkShowUI(Singleton<GameSceneController>.Instance.ObjCheck.name.Substring(0, 4));
			}
			isCheckUI = false;
			isCheckBuyItem = false;
			// Destroy removes the component at the end of the current frame, so Move can still be
			// read for the rest of this frame.
			Destroy(Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Move>());
		}
	}

	/// <summary>
	/// Pays to clear a ground object. The cost is that object's soCoinTru in silver, and the object
	/// must carry an ObjectGround component. Nothing is paid while the time panel is showing.
	/// </summary>
	public void RiuButton()
	{
		if (Singleton<GameSceneController>.Instance.ObjCheck != null)
		{
			// ObjCheck must carry ObjectGround. With soCoinTru at 50, a coinSilver of 40 takes the
			// else branch, and 50 or more takes the payment path.
			if (Singleton<GameManager>.Instance.coinSilver >= Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<ObjectGround>().soCoinTru)
			{
				// The silver, the timer, the flags and the panel title are taken and set only while
				// the time panel is hidden.
				if (!pn_Time.activeInHierarchy)
				{
					Singleton<GameManager>.Instance.coinSilver -= Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<ObjectGround>().soCoinTru;
					Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 0.5f);
					pn_Time.SetActive(true);
					pn_Time.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.name;
					Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<ObjectGround>().StartRunTime();
					Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<ObjectGround>().TimeRunning = true;
					SwitchObjectGround(Singleton<GameSceneController>.Instance.ObjCheck.name);
					Singleton<GameSceneController>.Instance.LoadUIFinish();
				}
			}
			else
			{
				// Too little silver turns listBtnUI[13] red and disables its Button; no code in
				// this class turns it back.
				Singleton<GameSceneController>.Instance.listBtnUI[13].GetComponent<Image>().color = Color.red;
				Singleton<GameSceneController>.Instance.listBtnUI[13].GetComponent<Button>().enabled = false;
			}
		}
	}

	/// <summary>
	/// Fills and opens dragon section 3 for one of ten dragons by index 0–9 and stores that index
	/// in type for SellDragon. Each case sets the title, the habitat image (sprHabitats 0, 1 or 2),
	/// the dragon image (sprDragons at the same index), the description and the icons. Unlike the
	/// Show_ paths, it opens the dialog even when the dialog is already active, and it leaves
	/// isCheckUI alone.
	/// </summary>
	public void UpgrageDragon(int indexDragon)
	{
		if (Singleton<GameSceneController>.Instance.ObjCheck != null)
		{
			pn_Dialog.SetActive(true);
			pn_Dialog.transform.GetChild(3).gameObject.SetActive(true);
			// The food count is written before the switch, so it updates even when indexDragon is
			// outside 0–9. Such an index opens the panel with everything else unchanged and type
			// kept.
			pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(11).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameManager>.Instance.countFood;
			string name = Singleton<GameSceneController>.Instance.ObjCheck.name;
			// Enabled again on every call, so after a one-icon dragon has been shown, a two-icon
			// dragon still gets its second icon.
			pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(7).gameObject.GetComponent<Image>().enabled = true;
			switch (indexDragon)
			{
			case 0:
				type = 0;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon Fire";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[0];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[0];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = Singleton<Information>.Instance.txt_DragonFire;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[2];
				// Turns the second icon off for dragons with a single icon; the others set its
				// sprite.
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(7).gameObject.GetComponent<Image>().enabled = false;
				break;
			case 1:
				type = 1;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon Forest";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[1];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[1];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = Singleton<Information>.Instance.txt_DragonForest;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[0];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(7).gameObject.GetComponent<Image>().enabled = false;
				break;
			case 2:
				type = 2;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon LandWorm";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[2];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[2];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = Singleton<Information>.Instance.txt_DragonLandWorm;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[5];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(7).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[3];
				break;
			case 3:
				type = 3;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon Air";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[0];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[3];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = Singleton<Information>.Instance.txt_DragonAir;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[1];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(7).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[2];
				break;
			case 4:
				type = 4;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon Explorer";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[1];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[4];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = Singleton<Information>.Instance.txt_DragonExplorer;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[0];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(7).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[1];
				break;
			case 5:
				type = 5;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon Titan";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[0];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[5];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = Singleton<Information>.Instance.txt_DragonTitan;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[5];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(7).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[2];
				break;
			case 6:
				type = 6;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon Cactus";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[0];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[6];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = Singleton<Information>.Instance.txt_DragonCactus;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[0];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(7).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[4];
				break;
			case 7:
				type = 7;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon Atlantis";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[2];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[7];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = Singleton<Information>.Instance.txt_DragonAtlantis;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[3];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(7).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[5];
				break;
			case 8:
				type = 8;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon FireMine";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[0];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[8];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = Singleton<Information>.Instance.txt_DragonFireMine;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[2];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(7).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[5];
				break;
			case 9:
				type = 9;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon Scoprion";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[1];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[9];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = Singleton<Information>.Instance.txt_DragonScorpion;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[2];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(7).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHe[0];
				break;
			}
		}
	}

	/// <summary>
	/// Ends the game through MyAdvertisement.ExitGame when MyAdvertisement.isAd() is true and
	/// through Application.Quit otherwise. Both branches then run the same eight Save calls in the
	/// same order, each after the exit call. Application.Quit is ignored in the Unity editor, so
	/// there the saves run and play continues.
	/// </summary>
	public void ExitGame()
	{
		if (MyAdvertisement.isAd())
		{
			MyAdvertisement.ExitGame();
			Singleton<Save>.Instance.SaveDataGame();
			Singleton<Save>.Instance.SaveBuilding();
			Singleton<Save>.Instance.SaveDecor();
			Singleton<Save>.Instance.SaveHabitats();
			Singleton<Save>.Instance.SaveFruitStone();
			Singleton<Save>.Instance.SaveFruitStonePath();
			Singleton<Save>.Instance.SaveFruitplant();
			Singleton<Save>.Instance.SaveFruitstool();
		}
		else
		{
			Application.Quit();
			Singleton<Save>.Instance.SaveDataGame();
			Singleton<Save>.Instance.SaveBuilding();
			Singleton<Save>.Instance.SaveDecor();
			Singleton<Save>.Instance.SaveHabitats();
			Singleton<Save>.Instance.SaveFruitStone();
			Singleton<Save>.Instance.SaveFruitStonePath();
			Singleton<Save>.Instance.SaveFruitplant();
			Singleton<Save>.Instance.SaveFruitstool();
		}
	}

	/// <summary>
	/// Pays 10 gold to finish a ground object at once. For an object whose grandparent is named
	/// Ground, it hides the object and the time panel, clears ObjCheck and restores the default UI.
	/// With coinGold at 9, or with a building selected, nothing happens.
	/// </summary>
	public void FinishButton()
	{
		if (Singleton<GameSceneController>.Instance.ObjCheck.transform.parent.gameObject.transform.parent.gameObject.name == "Ground" && game.coinGold >= 10)
		{
			game.coinGold -= 10;
			Singleton<GameSceneController>.Instance.ObjCheck.SetActive(false);
			pn_Time.SetActive(false);
			// ObjCheck is cleared after the object is hidden, so methods that read ObjCheck need a
			// new selection before they run again.
			Singleton<GameSceneController>.Instance.ObjCheck = null;
			Singleton<GameSceneController>.Instance.LoadDefaultUIActive();
		}
	}

	/// <summary>
	/// Records which of three dragon buttons was pressed. By the habitat word in ObjCheck's name,
	/// it opens that dragon's panel through ShowPnDragon (button 0 opens slot 1, 1 opens 2, 2 opens
	/// 3) and stores the habitat key for FoodForDragon. "Green" in the name maps to the key
	/// "GreenGroves". A name containing none of the three words stores only idDragoninEat.
	/// </summary>
	public void ButtonDragon(int indexDragon)
	{
		idDragoninEat = indexDragon;
		// Case 1 lowers isCheckUI before matching, case 0 lowers it only when RedRock matches, and
		// case 2 leaves it alone.
		switch (indexDragon)
		{
		case 0:
			// The three Contains tests are independent. A name containing two of the words calls
			// ShowPnDragon twice, but the second call finds the dialog active and changes nothing,
			// while nameHabitats keeps the last match.
			if (Singleton<GameSceneController>.Instance.ObjCheck.name.Contains("RedRock"))
			{
				isCheckUI = false;
				ShowPnDragon("RedRock", 1);
				nameHabitats = "RedRock";
			}
			if (Singleton<GameSceneController>.Instance.ObjCheck.name.Contains("Green"))
			{
				ShowPnDragon("GreenGroves", 1);
				nameHabitats = "GreenGroves";
			}
			if (Singleton<GameSceneController>.Instance.ObjCheck.name.Contains("Yellow"))
			{
				ShowPnDragon("Yellow", 1);
				nameHabitats = "Yellow";
			}
			break;
		case 1:
			isCheckUI = false;
			if (Singleton<GameSceneController>.Instance.ObjCheck.name.Contains("RedRock"))
			{
				print("nhay vao 2");
				ShowPnDragon("RedRock", 2);
				nameHabitats = "RedRock";
			}
			if (Singleton<GameSceneController>.Instance.ObjCheck.name.Contains("Green"))
			{
				ShowPnDragon("GreenGroves", 2);
				nameHabitats = "GreenGroves";
			}
			if (Singleton<GameSceneController>.Instance.ObjCheck.name.Contains("Yellow"))
			{
				ShowPnDragon("Yellow", 2);
				nameHabitats = "Yellow";
			}
			break;
		case 2:
			if (Singleton<GameSceneController>.Instance.ObjCheck.name.Contains("RedRock"))
			{
				ShowPnDragon("RedRock", 3);
				nameHabitats = "RedRock";
			}
			if (Singleton<GameSceneController>.Instance.ObjCheck.name.Contains("Green"))
			{
				ShowPnDragon("GreenGroves", 3);
				nameHabitats = "GreenGroves";
			}
			if (Singleton<GameSceneController>.Instance.ObjCheck.name.Contains("Yellow"))
			{
				ShowPnDragon("Yellow", 3);
				nameHabitats = "Yellow";
			}
			break;
		}
	}

	/// <summary>
	/// Opens dragon section 3 for one habitat slot, hides sections 0–2, and fills the title, dragon
	/// image, description, level and habitat image from fixed choices. The nameHabitats parameter
	/// hides the field of the same name; ButtonDragon sets that field, not this method. Each slot
	/// acts only while the dialog is inactive, and an unknown key or a slot outside 1–3 does
	/// nothing. type is not changed here.
	/// </summary>
	public void ShowPnDragon(string nameHabitats, int indexD)
	{
		// Slots map to dragons as follows: RedRock 1 Fire, 2 Air, 3 FireMine; GreenGroves 1
		// Explorer, 2 Forest, 3 Cactus; Yellow 1 LandWorm, 2 Titan, 3 Atlantis. Outside RedRock,
		// slot 1 shows lvDr1, slot 2 lvdr2 and slot 3 lvdr3.
		switch (nameHabitats)
		{
		case "RedRock":
			// Icons 6 and 7, the food count and the fill bar are not set here, so they keep
			// whatever an earlier fill left in them.
			if (indexD == 1 && !pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.SetActive(true);
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(true);
				pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[0];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon Fire";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = string.Empty + Singleton<Information>.Instance.txt_DragonFire;
				// The level label shows the field FoodForDragon raises: in RedRock slot 1 uses lvdr2,
				// slot 2 lvDr1 and slot 3 lvdr3.
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr2;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[0];
			}
			if (indexD == 2 && !pn_Dialog.activeInHierarchy)
			{
				print("ok2");
				pn_Dialog.SetActive(true);
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(true);
				pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon Air";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[3];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = string.Empty + Singleton<Information>.Instance.txt_DragonAir;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvDr1;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[0];
			}
			if (indexD == 3 && !pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.SetActive(true);
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(true);
				pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon FireMine";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[8];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr3;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[0];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = string.Empty + Singleton<Information>.Instance.txt_DragonFireMine;
			}
			break;
		case "GreenGroves":
			if (indexD == 1 && !pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.SetActive(true);
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(true);
				pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon Explorer";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[4];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvDr1;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[1];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = string.Empty + Singleton<Information>.Instance.txt_DragonExplorer;
			}
			if (indexD == 2 && !pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.SetActive(true);
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(true);
				pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon Forest";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[1];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr2;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[1];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = string.Empty + Singleton<Information>.Instance.txt_DragonForest;
			}
			if (indexD == 3 && !pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.SetActive(true);
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(true);
				pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon Cactus";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[6];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr3;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[1];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = string.Empty + Singleton<Information>.Instance.txt_DragonCactus;
			}
			break;
		case "Yellow":
			if (indexD == 1 && !pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.SetActive(true);
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(true);
				pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon LandWorm";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[2];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvDr1;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[2];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = string.Empty + Singleton<Information>.Instance.txt_DragonLandWorm;
			}
			if (indexD == 2 && !pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.SetActive(true);
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(true);
				pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon Titan";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[5];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr2;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[2];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = string.Empty + Singleton<Information>.Instance.txt_DragonTitan;
			}
			if (indexD == 3 && !pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.SetActive(true);
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(true);
				pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon Atlantis";
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprDragons[7];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr3;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().overrideSprite = Singleton<GlobalInforHibitats>.Instance.sprHabitats[2];
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.GetComponent<Text>().text = string.Empty + Singleton<Information>.Instance.txt_DragonAtlantis;
			}
			break;
		}
	}

	/// <summary>
	/// Spends 10 food to feed the dragon chosen through ButtonDragon. The bar under section 3's
	/// child 4 grows by 0.2, and when it compares equal to 1 the matching Habitats level rises by
	/// one, the bar empties and the level label updates. With countFood at 25, two feedings succeed
	/// and leave 5, and a third does nothing. Levels map by id: in RedRock, 0 raises lvdr2 and 1
	/// raises lvDr1; elsewhere 0 raises lvDr1 and 1 raises lvdr2; 2 always raises lvdr3.
	/// </summary>
	public void FoodForDragon()
	{
		switch (nameHabitats)
		{
		case "RedRock":
			// Food is taken before the bar is tested, so a feeding that does not fill the bar
			// still costs 10.
			if (idDragoninEat == 0 && Singleton<GameManager>.Instance.countFood >= 10)
			{
				Singleton<GameManager>.Instance.countFood -= 10;
				// The bar is one panel Image and is not stored on the habitat, so its fill is
				// shared by every dragon shown in this panel. Unity clamps fillAmount to 0–1, so
				// the bar cannot pass 1.
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount += 0.2f;
				// Equality with 1 is tested only right after an increase; the bar is then reset to
				// 0 for the next level.
				if (pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount == 1f)
				{
					Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr2 += 1;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0f;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr2;
				}
			}
			if (idDragoninEat == 1 && Singleton<GameManager>.Instance.countFood >= 10)
			{
				Singleton<GameManager>.Instance.countFood -= 10;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount += 0.2f;
				if (pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount == 1f)
				{
					Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvDr1 += 1;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0f;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvDr1;
				}
			}
			if (idDragoninEat == 2 && Singleton<GameManager>.Instance.countFood >= 10)
			{
				Singleton<GameManager>.Instance.countFood -= 10;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount += 0.2f;
				if (pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount == 1f)
				{
					Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr3 += 1;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0f;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr3;
				}
			}
			break;
		case "GreenGroves":
			print("id " + idDragoninEat);
			if (idDragoninEat == 0 && Singleton<GameManager>.Instance.countFood >= 10)
			{
				Singleton<GameManager>.Instance.countFood -= 10;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount += 0.2f;
				if (pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount == 1f)
				{
					Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvDr1 += 1;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0f;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvDr1;
				}
			}
			if (idDragoninEat == 1 && Singleton<GameManager>.Instance.countFood >= 10)
			{
				Singleton<GameManager>.Instance.countFood -= 10;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount += 0.2f;
				if (pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount == 1f)
				{
					Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr2 += 1;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0f;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr2;
				}
			}
			if (idDragoninEat == 2 && Singleton<GameManager>.Instance.countFood >= 10)
			{
				Singleton<GameManager>.Instance.countFood -= 10;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount += 0.2f;
				if (pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount == 1f)
				{
					Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr3 += 1;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0f;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr3;
				}
			}
			break;
		case "Yellow":
			if (idDragoninEat == 0 && Singleton<GameManager>.Instance.countFood >= 10)
			{
				Singleton<GameManager>.Instance.countFood -= 10;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount += 0.2f;
				if (pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount == 1f)
				{
					Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvDr1 += 1;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0f;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvDr1;
				}
			}
			if (idDragoninEat == 1 && Singleton<GameManager>.Instance.countFood >= 10)
			{
				Singleton<GameManager>.Instance.countFood -= 10;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount += 0.2f;
				if (pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount == 1f)
				{
					Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr2 += 1;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0f;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr2;
				}
			}
			if (idDragoninEat == 2 && Singleton<GameManager>.Instance.countFood >= 10)
			{
				Singleton<GameManager>.Instance.countFood -= 10;
				pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount += 0.2f;
				if (pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount == 1f)
				{
					Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr3 += 1;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(4).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0f;
					pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr3;
				}
			}
			break;
		}
	}

	/// <summary>
	/// Refreshes the level labels on listBtnUI 14, 15 and 16, using child 1's Text on each, for the
	/// selected habitat and skipping inactive buttons. RedRock maps 14, 15 and 16 to lvdr2, lvDr1
	/// and lvdr3, and a Green name maps them to lvDr1, lvdr2 and lvdr3, the same order as
	/// ButtonDragon's slots. A name with neither word changes no label.
	/// </summary>
	public void setText()
	{
		if (Singleton<GameSceneController>.Instance.ObjCheck.name.Contains("RedRock"))
		{
			if (Singleton<GameSceneController>.Instance.listBtnUI[14].activeInHierarchy)
			{
				Singleton<GameSceneController>.Instance.listBtnUI[14].transform.GetChild(1).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr2;
			}
			if (Singleton<GameSceneController>.Instance.listBtnUI[15].activeInHierarchy)
			{
				Singleton<GameSceneController>.Instance.listBtnUI[15].transform.GetChild(1).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvDr1;
			}
			if (Singleton<GameSceneController>.Instance.listBtnUI[16].activeInHierarchy)
			{
				Singleton<GameSceneController>.Instance.listBtnUI[16].transform.GetChild(1).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr3;
			}
		}
		// Runs after the RedRock test rather than in place of it, so a name containing both words
		// ends with Green's values.
		if (Singleton<GameSceneController>.Instance.ObjCheck.name.Contains("Green"))
		{
			if (Singleton<GameSceneController>.Instance.listBtnUI[14].activeInHierarchy)
			{
				Singleton<GameSceneController>.Instance.listBtnUI[14].transform.GetChild(1).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvDr1;
			}
			if (Singleton<GameSceneController>.Instance.listBtnUI[15].activeInHierarchy)
			{
				Singleton<GameSceneController>.Instance.listBtnUI[15].transform.GetChild(1).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr2;
			}
			if (Singleton<GameSceneController>.Instance.listBtnUI[16].activeInHierarchy)
			{
				Singleton<GameSceneController>.Instance.listBtnUI[16].transform.GetChild(1).gameObject.GetComponent<Text>().text = string.Empty + Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().lvdr3;
			}
		}
	}

	/// <summary>
	/// Removes the dragon last prepared by UpgrageDragon (field type, 0–9). It closes section 3 and
	/// the dialog, hides one child of ObjCheck, shows "+10", adds 10 experience and 10 gold, shows
	/// two effect children of Main Camera, starts closeEff and restores the default UI. Every type
	/// pays the same; only the hidden child differs: 5 for types 0, 1 and 5, 4 for types 2–4, 6 for
	/// types 6, 8 and 9, and 7 for type 7. A type outside 0–9 does nothing.
	/// </summary>
	public void SellDragon()
	{
		// Looked up by name on each call; the scene needs an object named "Main Camera" with at
		// least three children, or every case throws.
		GameObject mainCamera = GameObject.Find("Main Camera");
		switch (type)
		{
		case 0:
			if (pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(false);
				pn_Dialog.SetActive(false);
			}
			Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(5).gameObject.SetActive(false);
			// The label texts are written after it is activated, and closeEff deactivates it
			// without clearing them.
			txt_Add.SetActive(true);
			txt_Add.GetComponent<Text>().text = "+10";
			txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = "10";
			Singleton<GameManager>.Instance.experience += 10f;
			Singleton<GameManager>.Instance.coinGold += 10;
			mainCamera.transform.GetChild(2).gameObject.SetActive(true);
			mainCamera.transform.GetChild(1).gameObject.SetActive(true);
			// closeEff hides the effects and lowers isCheckUI 1.2 s later, after
			// LoadDefaultUIActive has already run; a SwitchObjectGround call within that time
			// stops it.
			StartCoroutine(closeEff());
			Singleton<GameSceneController>.Instance.LoadDefaultUIActive();
			break;
		case 1:
			if (pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(false);
				pn_Dialog.SetActive(false);
			}
			Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(5).gameObject.SetActive(false);
			txt_Add.SetActive(true);
			txt_Add.GetComponent<Text>().text = "+10";
			txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = "10";
			Singleton<GameManager>.Instance.experience += 10f;
			Singleton<GameManager>.Instance.coinGold += 10;
			mainCamera.transform.GetChild(2).gameObject.SetActive(true);
			mainCamera.transform.GetChild(1).gameObject.SetActive(true);
			StartCoroutine(closeEff());
			Singleton<GameSceneController>.Instance.LoadDefaultUIActive();
			break;
		case 2:
			if (pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(false);
				pn_Dialog.SetActive(false);
			}
			Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(4).gameObject.SetActive(false);
			txt_Add.SetActive(true);
			txt_Add.GetComponent<Text>().text = "+10";
			txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = "10";
			Singleton<GameManager>.Instance.experience += 10f;
			Singleton<GameManager>.Instance.coinGold += 10;
			mainCamera.transform.GetChild(2).gameObject.SetActive(true);
			mainCamera.transform.GetChild(1).gameObject.SetActive(true);
			StartCoroutine(closeEff());
			Singleton<GameSceneController>.Instance.LoadDefaultUIActive();
			break;
		case 3:
			if (pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(false);
				pn_Dialog.SetActive(false);
			}
			Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(4).gameObject.SetActive(false);
			txt_Add.SetActive(true);
			txt_Add.GetComponent<Text>().text = "+10";
			txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = "10";
			Singleton<GameManager>.Instance.experience += 10f;
			Singleton<GameManager>.Instance.coinGold += 10;
			mainCamera.transform.GetChild(2).gameObject.SetActive(true);
			mainCamera.transform.GetChild(1).gameObject.SetActive(true);
			StartCoroutine(closeEff());
			Singleton<GameSceneController>.Instance.LoadDefaultUIActive();
			break;
		case 4:
			if (pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(false);
				pn_Dialog.SetActive(false);
			}
			Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(4).gameObject.SetActive(false);
			txt_Add.SetActive(true);
			txt_Add.GetComponent<Text>().text = "+10";
			txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = "10";
			Singleton<GameManager>.Instance.experience += 10f;
			Singleton<GameManager>.Instance.coinGold += 10;
			mainCamera.transform.GetChild(2).gameObject.SetActive(true);
			mainCamera.transform.GetChild(1).gameObject.SetActive(true);
			StartCoroutine(closeEff());
			Singleton<GameSceneController>.Instance.LoadDefaultUIActive();
			break;
		case 5:
			if (pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(false);
				pn_Dialog.SetActive(false);
			}
			Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(5).gameObject.SetActive(false);
			txt_Add.SetActive(true);
			txt_Add.GetComponent<Text>().text = "+10";
			txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = "10";
			Singleton<GameManager>.Instance.experience += 10f;
			Singleton<GameManager>.Instance.coinGold += 10;
			mainCamera.transform.GetChild(2).gameObject.SetActive(true);
			mainCamera.transform.GetChild(1).gameObject.SetActive(true);
			StartCoroutine(closeEff());
			Singleton<GameSceneController>.Instance.LoadDefaultUIActive();
			break;
		case 6:
			if (pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(false);
				pn_Dialog.SetActive(false);
			}
			Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(6).gameObject.SetActive(false);
			txt_Add.SetActive(true);
			txt_Add.GetComponent<Text>().text = "+10";
			txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = "10";
			Singleton<GameManager>.Instance.experience += 10f;
			Singleton<GameManager>.Instance.coinGold += 10;
			mainCamera.transform.GetChild(2).gameObject.SetActive(true);
			mainCamera.transform.GetChild(1).gameObject.SetActive(true);
			StartCoroutine(closeEff());
			Singleton<GameSceneController>.Instance.LoadDefaultUIActive();
			break;
		case 7:
			if (pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(false);
				pn_Dialog.SetActive(false);
			}
			Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(7).gameObject.SetActive(false);
			txt_Add.SetActive(true);
			txt_Add.GetComponent<Text>().text = "+10";
			txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = "10";
			Singleton<GameManager>.Instance.experience += 10f;
			Singleton<GameManager>.Instance.coinGold += 10;
			mainCamera.transform.GetChild(2).gameObject.SetActive(true);
			mainCamera.transform.GetChild(1).gameObject.SetActive(true);
			StartCoroutine(closeEff());
			Singleton<GameSceneController>.Instance.LoadDefaultUIActive();
			break;
		case 8:
			if (pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(false);
				pn_Dialog.SetActive(false);
			}
			Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(6).gameObject.SetActive(false);
			txt_Add.SetActive(true);
			txt_Add.GetComponent<Text>().text = "+10";
			txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = "10";
			Singleton<GameManager>.Instance.experience += 10f;
			Singleton<GameManager>.Instance.coinGold += 10;
			mainCamera.transform.GetChild(2).gameObject.SetActive(true);
			mainCamera.transform.GetChild(1).gameObject.SetActive(true);
			StartCoroutine(closeEff());
			Singleton<GameSceneController>.Instance.LoadDefaultUIActive();
			break;
		case 9:
			if (pn_Dialog.activeInHierarchy)
			{
				pn_Dialog.transform.GetChild(3).gameObject.SetActive(false);
				pn_Dialog.SetActive(false);
			}
			Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(6).gameObject.SetActive(false);
			txt_Add.SetActive(true);
			txt_Add.GetComponent<Text>().text = "+10";
			txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = "10";
			Singleton<GameManager>.Instance.experience += 10f;
			Singleton<GameManager>.Instance.coinGold += 10;
			mainCamera.transform.GetChild(2).gameObject.SetActive(true);
			mainCamera.transform.GetChild(1).gameObject.SetActive(true);
			StartCoroutine(closeEff());
			Singleton<GameSceneController>.Instance.LoadDefaultUIActive();
			break;
		}
	}

	/// <summary>
	/// After 1.2 s of scaled time, hides the two camera effect children and txt_Add that SellDragon
	/// showed, then lowers isCheckUI through ExitUpgradeDragon. Selling twice within 1.2 s starts
	/// two of these, and the first to finish hides the effects for both.
	/// </summary>
	private IEnumerator closeEff()
	{
		yield return new WaitForSeconds(1.2f);
		// Looked up again instead of being passed in, so it uses whatever object is named Main
		// Camera when the wait ends.
		GameObject mainCamera = GameObject.Find("Main Camera");
		mainCamera.transform.GetChild(2).gameObject.SetActive(false);
		mainCamera.transform.GetChild(1).gameObject.SetActive(false);
		txt_Add.SetActive(false);
		ExitUpgradeDragon();
	}

	/// <summary>
	/// Leaves isCheckUI false whatever its value was; the test only skips writing a value that is
	/// already false.
	/// </summary>
	public void ExitUpgradeDragon()
	{
		if (isCheckUI)
		{
			isCheckUI = false;
		}
	}
}
