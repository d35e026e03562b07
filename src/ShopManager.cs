/*
 * Runs the in-game shop: it switches tabs and sub-panels, fills one shared purchase popup from the
 * clicked shop row, and completes the purchase by spending silver or gold from the GameManager,
 * adding 10 experience and activating a pooled, inactive scene object. Each OnDialog handler reads
 * a row's child Text and Image components by fixed child position and passes them to
 * ShowCustomDialogBuy. ShowCustomDialogBuy records the category in typeShow and the row in
 * indexItem. OnclickBuyItem later reads those two fields, so a dialog must have been opened before
 * the buy button does anything. Dragon purchases place an egg in a free nest through
 * checktypeEggs, while the Check methods activate a pooled object by a stored type field without
 * charging.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
/// <summary>
/// Derives from the generic Singleton base, the same base this class uses to reach GameManager,
/// UiControl, GameSceneController and Information through their Instance property.
/// </summary>
public class ShopManager : Singleton<ShopManager>
{
    /// <summary>
    /// Extra image that belongs to the first top-level tab. OpenPnAll turns it on for tab index 0
    /// and off for tab indices 1 to 3, so it is visible only while the first tab is shown.
    /// </summary>
    public GameObject img_tab2;

    /// <summary>
    /// Top-level shop panels, one per tab, matched by array position. OpenPnAll activates the panel
    /// whose position equals the chosen tab and deactivates every other one. Tab indices 0 to 3 are
    /// handled, so four panels are expected. With fewer panels, a valid index past the end leaves
    /// every panel hidden.
    /// </summary>
    public GameObject[] pn_All;



    /// <summary>
    /// Preview sprites per item, indexed by the same row index that the OnDialog handlers pass.
    /// ShowCustomDialogBuy copies the overrideSprite of the entry for the current category into the
    /// popup's main picture at child 3. Each array must reach the highest index its handler uses:
    /// 10 entries for dragons, 3 for habitats, 5 for buildings and 8 for decorations. A shorter
    /// array throws IndexOutOfRangeException while the dialog is being filled.
    /// </summary>
    public Image[] typeDragonsImg;
    public Image[] typeTownsImg;
    public Image[] typeBuildingImg;
    public Image[] typeDecorsImg;

    /// <summary>
    /// Sub-pages inside the dragons panel. Only OpenPnDragons uses them, and it shows one page at a
    /// time for indices 0 to 6.
    /// </summary>
    public GameObject[] allInDragons;
    /// <summary>
    /// Habitat shop rows. OnDialogTown reads these children by position: 0 is the picture, 1 the
    /// name text, 2 the cost text, 3 the coin icon and 4 the small icon. Each row's hierarchy must
    /// keep that order.
    /// </summary>
    public GameObject[] allTowns;
    /// <summary>
    /// Building shop rows. OnDialogBuilding reads child 0 as the picture, child 1 as the name,
    /// child 2 as the cost text and child 3 as the coin icon. Building rows carry no small icons.
    /// </summary>
    public GameObject[] allInBuilding;
    /// <summary>
    /// Decoration shop rows, read the same way as building rows. The exception is row 7, whose name
    /// text sits at child 6 instead of child 1.
    /// </summary>
    public GameObject[] allInDecors;

    /// <summary>
    /// Root of the purchase popup. Every widget is reached through the root's first child, by
    /// position: 2 title, 3 main picture, 4 and 5 the two small icons, 6 coin icon, 7 cost text, 8
    /// buy button, 10 item name. Reordering the children of that panel changes what every handler
    /// in this class writes to.
    /// </summary>
    public GameObject dialogBuy;

    /// <summary>
    /// Title texts for the ten dragon rows. OnDialogDragons passes them as the popup title, in this
    /// order, for rows 0 to 9.
    /// </summary>
    public string txt_DragonFire;
    public string txt_DragonForest;
    public string txt_DragonLandWorm;
    public string txt_DragonAir;
    public string txt_DragonExplorer;
    public string txt_DragonTitan;
    public string txt_DragonCactus;
    public string txt_DragonAtlantis;
    public string txt_DragonFireMine;
    public string txt_DragonScorpion;

    /// <summary>
    /// Title texts for habitats, buildings and decorations. Each is indexed by the same row index
    /// as the matching shop row array, so each array must be at least as long as the number of rows
    /// its handler covers.
    /// </summary>
    public string[] txt_Towns;
    public string[] txt_Builings;
    public string[] txt_Decors;

    /// <summary>
    /// Read every time the popup opens. When it is true, ShowCustomDialogBuy disables the Button
    /// component on child 8. When it is false, the component is enabled. A change takes effect on
    /// the next opening.
    /// </summary>
    public bool checkhadEgg;
    /// <summary>
    /// Row index of the last opened dialog. It is written for every category, so after a habitat or
    /// decoration dialog it holds that item's index, not a dragon's.
    /// </summary>
    public int typeDragonPublic;

    /// <summary>
    /// Dragon shop rows. Rows 0 and 1 hold the picture at child 0, the name at 1, one small icon at
    /// 2, the coin icon at 3 and the cost at 4. Rows 2 to 9 add a second icon at child 3, which
    /// moves the coin icon to 4 and the cost to 5. OnDialogDragons depends on this split layout.
    /// </summary>
    public GameObject[] typeDragons;
    public Sprite coinsSilver;
    public string typeBuy;

    public Sprite coinsGold;
    /// <summary>
    /// Row index stored by ShowCustomDialogBuy together with typeShow. OnclickBuyItem uses it as
    /// the switch value inside the chosen category.
    /// </summary>
    public int indexItem;
    /// <summary>
    /// Category of the last opened dialog: dragons, habitats, building or decors. OnclickBuyItem
    /// dispatches on this exact string. Any other value, including null, matches no branch, and a
    /// click then buys nothing.
    /// </summary>
    public string typeShow;

    /// <summary>
    /// Type selectors for CheckHaibitats, CheckBuildings and CheckDecors. They are set from outside
    /// these methods and choose which name prefix is searched. A value outside the handled cases
    /// makes the matching method do nothing.
    /// </summary>
    public int checktypeHabitats;
    public int checkTypeBuildings;
    public int checkTypeDecors;
    /// <summary>
    /// GameManager cached in Start. The coin balances and the pooled lists listBuildings,
    /// listHabitats and listDecors are read through it, so no purchase or Check method should run
    /// before Start has run.
    /// </summary>
    private GameManager game;
    /// <summary>
    /// Unity calls Start once, before this component's first Update. UI callbacks that arrive after
    /// that see the cached game reference.
    /// </summary>
    void Start()
    {
        game = Singleton<GameManager>.Instance;
    }
    /// <summary>
    /// Switches the top-level tab. Each case first sets img_tab2, which is shown only for tab 0. It
    /// then walks every panel, activating the one whose position equals the index and deactivating
    /// the rest. For example, index 2 with four panels hides panels 0, 1 and 3 and shows panel 2.
    /// Any index outside 0 to 3 changes nothing.
    /// </summary>
    public void OpenPnAll(int index)
    {
        switch (index)
        {

            case 0:
                // The activeInHierarchy check avoids a redundant SetActive call. Because it tests
                // hierarchy state, under an inactive parent it still reports false, and
                // SetActive(true) is called anyway without harm.
                if (!img_tab2.activeInHierarchy)
                {
                    img_tab2.SetActive(true);
                }
                // Hiding every other panel, not just the previously shown one, keeps at most one
                // panel visible whatever state the panels were left in.
                for (int i = 0; i < pn_All.Length; i++)
                {
                    if (i == 0)
                    {
                        pn_All[i].SetActive(true);

                    }
                    else
                    {

                        pn_All[i].SetActive(false);
                    }
                }
                break;
            case 1:
                // Tabs 1 to 3 hide the image that belongs to tab 0.
                if (img_tab2.activeInHierarchy)
                {
                    img_tab2.SetActive(false);
                }
                for (int i = 0; i < pn_All.Length; i++)
                {
                    if (i == 1)
                    {
                        pn_All[i].SetActive(true);

                    }
                    else
                    {

                        pn_All[i].SetActive(false);
                    }
                }
                break;
            case 2:
                if (img_tab2.activeInHierarchy)
                {
                    img_tab2.SetActive(false);
                }
                for (int i = 0; i < pn_All.Length; i++)
                {
                    if (i == 2)
                    {
                        pn_All[i].SetActive(true);

                    }
                    else
                    {

                        pn_All[i].SetActive(false);
                    }
                }
                break;
            case 3:
                if (img_tab2.activeInHierarchy)
                {
                    img_tab2.SetActive(false);
                }
                for (int i = 0; i < pn_All.Length; i++)
                {
                    if (i == 3)
                    {
                        pn_All[i].SetActive(true);

                    }
                    else
                    {

                        pn_All[i].SetActive(false);
                    }
                }
                break;

        }

    }
    /// <summary>
    /// Mở pn dragons
    /// </summary>
    public void OpenPnDragons(int index)
    {
        // Shows one page of the dragons panel and hides the others, using the same scan as
        // OpenPnAll but without the extra image. Indices 0 to 6 are handled, and any other index
        // leaves the pages as they are. If the array is shorter than the index, the loop only
        // hides pages and nothing is shown.
        switch (index)
        {
            case 0:
                for (int i = 0; i < allInDragons.Length; i++)
                {
                    if (i == 0)
                    {
                        allInDragons[i].SetActive(true);
                    }
                    else
                    {
                        allInDragons[i].SetActive(false);
                    }
                }
                break;
            case 1:
                for (int i = 0; i < allInDragons.Length; i++)
                {
                    if (i == 1)
                    {
                        allInDragons[i].SetActive(true);
                    }
                    else
                    {
                        allInDragons[i].SetActive(false);
                    }
                }
                break;
            case 2:
                for (int i = 0; i < allInDragons.Length; i++)
                {
                    if (i == 2)
                    {
                        allInDragons[i].SetActive(true);
                    }
                    else
                    {
                        allInDragons[i].SetActive(false);
                    }
                }
                break;
            case 3:
                for (int i = 0; i < allInDragons.Length; i++)
                {
                    if (i == 3)
                    {
                        allInDragons[i].SetActive(true);
                    }
                    else
                    {
                        allInDragons[i].SetActive(false);
                    }
                }
                break;
            case 4:
                for (int i = 0; i < allInDragons.Length; i++)
                {
                    if (i == 4)
                    {
                        allInDragons[i].SetActive(true);
                    }
                    else
                    {
                        allInDragons[i].SetActive(false);
                    }
                }
                break;
            case 5:
                for (int i = 0; i < allInDragons.Length; i++)
                {
                    if (i == 5)
                    {
                        allInDragons[i].SetActive(true);
                    }
                    else
                    {
                        allInDragons[i].SetActive(false);
                    }
                }
                break;
            case 6:
                for (int i = 0; i < allInDragons.Length; i++)
                {
                    if (i == 6)
                    {
                        allInDragons[i].SetActive(true);
                    }
                    else
                    {
                        allInDragons[i].SetActive(false);
                    }
                }
                break;

        }
    }

    /// <summary>
    /// Opens the popup for dragon row index. Popup child 4, the first icon slot, is re-shown before
    /// anything else because the building and decoration handlers hide it. The cost text and coin
    /// icon come from the row's UI, so the popup shows whatever the row displays. The amount
    /// actually charged comes from the Information prices in OnclickBuyItem.
    /// </summary>
    public void OnDialogDragons(int index)
    {
        dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(4).gameObject.SetActive(true);
        switch (index)
        {
            case 0:
                // Row 0 has a single small icon, so the second icon slot is hidden and null is
                // passed for it.
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(false);
                ShowCustomDialogBuy("dragons", 0, typeDragons[0].transform.GetChild(1).gameObject.GetComponent<Text>().text, typeDragons[0].transform.GetChild(0).gameObject.GetComponent<Image>().overrideSprite, txt_DragonFire, typeDragons[0].transform.GetChild(3).gameObject.GetComponent<Image>().overrideSprite, typeDragons[0].transform.GetChild(4).gameObject.GetComponent<Text>().text, typeDragons[0].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite, null);
                break;
            case 1:
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(false);
                // Row 1 reads its main picture from Image.sprite, while the other dragon rows read
                // overrideSprite.
                ShowCustomDialogBuy("dragons", 1, typeDragons[1].transform.GetChild(1).gameObject.GetComponent<Text>().text, typeDragons[1].transform.GetChild(0).gameObject.GetComponent<Image>().sprite, txt_DragonForest, typeDragons[1].transform.GetChild(3).gameObject.GetComponent<Image>().overrideSprite, typeDragons[1].transform.GetChild(4).gameObject.GetComponent<Text>().text, typeDragons[1].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite, null);
                break;
            case 2:
                // From row 2 on, rows carry two small icons. The coin icon and cost move to row
                // children 4 and 5, the second icon comes from row child 3, and popup slot 5 is
                // shown.
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(true);
                ShowCustomDialogBuy("dragons", 2, typeDragons[2].transform.GetChild(1).gameObject.GetComponent<Text>().text, typeDragons[2].transform.GetChild(0).gameObject.GetComponent<Image>().overrideSprite, txt_DragonLandWorm, typeDragons[2].transform.GetChild(4).gameObject.GetComponent<Image>().overrideSprite, typeDragons[2].transform.GetChild(5).gameObject.GetComponent<Text>().text, typeDragons[2].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite, typeDragons[2].transform.GetChild(3).gameObject.GetComponent<Image>().overrideSprite);
                break;
            case 3:
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(true);
                ShowCustomDialogBuy("dragons", 3, typeDragons[3].transform.GetChild(1).gameObject.GetComponent<Text>().text, typeDragons[3].transform.GetChild(0).gameObject.GetComponent<Image>().overrideSprite, txt_DragonAir, typeDragons[3].transform.GetChild(4).gameObject.GetComponent<Image>().overrideSprite, typeDragons[3].transform.GetChild(5).gameObject.GetComponent<Text>().text, typeDragons[3].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite, typeDragons[3].transform.GetChild(3).gameObject.GetComponent<Image>().overrideSprite);
                break;
            case 4:
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(true);
                ShowCustomDialogBuy("dragons", 4, typeDragons[4].transform.GetChild(1).gameObject.GetComponent<Text>().text, typeDragons[4].transform.GetChild(0).gameObject.GetComponent<Image>().overrideSprite, txt_DragonExplorer, typeDragons[4].transform.GetChild(4).gameObject.GetComponent<Image>().overrideSprite, typeDragons[4].transform.GetChild(5).gameObject.GetComponent<Text>().text, typeDragons[4].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite, typeDragons[4].transform.GetChild(3).gameObject.GetComponent<Image>().overrideSprite);
                break;
            case 5:
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(true);
                ShowCustomDialogBuy("dragons", 5, typeDragons[5].transform.GetChild(1).gameObject.GetComponent<Text>().text, typeDragons[5].transform.GetChild(0).gameObject.GetComponent<Image>().overrideSprite, txt_DragonTitan, typeDragons[5].transform.GetChild(4).gameObject.GetComponent<Image>().overrideSprite, typeDragons[5].transform.GetChild(5).gameObject.GetComponent<Text>().text, typeDragons[5].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite, typeDragons[5].transform.GetChild(3).gameObject.GetComponent<Image>().overrideSprite);
                break;
            case 6:
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(true);
                ShowCustomDialogBuy("dragons", 6, typeDragons[6].transform.GetChild(1).gameObject.GetComponent<Text>().text, typeDragons[6].transform.GetChild(0).gameObject.GetComponent<Image>().overrideSprite, txt_DragonCactus, typeDragons[6].transform.GetChild(4).gameObject.GetComponent<Image>().overrideSprite, typeDragons[6].transform.GetChild(5).gameObject.GetComponent<Text>().text, typeDragons[6].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite, typeDragons[6].transform.GetChild(3).gameObject.GetComponent<Image>().overrideSprite);
                break;
            case 7:
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(true);
                ShowCustomDialogBuy("dragons", 7, typeDragons[7].transform.GetChild(1).gameObject.GetComponent<Text>().text, typeDragons[7].transform.GetChild(0).gameObject.GetComponent<Image>().overrideSprite, txt_DragonAtlantis, typeDragons[7].transform.GetChild(4).gameObject.GetComponent<Image>().overrideSprite, typeDragons[7].transform.GetChild(5).gameObject.GetComponent<Text>().text, typeDragons[7].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite, typeDragons[7].transform.GetChild(3).gameObject.GetComponent<Image>().overrideSprite);
                break;
            case 8:
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(true);
                ShowCustomDialogBuy("dragons", 8, typeDragons[8].transform.GetChild(1).gameObject.GetComponent<Text>().text, typeDragons[8].transform.GetChild(0).gameObject.GetComponent<Image>().overrideSprite, txt_DragonFireMine, typeDragons[8].transform.GetChild(4).gameObject.GetComponent<Image>().overrideSprite, typeDragons[8].transform.GetChild(5).gameObject.GetComponent<Text>().text, typeDragons[8].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite, typeDragons[8].transform.GetChild(3).gameObject.GetComponent<Image>().overrideSprite);
                break;
            case 9:
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(true);
                ShowCustomDialogBuy("dragons", 9, typeDragons[9].transform.GetChild(1).gameObject.GetComponent<Text>().text, typeDragons[9].transform.GetChild(0).gameObject.GetComponent<Image>().overrideSprite, txt_DragonScorpion, typeDragons[9].transform.GetChild(4).gameObject.GetComponent<Image>().overrideSprite, typeDragons[9].transform.GetChild(5).gameObject.GetComponent<Text>().text, typeDragons[9].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite, typeDragons[9].transform.GetChild(3).gameObject.GetComponent<Image>().overrideSprite);
                break;

        }
    }
    /// <summary>
    /// Opens the popup for habitat rows 0 to 2 under the category habitats. The second icon slot is
    /// hidden, and the row's child 4 image is sent as the first icon. Any other index opens
    /// nothing.
    /// </summary>
    public void OnDialogTown(int index)
    {
        switch (index)
        {
            case 0:
                // Habitat rows list one small icon, so slot 5 is hidden.
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(false);
                ShowCustomDialogBuy("habitats", 0, allTowns[0].transform.GetChild(1).gameObject.GetComponent<Text>().text, allTowns[0].transform.GetChild(0).gameObject.GetComponent<Image>().overrideSprite, txt_Towns[0], allTowns[0].transform.GetChild(3).gameObject.GetComponent<Image>().sprite, allTowns[0].transform.GetChild(2).gameObject.GetComponent<Text>().text, allTowns[0].transform.GetChild(4).gameObject.GetComponent<Image>().sprite, null);
                break;
            case 1:
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(false);
                ShowCustomDialogBuy("habitats", 1, allTowns[1].transform.GetChild(1).gameObject.GetComponent<Text>().text, allTowns[1].transform.GetChild(0).gameObject.GetComponent<Image>().sprite, txt_Towns[1], allTowns[1].transform.GetChild(3).gameObject.GetComponent<Image>().sprite, allTowns[1].transform.GetChild(2).gameObject.GetComponent<Text>().text, allTowns[1].transform.GetChild(4).gameObject.GetComponent<Image>().sprite, null);
                break;
            case 2:
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(false);
                ShowCustomDialogBuy("habitats", 2, allTowns[2].transform.GetChild(1).gameObject.GetComponent<Text>().text, allTowns[2].transform.GetChild(0).gameObject.GetComponent<Image>().sprite, txt_Towns[2], allTowns[2].transform.GetChild(3).gameObject.GetComponent<Image>().sprite, allTowns[2].transform.GetChild(2).gameObject.GetComponent<Text>().text, allTowns[2].transform.GetChild(4).gameObject.GetComponent<Image>().sprite, null);
                break;

        }

    }

    /// <summary>
    /// Opens the popup for building rows 0 to 4 under the category building. Both icon slots are
    /// hidden and null is sent for both icons. The coin icon comes from row child 3 and the cost
    /// text from row child 2.
    /// </summary>
    public void OnDialogBuilding(int index)
    {
        switch (index)
        {
            case 0:
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(4).gameObject.SetActive(false);
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(false);
                ShowCustomDialogBuy("building", 0, allInBuilding[0].transform.GetChild(1).gameObject.GetComponent<Text>().text, allInBuilding[0].transform.GetChild(0).gameObject.GetComponent<Image>().sprite, txt_Builings[0], allInBuilding[0].transform.GetChild(3).gameObject.GetComponent<Image>().sprite, allInBuilding[0].transform.GetChild(2).gameObject.GetComponent<Text>().text, null, null);
                break;
            case 1:
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(4).gameObject.SetActive(false);
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(false);
                ShowCustomDialogBuy("building", 1, allInBuilding[1].transform.GetChild(1).gameObject.GetComponent<Text>().text, allInBuilding[1].transform.GetChild(0).gameObject.GetComponent<Image>().sprite, txt_Builings[1], allInBuilding[1].transform.GetChild(3).gameObject.GetComponent<Image>().sprite, allInBuilding[1].transform.GetChild(2).gameObject.GetComponent<Text>().text, null, null);
                break;
            case 2:
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(4).gameObject.SetActive(false);
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(false);
                ShowCustomDialogBuy("building", 2, allInBuilding[2].transform.GetChild(1).gameObject.GetComponent<Text>().text, allInBuilding[2].transform.GetChild(0).gameObject.GetComponent<Image>().sprite, txt_Builings[2], allInBuilding[2].transform.GetChild(3).gameObject.GetComponent<Image>().sprite, allInBuilding[2].transform.GetChild(2).gameObject.GetComponent<Text>().text, null, null);
                break;
            case 3:
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(4).gameObject.SetActive(false);
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(false);
                ShowCustomDialogBuy("building", 3, allInBuilding[3].transform.GetChild(1).gameObject.GetComponent<Text>().text, allInBuilding[3].transform.GetChild(0).gameObject.GetComponent<Image>().sprite, txt_Builings[3], allInBuilding[3].transform.GetChild(3).gameObject.GetComponent<Image>().sprite, allInBuilding[3].transform.GetChild(2).gameObject.GetComponent<Text>().text, null, null);
                break;
            case 4:
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(4).gameObject.SetActive(false);
                dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(false);
                ShowCustomDialogBuy("building", 4, allInBuilding[4].transform.GetChild(1).gameObject.GetComponent<Text>().text, allInBuilding[4].transform.GetChild(0).gameObject.GetComponent<Image>().sprite, txt_Builings[4], allInBuilding[4].transform.GetChild(3).gameObject.GetComponent<Image>().sprite, allInBuilding[4].transform.GetChild(2).gameObject.GetComponent<Text>().text, null, null);
                break;

        }
    }
    /// <summary>
    /// Opens the popup for decoration rows 0 to 7 under the category decors. Both icon slots are
    /// hidden once, before the switch, so an unhandled index still hides them without opening the
    /// popup.
    /// </summary>
    public void OnDialogDecor(int index)
    {
        dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(4).gameObject.SetActive(false);
        dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.SetActive(false);
        switch (index)
        {

            case 0:
                ShowCustomDialogBuy("decors", 0, allInDecors[0].transform.GetChild(1).gameObject.GetComponent<Text>().text, allInDecors[0].transform.GetChild(0).gameObject.GetComponent<Image>().sprite, txt_Decors[0], allInDecors[0].transform.GetChild(3).gameObject.GetComponent<Image>().sprite, allInDecors[0].transform.GetChild(2).gameObject.GetComponent<Text>().text, null, null);
                break;
            case 1:
                ShowCustomDialogBuy("decors", 1, allInDecors[1].transform.GetChild(1).gameObject.GetComponent<Text>().text, allInDecors[1].transform.GetChild(0).gameObject.GetComponent<Image>().sprite, txt_Decors[1], allInDecors[1].transform.GetChild(3).gameObject.GetComponent<Image>().sprite, allInDecors[1].transform.GetChild(2).gameObject.GetComponent<Text>().text, null, null);
                break;
            case 2:
                ShowCustomDialogBuy("decors", 2, allInDecors[2].transform.GetChild(1).gameObject.GetComponent<Text>().text, allInDecors[2].transform.GetChild(0).gameObject.GetComponent<Image>().sprite, txt_Decors[2], allInDecors[2].transform.GetChild(3).gameObject.GetComponent<Image>().sprite, allInDecors[2].transform.GetChild(2).gameObject.GetComponent<Text>().text, null, null);
                break;
            case 3:
                ShowCustomDialogBuy("decors", 3, allInDecors[3].transform.GetChild(1).gameObject.GetComponent<Text>().text, allInDecors[3].transform.GetChild(0).gameObject.GetComponent<Image>().sprite, txt_Decors[3], allInDecors[3].transform.GetChild(3).gameObject.GetComponent<Image>().sprite, allInDecors[3].transform.GetChild(2).gameObject.GetComponent<Text>().text, null, null);
                break;
            case 4:
                ShowCustomDialogBuy("decors", 4, allInDecors[4].transform.GetChild(1).gameObject.GetComponent<Text>().text, allInDecors[4].transform.GetChild(0).gameObject.GetComponent<Image>().sprite, txt_Decors[4], allInDecors[4].transform.GetChild(3).gameObject.GetComponent<Image>().sprite, allInDecors[4].transform.GetChild(2).gameObject.GetComponent<Text>().text, null, null);
                break;
            case 5:
                ShowCustomDialogBuy("decors", 5, allInDecors[5].transform.GetChild(1).gameObject.GetComponent<Text>().text, allInDecors[5].transform.GetChild(0).gameObject.GetComponent<Image>().sprite, txt_Decors[5], allInDecors[5].transform.GetChild(3).gameObject.GetComponent<Image>().sprite, allInDecors[5].transform.GetChild(2).gameObject.GetComponent<Text>().text, null, null);
                break;
            case 6:
                ShowCustomDialogBuy("decors", 6, allInDecors[6].transform.GetChild(1).gameObject.GetComponent<Text>().text, allInDecors[6].transform.GetChild(0).gameObject.GetComponent<Image>().sprite, txt_Decors[6], allInDecors[6].transform.GetChild(3).gameObject.GetComponent<Image>().sprite, allInDecors[6].transform.GetChild(2).gameObject.GetComponent<Text>().text, null, null);
                break;
            case 7:
                // Row 7 takes its display name from child 6 instead of child 1, so that row's
                // hierarchy differs from the other decoration rows.
                ShowCustomDialogBuy("decors", 7, allInDecors[7].transform.GetChild(6).gameObject.GetComponent<Text>().text, allInDecors[7].transform.GetChild(0).gameObject.GetComponent<Image>().sprite, txt_Decors[7], allInDecors[7].transform.GetChild(3).gameObject.GetComponent<Image>().sprite, allInDecors[7].transform.GetChild(2).gameObject.GetComponent<Text>().text, null, null);
                break;

        }
    }
    /// <summary>
    /// Only hides the popup. typeShow and indexItem keep their values, so a later OnclickBuyItem
    /// would still act on the item that was last shown.
    /// </summary>
    public void CloseDialogBuy()
    {
        dialogBuy.SetActive(false);
    }
    /// <summary>
    /// Func show Dialog buy item
    /// </summary>
    private void ShowCustomDialogBuy(string txt_TypeShow, int ind_dragons, string txt_Name, Sprite spr, string txt_Title, Sprite spr_coins, string txt_cost, Sprite spr_he1, Sprite spr_he2)
    {
        // Fills and shows the shared purchase popup. After activation, the buy button's enabled
        // state follows checkhadEgg, and the row index goes to typeDragonPublic. The matching
        // category branch then stores indexItem and typeShow and copies the preview from that
        // category's image array. Title, coin icon, cost, name and both icons are filled from the
        // arguments for every category. An unknown category string leaves indexItem, typeShow and
        // the main picture as the previous opening left them.
        dialogBuy.SetActive(true);
        if (!checkhadEgg)
        {
            // Button.enabled toggles only the component, not the GameObject. While checkhadEgg is
            // true the button stays visible but stops reacting to clicks.
            dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(8).gameObject.GetComponent<Button>().enabled = true;
        }
        else
        {
            dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(8).gameObject.GetComponent<Button>().enabled = false;
        }
        // Written before the category test, so it is updated even when the category string matches
        // none of the four branches.
        typeDragonPublic = ind_dragons;

        // These are separate ifs rather than else-ifs. Because the four category strings differ,
        // at most one branch runs.
        if (txt_TypeShow == "dragons")
        {
            // indexItem and typeShow are always written together, so OnclickBuyItem never pairs a
            // new category with an index from an earlier dialog.
            indexItem = ind_dragons;
            typeShow = txt_TypeShow;
            // The row index must be inside typeDragonsImg. An index past its end throws before the
            // title, cost and name below are filled, leaving the popup open with the previous
            // item's text.
            dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(3).gameObject.GetComponent<Image>().overrideSprite = typeDragonsImg[ind_dragons].overrideSprite;
        }
        if (txt_TypeShow == "habitats")
        {
            indexItem = ind_dragons;
            typeShow = txt_TypeShow;
            dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(3).gameObject.GetComponent<Image>().overrideSprite = typeTownsImg[ind_dragons].overrideSprite;
        }
        if (txt_TypeShow == "building")
        {
            indexItem = ind_dragons;
            typeShow = txt_TypeShow;
            dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(3).gameObject.GetComponent<Image>().overrideSprite = typeBuildingImg[ind_dragons].overrideSprite;
        }
        if (txt_TypeShow == "decors")
        {
            indexItem = ind_dragons;
            typeShow = txt_TypeShow;
            dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(3).gameObject.GetComponent<Image>().overrideSprite = typeDecorsImg[ind_dragons].overrideSprite;
        }
        // The widgets from here down are set for every category, from the arguments. Passing null
        // for an icon clears that slot's override sprite; the building and decoration handlers
        // have already hidden those slots.
        dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(2).gameObject.GetComponent<Text>().text = txt_Title;
        dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().overrideSprite = spr_coins;
        dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(7).gameObject.GetComponent<Text>().text = txt_cost;
        // The item name goes to child 10 of the popup panel.
        dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(10).gameObject.GetComponent<Text>().text = txt_Name;
        dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(4).gameObject.GetComponent<Image>().overrideSprite = spr_he1;
        dialogBuy.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.GetComponent<Image>().overrideSprite = spr_he2;
    }
    /// <summary>
    /// Completes the purchase for the item last shown by ShowCustomDialogBuy, dispatching on
    /// typeShow and then indexItem. Each branch compares the balance with the Information price and
    /// charges only when a suitable pooled object is found. It then adds 10 experience and hands
    /// the object to GameSceneController as ObjCheck. Dragons go into a free nest as an egg.
    /// Habitats, decorations and buildings are activated, tinted to half alpha, given a Move
    /// component and put into move mode for placement.
    /// </summary>
    public void OnclickBuyItem()
    {
        // With a category that matches no branch, the click has no effect and the popup stays
        // open.
        if (typeShow != null)
        {
            // i is the row index saved when the dialog opened; every category switch below uses
            // it.
            int i = indexItem;
            if (typeShow == "dragons")
            {
                // Rows 0, 1 and 3 are paid in silver and the other dragon rows in gold. The second
                // argument to checktypeEggs is the hatch time stored in the nest's timeRemaining.
                // It rises from 80 for row 0 through 100, 120 and 150 to 480 for row 9.
                switch (i)
                {
                    case 0:
                        // Looks for a nest that is active and not already producing, meaning
                        // isCheckMakeFood is false. If no nest qualifies, nothing is charged and
                        // the popup stays open. If the balance is short, the scan continues, but
                        // every later nest fails the same balance test, so again nothing changes.
                        for (int a = 0; a < Singleton<GameManager>.Instance.listBuildings.transform.childCount; a++)
                        {
                            if (Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.name.Contains("Nest") && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.GetComponent<Town>().isCheckMakeFood == false)
                            {
                                // The balance is compared only after a free nest has been found,
                                // so with no free nest the price is never checked.
                                if (game.coinSilver >= Singleton<Information>.Instance.price_DragonFire)
                                {

                                    // Order matters here. checktypeEggs applies the same free-nest
                                    // test, so it settles on the nest found here, marks it
                                    // producing and stores it in ObjCheck. Only after that does
                                    // the next line write indexDragon to the right nest. Coins are
                                    // taken after the egg is placed.
                                    checktypeEggs(0, 80);
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().indexDragon = 0;
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    // The same Information price is used for the check and the
                                    // deduction. Since the balance was at least the price, the
                                    // result is never negative: with 500 silver and a price of
                                    // 300, 200 remains.
                                    game.coinSilver -= Singleton<Information>.Instance.price_DragonFire;
                                    // This break leaves the nest scan, and the following break
                                    // leaves the switch, so one click places at most one egg.
                                    break;
                                }
                            }
                        }
                        break;
                    case 1:
                        for (int a = 0; a < Singleton<GameManager>.Instance.listBuildings.transform.childCount; a++)
                        {
                            if (Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.name.Contains("Nest") && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.GetComponent<Town>().isCheckMakeFood == false)
                            {
                                if (game.coinSilver >= Singleton<Information>.Instance.price_DragonForest)
                                {
                                    checktypeEggs(1, 100);
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().indexDragon = 1;
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    game.coinSilver -= Singleton<Information>.Instance.price_DragonForest;
                                    break;
                                }
                            }
                        }
                        break;
                    case 2:
                        for (int a = 0; a < Singleton<GameManager>.Instance.listBuildings.transform.childCount; a++)
                        {
                            if (Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.name.Contains("Nest") && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.GetComponent<Town>().isCheckMakeFood == false)
                            {
                                // Row 2 is the first dragon priced in gold, so both the check and
                                // the deduction use coinGold.
                                if (game.coinGold >= Singleton<Information>.Instance.price_DragonLandWorm)
                                {
                                    checktypeEggs(2, 120);
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().indexDragon = 2;
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    game.coinGold -= Singleton<Information>.Instance.price_DragonLandWorm;
                                    break;
                                }
                            }
                        }
                        break;
                    case 3:
                        for (int a = 0; a < Singleton<GameManager>.Instance.listBuildings.transform.childCount; a++)
                        {
                            if (Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.name.Contains("Nest") && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.GetComponent<Town>().isCheckMakeFood == false)
                            {
                                // Row 3 goes back to silver. With coinSilver 500 and a price of
                                // 300, the check passes, an egg with hatch time 150 goes into the
                                // nest, and 200 silver remains.
                                if (game.coinSilver >= Singleton<Information>.Instance.price_DragonAir)
                                {
                                    checktypeEggs(3, 150);
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().indexDragon = 3;
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    game.coinSilver -= Singleton<Information>.Instance.price_DragonAir;
                                    break;
                                }
                            }
                        }
                        break;
                    case 4:
                        for (int a = 0; a < Singleton<GameManager>.Instance.listBuildings.transform.childCount; a++)
                        {
                            if (Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.name.Contains("Nest") && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.GetComponent<Town>().isCheckMakeFood == false)
                            {
                                if (game.coinGold >= Singleton<Information>.Instance.price_DragonExplorer)
                                {
                                    // Rows 4 to 9 use hatch times 420, 450, 460, 460, 470 and 480,
                                    // so rows 6 and 7 share 460. All of them are paid in gold.
                                    checktypeEggs(4, 420);
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().indexDragon = 4;
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    game.coinGold -= Singleton<Information>.Instance.price_DragonExplorer;
                                    break;
                                }
                            }
                        }
                        break;
                    case 5:
                        for (int a = 0; a < Singleton<GameManager>.Instance.listBuildings.transform.childCount; a++)
                        {
                            if (Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.name.Contains("Nest") && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.GetComponent<Town>().isCheckMakeFood == false)
                            {
                                if (game.coinGold >= Singleton<Information>.Instance.price_DragonTitan)
                                {
                                    checktypeEggs(5, 450);
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().indexDragon = 5;
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    game.coinGold -= Singleton<Information>.Instance.price_DragonTitan;
                                    break;
                                }
                            }
                        }
                        break;
                    case 6:
                        for (int a = 0; a < Singleton<GameManager>.Instance.listBuildings.transform.childCount; a++)
                        {
                            if (Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.name.Contains("Nest") && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.GetComponent<Town>().isCheckMakeFood == false)
                            {
                                if (game.coinGold >= Singleton<Information>.Instance.price_DragonCactus)
                                {
                                    checktypeEggs(6, 460);
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().indexDragon = 6;
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    game.coinGold -= Singleton<Information>.Instance.price_DragonCactus;
                                    break;
                                }
                            }
                        }
                        break;
                    case 7:
                        for (int a = 0; a < Singleton<GameManager>.Instance.listBuildings.transform.childCount; a++)
                        {
                            if (Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.name.Contains("Nest") && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.GetComponent<Town>().isCheckMakeFood == false)
                            {
                                if (game.coinGold >= Singleton<Information>.Instance.price_DragonAtlantis)
                                {
                                    checktypeEggs(7, 460);
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().indexDragon = 7;
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    game.coinGold -= Singleton<Information>.Instance.price_DragonAtlantis;
                                    break;
                                }
                            }
                        }
                        break;
                    case 8:
                        for (int a = 0; a < Singleton<GameManager>.Instance.listBuildings.transform.childCount; a++)
                        {
                            if (Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.name.Contains("Nest") && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.GetComponent<Town>().isCheckMakeFood == false)
                            {
                                if (game.coinGold >= Singleton<Information>.Instance.price_DragonFineMine)
                                {
                                    checktypeEggs(8, 470);
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().indexDragon = 8;
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    game.coinGold -= Singleton<Information>.Instance.price_DragonFineMine;
                                    break;
                                }
                            }
                        }
                        break;
                    case 9:
                        for (int a = 0; a < Singleton<GameManager>.Instance.listBuildings.transform.childCount; a++)
                        {
                            if (Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.name.Contains("Nest") && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy && Singleton<GameManager>.Instance.listBuildings.transform.GetChild(a).gameObject.GetComponent<Town>().isCheckMakeFood == false)
                            {
                                if (game.coinGold >= Singleton<Information>.Instance.price_DragonScoprion)
                                {
                                    checktypeEggs(9, 480);
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().indexDragon = 9;
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    game.coinGold -= Singleton<Information>.Instance.price_DragonScoprion;
                                    break;
                                }
                            }
                        }
                        break;

                }
            }
            // Habitat purchases check the balance once, before searching. They then take the first
            // inactive pooled habitat whose name contains the row's keyword: RedRock for row 0,
            // Green for row 1, Yellow for row 2. If no inactive match is left, the loop ends and
            // no silver is spent.
            if (typeShow == "habitats")
            {
                switch (i)
                {
                    case 0:
                        // Because the balance check comes before the search, a player with enough
                        // silver but no free RedRock object in the pool is not charged.
                        if (game.coinSilver >= Singleton<Information>.Instance.price_RedRock)
                        {
                            for (int a = 0; a < game.listHabitats.transform.childCount; a++)
                            {
                                if (game.listHabitats.transform.GetChild(a).gameObject.name.Contains("RedRock") && game.listHabitats.transform.GetChild(a).gameObject.activeInHierarchy == false)
                                {

                                    // Steps for each bought object: activate it, charge, make it
                                    // ObjCheck, allow moving, pan the camera to it, attach Move,
                                    // add experience, close the popup and shop, set
                                    // isCheckBuyItem, switch to the highlighted sprite at half
                                    // alpha, then start move mode.
                                    game.listHabitats.transform.GetChild(a).gameObject.SetActive(true);
                                    // The charge sits inside the matching branch, so only an
                                    // object that was actually found and activated is paid for.
                                    game.coinSilver -= Singleton<Information>.Instance.price_RedRock;
                                    Singleton<GameSceneController>.Instance.ObjCheck = game.listHabitats.transform.GetChild(a).gameObject;
                                    // Habitats use the flag checkCanMove, while decorations and
                                    // buildings set a field named checkMove on their own
                                    // components.
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().checkCanMove = true;
                                    // The camera takes the object's x and y but keeps a fixed z of
                                    // -10. DOTween moves it linearly over 0.5 seconds and calls
                                    // EndMoveCamera when it arrives. For example, an object at (3,
                                    // -2, 0) sends the camera to (3, -2, -10).
                                    Singleton<GameSceneController>.Instance.camControll.transform.DOMove(new Vector3(Singleton<GameSceneController>.Instance.ObjCheck.transform.position.x, Singleton<GameSceneController>.Instance.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(Singleton<GameSceneController>.Instance.EndMoveCamera);
                                    Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    CloseDialogBuy();
                                    // Both the popup and the whole shop are closed before
                                    // placement mode starts.
                                    Singleton<UiControl>.Instance.CloseShop();
                                    // UiControl.isCheckBuyItem is set after each habitat,
                                    // decoration and building purchase. Egg purchases through
                                    // checktypeEggs do not set it.
                                    Singleton<UiControl>.Instance.isCheckBuyItem = true;
                                    // The Onclicked sprite from the Habitats component replaces
                                    // the object's normal sprite. Renderer.material gives this
                                    // object its own material instance, so the 0.5 alpha tint does
                                    // not spread to other objects that share the material.
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().Onclicked;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
                                    Singleton<GameSceneController>.Instance.ShowWhenMoveObj();
                                    if (Singleton<UiControl>.Instance.isCheckUI)
                                    {
                                        Singleton<UiControl>.Instance.isCheckUI = true;
                                    }
                                    // Leaves the pool scan after the first match, so one click
                                    // buys one habitat.
                                    break;
                                }
                            }
                        }
                        break;
                    case 1:
                        if (game.coinSilver >= Singleton<Information>.Instance.price_GreenGraves)
                        {
                            for (int a = 0; a < game.listHabitats.transform.childCount; a++)
                            {
                                // Contains("Green") accepts the word anywhere in the name. This is
                                // a wider test than CheckHaibitats case 1, which needs the name to
                                // start with GreenGrove.
                                if (game.listHabitats.transform.GetChild(a).gameObject.name.Contains("Green") && game.listHabitats.transform.GetChild(a).gameObject.activeInHierarchy == false)
                                {

                                    game.listHabitats.transform.GetChild(a).gameObject.SetActive(true);
                                    game.coinSilver -= Singleton<Information>.Instance.price_GreenGraves;
                                    Singleton<GameSceneController>.Instance.ObjCheck = game.listHabitats.transform.GetChild(a).gameObject;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().checkCanMove = true;
                                    Singleton<GameSceneController>.Instance.camControll.transform.DOMove(new Vector3(Singleton<GameSceneController>.Instance.ObjCheck.transform.position.x, Singleton<GameSceneController>.Instance.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(Singleton<GameSceneController>.Instance.EndMoveCamera);
                                    Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
                                    CloseDialogBuy();
                                    Singleton<UiControl>.Instance.CloseShop();
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    Singleton<UiControl>.Instance.isCheckBuyItem = true;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().Onclicked;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
                                    Singleton<GameSceneController>.Instance.ShowWhenMoveObj();
                                    if (Singleton<UiControl>.Instance.isCheckUI)
                                    {
                                        Singleton<UiControl>.Instance.isCheckUI = true;
                                    }
                                    break;
                                }
                            }
                        }
                        break;
                    case 2:
                        if (game.coinSilver >= Singleton<Information>.Instance.price_YellowPlateu)
                        {
                            for (int a = 0; a < game.listHabitats.transform.childCount; a++)
                            {
                                // Yellow habitats are matched by containing Yellow and are paid in
                                // silver, like the other two habitat rows.
                                if (game.listHabitats.transform.GetChild(a).gameObject.name.Contains("Yellow") && game.listHabitats.transform.GetChild(a).gameObject.activeInHierarchy == false)
                                {

                                    game.listHabitats.transform.GetChild(a).gameObject.SetActive(true);
                                    game.coinSilver -= Singleton<Information>.Instance.price_YellowPlateu;
                                    Singleton<GameSceneController>.Instance.ObjCheck = game.listHabitats.transform.GetChild(a).gameObject;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().checkCanMove = true;
                                    Singleton<GameSceneController>.Instance.camControll.transform.DOMove(new Vector3(Singleton<GameSceneController>.Instance.ObjCheck.transform.position.x, Singleton<GameSceneController>.Instance.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(Singleton<GameSceneController>.Instance.EndMoveCamera);
                                    Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
                                    CloseDialogBuy();
                                    Singleton<UiControl>.Instance.CloseShop();
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    Singleton<UiControl>.Instance.isCheckBuyItem = true;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Habitats>().Onclicked;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
                                    Singleton<GameSceneController>.Instance.ShowWhenMoveObj();
                                    if (Singleton<UiControl>.Instance.isCheckUI)
                                    {
                                        Singleton<UiControl>.Instance.isCheckUI = true;
                                    }
                                    break;
                                }
                            }
                        }
                        break;


                }
            }
            // Decoration purchases follow the habitat pattern but set Decors.checkMove and use
            // Decors.Onclicked, and every priced row is paid in silver. The name keywords are: row
            // 1 Diamond, row 2 FireBanner, row 3 Forest, row 4 Magic, row 5 Water, row 6 a Flower
            // prefix, row 7 LagreFlower.
            if (typeShow == "decors")
            {
                print("ok 2");
                switch (i)
                {
                    case 0:
                        break;
                    case 1:
                        if (game.coinSilver >= Singleton<Information>.Instance.price_DiamonBanner)
                        {
                            for (int a = 0; a < game.listDecors.transform.childCount; a++)
                            {
                                if (game.listDecors.transform.GetChild(a).gameObject.name.Contains("Diamond") && game.listDecors.transform.GetChild(a).gameObject.activeInHierarchy == false)
                                {

                                    game.listDecors.transform.GetChild(a).gameObject.SetActive(true);
                                    game.coinSilver -= Singleton<Information>.Instance.price_DiamonBanner;
                                    Singleton<GameSceneController>.Instance.ObjCheck = game.listDecors.transform.GetChild(a).gameObject;
                                    // The Decors component supplies both the move flag and the
                                    // highlighted sprite for decorations.
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Decors>().checkMove = true;
                                    Singleton<GameSceneController>.Instance.camControll.transform.DOMove(new Vector3(Singleton<GameSceneController>.Instance.ObjCheck.transform.position.x, Singleton<GameSceneController>.Instance.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(Singleton<GameSceneController>.Instance.EndMoveCamera);
                                    Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
                                    CloseDialogBuy();
                                    Singleton<UiControl>.Instance.CloseShop();
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    Singleton<UiControl>.Instance.isCheckBuyItem = true;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Decors>().Onclicked;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
                                    Singleton<GameSceneController>.Instance.ShowWhenMoveObj();
                                    if (Singleton<UiControl>.Instance.isCheckUI)
                                    {
                                        Singleton<UiControl>.Instance.isCheckUI = true;
                                    }
                                    break;
                                }


                            }
                        }

                        break;
                    case 2:
                        if (game.coinSilver >= Singleton<Information>.Instance.price_FireBanner)
                        {
                            for (int a = 0; a < game.listDecors.transform.childCount; a++)
                            {
                                // FireBanner is matched with Contains, while CheckDecors case 2
                                // only needs the name to start with Fire.
                                if (game.listDecors.transform.GetChild(a).gameObject.name.Contains("FireBanner") && game.listDecors.transform.GetChild(a).gameObject.activeInHierarchy == false)
                                {

                                    game.listDecors.transform.GetChild(a).gameObject.SetActive(true);
                                    game.coinSilver -= Singleton<Information>.Instance.price_FireBanner;
                                    Singleton<GameSceneController>.Instance.ObjCheck = game.listDecors.transform.GetChild(a).gameObject;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Decors>().checkMove = true;
                                    Singleton<GameSceneController>.Instance.camControll.transform.DOMove(new Vector3(Singleton<GameSceneController>.Instance.ObjCheck.transform.position.x, Singleton<GameSceneController>.Instance.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(Singleton<GameSceneController>.Instance.EndMoveCamera);
                                    Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
                                    CloseDialogBuy();
                                    Singleton<UiControl>.Instance.CloseShop();
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    Singleton<UiControl>.Instance.isCheckBuyItem = true;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Decors>().Onclicked;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
                                    Singleton<GameSceneController>.Instance.ShowWhenMoveObj();
                                    if (Singleton<UiControl>.Instance.isCheckUI)
                                    {
                                        Singleton<UiControl>.Instance.isCheckUI = true;
                                    }
                                    break;
                                }
                            }
                        }
                        break;
                    case 3:
                        if (game.coinSilver >= Singleton<Information>.Instance.price_ForestBanner)
                        {
                            for (int a = 0; a < game.listDecors.transform.childCount; a++)
                            {
                                // Any inactive decoration whose name contains Forest qualifies for
                                // row 3.
                                if (game.listDecors.transform.GetChild(a).gameObject.name.Contains("Forest") && game.listDecors.transform.GetChild(a).gameObject.activeInHierarchy == false)
                                {

                                    game.listDecors.transform.GetChild(a).gameObject.SetActive(true);
                                    game.coinSilver -= Singleton<Information>.Instance.price_ForestBanner;
                                    Singleton<GameSceneController>.Instance.ObjCheck = game.listDecors.transform.GetChild(a).gameObject;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Decors>().checkMove = true;
                                    Singleton<GameSceneController>.Instance.camControll.transform.DOMove(new Vector3(Singleton<GameSceneController>.Instance.ObjCheck.transform.position.x, Singleton<GameSceneController>.Instance.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(Singleton<GameSceneController>.Instance.EndMoveCamera);
                                    Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
                                    CloseDialogBuy();
                                    Singleton<UiControl>.Instance.CloseShop();
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    Singleton<UiControl>.Instance.isCheckBuyItem = true;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Decors>().Onclicked;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
                                    Singleton<GameSceneController>.Instance.ShowWhenMoveObj();
                                    if (Singleton<UiControl>.Instance.isCheckUI)
                                    {
                                        Singleton<UiControl>.Instance.isCheckUI = true;
                                    }
                                    break;
                                }


                            }
                        }

                        break;
                    case 4:
                        if (game.coinSilver >= Singleton<Information>.Instance.price_MagicBanner)
                        {
                            for (int a = 0; a < game.listDecors.transform.childCount; a++)
                            {
                                if (game.listDecors.transform.GetChild(a).gameObject.name.Contains("Magic") && game.listDecors.transform.GetChild(a).gameObject.activeInHierarchy == false)
                                {

                                    game.listDecors.transform.GetChild(a).gameObject.SetActive(true);
                                    game.coinSilver -= Singleton<Information>.Instance.price_MagicBanner;
                                    Singleton<GameSceneController>.Instance.ObjCheck = game.listDecors.transform.GetChild(a).gameObject;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Decors>().checkMove = true;
                                    Singleton<GameSceneController>.Instance.camControll.transform.DOMove(new Vector3(Singleton<GameSceneController>.Instance.ObjCheck.transform.position.x, Singleton<GameSceneController>.Instance.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(Singleton<GameSceneController>.Instance.EndMoveCamera);
                                    Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
                                    CloseDialogBuy();
                                    Singleton<UiControl>.Instance.CloseShop();
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    Singleton<UiControl>.Instance.isCheckBuyItem = true;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Decors>().Onclicked;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
                                    Singleton<GameSceneController>.Instance.ShowWhenMoveObj();
                                    if (Singleton<UiControl>.Instance.isCheckUI)
                                    {
                                        Singleton<UiControl>.Instance.isCheckUI = true;
                                    }
                                    break;
                                }


                            }
                        }
                        break;
                    case 5:
                        if (game.coinSilver >= Singleton<Information>.Instance.price_WaterBanner)
                        {
                            for (int a = 0; a < game.listDecors.transform.childCount; a++)
                            {
                                if (game.listDecors.transform.GetChild(a).gameObject.name.Contains("Water") && game.listDecors.transform.GetChild(a).gameObject.activeInHierarchy == false)
                                {

                                    game.listDecors.transform.GetChild(a).gameObject.SetActive(true);
                                    game.coinSilver -= Singleton<Information>.Instance.price_WaterBanner;
                                    Singleton<GameSceneController>.Instance.ObjCheck = game.listDecors.transform.GetChild(a).gameObject;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Decors>().checkMove = true;
                                    Singleton<GameSceneController>.Instance.camControll.transform.DOMove(new Vector3(Singleton<GameSceneController>.Instance.ObjCheck.transform.position.x, Singleton<GameSceneController>.Instance.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(Singleton<GameSceneController>.Instance.EndMoveCamera);
                                    Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
                                    CloseDialogBuy();
                                    Singleton<UiControl>.Instance.CloseShop();
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    Singleton<UiControl>.Instance.isCheckBuyItem = true;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Decors>().Onclicked;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
                                    Singleton<GameSceneController>.Instance.ShowWhenMoveObj();
                                    if (Singleton<UiControl>.Instance.isCheckUI)
                                    {
                                        Singleton<UiControl>.Instance.isCheckUI = true;
                                    }
                                    break;
                                }


                            }
                        }
                        break;
                    case 6:
                        if (game.coinSilver >= Singleton<Information>.Instance.price_FlowerBed)
                        {
                            for (int a = 0; a < game.listDecors.transform.childCount; a++)
                            {
                                // Row 6 compares the first six characters with Flower instead of
                                // using Contains. A name beginning LagreFlower contains Flower but
                                // starts with Lagre, so it is not taken here and stays for row 7.
                                // Each decoration scanned before the match must have a name of at
                                // least six characters, or Substring throws
                                // ArgumentOutOfRangeException.
                                if (game.listDecors.transform.GetChild(a).gameObject.name.Substring(0, 6) == "Flower" && game.listDecors.transform.GetChild(a).gameObject.activeInHierarchy == false)
                                {

                                    game.listDecors.transform.GetChild(a).gameObject.SetActive(true);
                                    game.coinSilver -= Singleton<Information>.Instance.price_FlowerBed;
                                    Singleton<GameSceneController>.Instance.ObjCheck = game.listDecors.transform.GetChild(a).gameObject;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Decors>().checkMove = true;
                                    Singleton<GameSceneController>.Instance.camControll.transform.DOMove(new Vector3(Singleton<GameSceneController>.Instance.ObjCheck.transform.position.x, Singleton<GameSceneController>.Instance.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(Singleton<GameSceneController>.Instance.EndMoveCamera);
                                    Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
                                    CloseDialogBuy();
                                    Singleton<UiControl>.Instance.CloseShop();
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    Singleton<UiControl>.Instance.isCheckBuyItem = true;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Decors>().Onclicked;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
                                    Singleton<GameSceneController>.Instance.ShowWhenMoveObj();
                                    if (Singleton<UiControl>.Instance.isCheckUI)
                                    {
                                        Singleton<UiControl>.Instance.isCheckUI = true;
                                    }
                                    break;
                                }


                            }
                        }
                        break;
                    case 7:
                        if (game.coinSilver >= Singleton<Information>.Instance.price_LagreFlowerBed)
                        {
                            for (int a = 0; a < game.listDecors.transform.childCount; a++)
                            {
                                // Row 7 takes the first inactive decoration whose name contains
                                // LagreFlower.
                                if (game.listDecors.transform.GetChild(a).gameObject.name.Contains("LagreFlower") && game.listDecors.transform.GetChild(a).gameObject.activeInHierarchy == false)
                                {

                                    game.listDecors.transform.GetChild(a).gameObject.SetActive(true);
                                    game.coinSilver -= Singleton<Information>.Instance.price_LagreFlowerBed;
                                    Singleton<GameSceneController>.Instance.ObjCheck = game.listDecors.transform.GetChild(a).gameObject;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Decors>().checkMove = true;
                                    Singleton<GameSceneController>.Instance.camControll.transform.DOMove(new Vector3(Singleton<GameSceneController>.Instance.ObjCheck.transform.position.x, Singleton<GameSceneController>.Instance.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(Singleton<GameSceneController>.Instance.EndMoveCamera);
                                    Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
                                    CloseDialogBuy();
                                    Singleton<UiControl>.Instance.CloseShop();
                                    Singleton<GameManager>.Instance.experience += 10f;
                                    Singleton<UiControl>.Instance.isCheckBuyItem = true;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Decors>().Onclicked;
                                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
                                    Singleton<GameSceneController>.Instance.ShowWhenMoveObj();
                                    if (Singleton<UiControl>.Instance.isCheckUI)
                                    {
                                        Singleton<UiControl>.Instance.isCheckUI = true;
                                    }
                                    break;
                                }


                            }
                        }
                        break;



                }
            }
            // Building purchases use Town.checkMove and Town.OnClicked. Farms and large farms cost
            // silver, while nests, breeding dens and evocation temples cost gold. Here the name
            // test and the inactive test are nested ifs rather than one condition, which gives the
            // same result.
            if (typeShow == "building")
            {
                switch (i)
                {
                    case 0:
                        if (game.coinSilver >= Singleton<Information>.Instance.price_Farm)
                        {
                            print("ok2");
                            for (int a = 0; a < game.listBuildings.transform.childCount; a++)
                            {
                                // The Farm prefix test leaves large farms out. For a name starting
                                // LargeFarm, Substring(0, 4) gives Larg, so only plain farms
                                // match. Each building name scanned before the match must be at
                                // least four characters long, or Substring throws.
                                if (game.listBuildings.transform.GetChild(a).gameObject.name.Substring(0, 4) == "Farm")
                                {
                                    print("ok3");
                                    if (game.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy == false)
                                    {
                                        print("ok4");
                                        game.listBuildings.transform.GetChild(a).gameObject.SetActive(true);
                                        game.coinSilver -= Singleton<Information>.Instance.price_Farm;
                                        Singleton<GameSceneController>.Instance.ObjCheck = game.listBuildings.transform.GetChild(a).gameObject;
                                        // Buildings carry a Town component; checkMove on it is set
                                        // for every building purchase.
                                        Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().checkMove = true;
                                        Singleton<GameSceneController>.Instance.camControll.transform.DOMove(new Vector3(Singleton<GameSceneController>.Instance.ObjCheck.transform.position.x, Singleton<GameSceneController>.Instance.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(Singleton<GameSceneController>.Instance.EndMoveCamera);
                                        Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
                                        CloseDialogBuy();
                                        Singleton<GameManager>.Instance.experience += 10f;
                                        Singleton<UiControl>.Instance.CloseShop();
                                        Singleton<UiControl>.Instance.isCheckBuyItem = true;
                                        // Buildings take their highlighted sprite from
                                        // Town.OnClicked before the half-alpha tint is applied.
                                        Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().OnClicked;
                                        Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
                                        Singleton<GameSceneController>.Instance.ShowWhenMoveObj();
                                        if (Singleton<UiControl>.Instance.isCheckUI)
                                        {
                                            Singleton<UiControl>.Instance.isCheckUI = true;
                                        }
                                        break;
                                    }
                                }
                            }

                        }
                        break;
                    case 1:
                        if (game.coinSilver >= Singleton<Information>.Instance.price_LargeFarm)
                        {
                            print("ok2");
                            for (int a = 0; a < game.listBuildings.transform.childCount; a++)
                            {
                                // Large farms are found with Contains("LargeFarm"), so any
                                // inactive building with that text anywhere in its name qualifies.
                                if (game.listBuildings.transform.GetChild(a).gameObject.name.Contains("LargeFarm"))
                                {
                                    print("ok3");
                                    if (game.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy == false)
                                    {
                                        print("ok4");
                                        game.listBuildings.transform.GetChild(a).gameObject.SetActive(true);
                                        game.coinSilver -= Singleton<Information>.Instance.price_LargeFarm;
                                        Singleton<GameSceneController>.Instance.ObjCheck = game.listBuildings.transform.GetChild(a).gameObject;
                                        Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().checkMove = true;
                                        Singleton<GameSceneController>.Instance.camControll.transform.DOMove(new Vector3(Singleton<GameSceneController>.Instance.ObjCheck.transform.position.x, Singleton<GameSceneController>.Instance.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(Singleton<GameSceneController>.Instance.EndMoveCamera);
                                        Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
                                        CloseDialogBuy();
                                        Singleton<GameManager>.Instance.experience += 10f;
                                        Singleton<UiControl>.Instance.CloseShop();
                                        Singleton<UiControl>.Instance.isCheckBuyItem = true;
                                        Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().OnClicked;
                                        Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
                                        Singleton<GameSceneController>.Instance.ShowWhenMoveObj();
                                        if (Singleton<UiControl>.Instance.isCheckUI)
                                        {
                                            Singleton<UiControl>.Instance.isCheckUI = true;
                                        }
                                        break;
                                    }
                                }
                            }

                        }


                        break;
                    case 2:
                        // Nests are paid in gold. Once active and idle, a nest bought here passes
                        // the free-nest test used by dragon egg purchases.
                        if (game.coinGold >= Singleton<Information>.Instance.price_Nest)
                        {
                            for (int a = 0; a < game.listBuildings.transform.childCount; a++)
                            {
                                // Any building whose name contains Nest qualifies, the same
                                // keyword the egg code searches for.
                                if (game.listBuildings.transform.GetChild(a).gameObject.name.Contains("Nest"))
                                {
                                    if (game.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy == false)
                                    {
                                        game.listBuildings.transform.GetChild(a).gameObject.SetActive(true);
                                        game.coinGold -= Singleton<Information>.Instance.price_Nest;
                                        Singleton<GameSceneController>.Instance.ObjCheck = game.listBuildings.transform.GetChild(a).gameObject;
                                        Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().checkMove = true;
                                        Singleton<GameSceneController>.Instance.camControll.transform.DOMove(new Vector3(Singleton<GameSceneController>.Instance.ObjCheck.transform.position.x, Singleton<GameSceneController>.Instance.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(Singleton<GameSceneController>.Instance.EndMoveCamera);
                                        Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
                                        CloseDialogBuy();
                                        Singleton<GameManager>.Instance.experience += 10f;
                                        Singleton<UiControl>.Instance.CloseShop();
                                        Singleton<UiControl>.Instance.isCheckBuyItem = true;
                                        Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().OnClicked;
                                        Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
                                        Singleton<GameSceneController>.Instance.ShowWhenMoveObj();
                                        if (Singleton<UiControl>.Instance.isCheckUI)
                                        {
                                            Singleton<UiControl>.Instance.isCheckUI = true;
                                        }
                                        break;
                                    }
                                }
                            }

                        }


                        break;
                    case 3:
                        if (game.coinGold >= Singleton<Information>.Instance.price_BreedingDen)
                        {
                            for (int a = 0; a < game.listBuildings.transform.childCount; a++)
                            {
                                // Breeding dens are found by containing Breeding and are paid in
                                // gold.
                                if (game.listBuildings.transform.GetChild(a).gameObject.name.Contains("Breeding"))
                                {
                                    if (game.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy == false)
                                    {
                                        game.listBuildings.transform.GetChild(a).gameObject.SetActive(true);
                                        game.coinGold -= Singleton<Information>.Instance.price_BreedingDen;
                                        Singleton<GameSceneController>.Instance.ObjCheck = game.listBuildings.transform.GetChild(a).gameObject;
                                        Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().checkMove = true;
                                        Singleton<GameSceneController>.Instance.camControll.transform.DOMove(new Vector3(Singleton<GameSceneController>.Instance.ObjCheck.transform.position.x, Singleton<GameSceneController>.Instance.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(Singleton<GameSceneController>.Instance.EndMoveCamera);
                                        Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
                                        CloseDialogBuy();
                                        Singleton<GameManager>.Instance.experience += 10f;
                                        Singleton<UiControl>.Instance.CloseShop();
                                        Singleton<UiControl>.Instance.isCheckBuyItem = true;
                                        Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().OnClicked;
                                        Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
                                        Singleton<GameSceneController>.Instance.ShowWhenMoveObj();
                                        if (Singleton<UiControl>.Instance.isCheckUI)
                                        {
                                            Singleton<UiControl>.Instance.isCheckUI = true;
                                        }
                                        break;
                                    }
                                }
                            }

                        }


                        break;
                    case 4:
                        if (game.coinGold >= Singleton<Information>.Instance.price_EvocationTemple)
                        {
                            for (int a = 0; a < game.listBuildings.transform.childCount; a++)
                            {
                                // Evocation temples are found by containing Evocation and are paid
                                // in gold.
                                if (game.listBuildings.transform.GetChild(a).gameObject.name.Contains("Evocation"))
                                {
                                    if (game.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy == false)
                                    {
                                        game.listBuildings.transform.GetChild(a).gameObject.SetActive(true);
                                        game.coinGold -= Singleton<Information>.Instance.price_EvocationTemple;
                                        Singleton<GameSceneController>.Instance.ObjCheck = game.listBuildings.transform.GetChild(a).gameObject;
                                        Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().checkMove = true;
                                        Singleton<GameSceneController>.Instance.camControll.transform.DOMove(new Vector3(Singleton<GameSceneController>.Instance.ObjCheck.transform.position.x, Singleton<GameSceneController>.Instance.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(Singleton<GameSceneController>.Instance.EndMoveCamera);
                                        Singleton<GameSceneController>.Instance.ObjCheck.AddComponent<Move>();
                                        CloseDialogBuy();
                                        Singleton<GameManager>.Instance.experience += 10f;
                                        Singleton<UiControl>.Instance.CloseShop();
                                        Singleton<UiControl>.Instance.isCheckBuyItem = true;
                                        Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().OnClicked;
                                        Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
                                        Singleton<GameSceneController>.Instance.ShowWhenMoveObj();
                                        if (Singleton<UiControl>.Instance.isCheckUI)
                                        {
                                            Singleton<UiControl>.Instance.isCheckUI = true;
                                        }
                                        break;
                                    }
                                }
                            }


                        }


                        break;

                }
            }

        }
    }
    /// <summary>
    /// Puts an egg of the given type into the first active nest that is not producing, as the
    /// caller's search does. The chosen nest is left in ObjCheck.
    /// </summary>
    public void checktypeEggs(int type, int timeMakeDragon)
    {

        // The test is name contains Nest, active, and isCheckMakeFood false, the same as in the
        // dragon branch of OnclickBuyItem. The method shows the nest's egg child with the egg
        // sprite, closes the popup and shop, stores the hatch time, and switches the nest to its
        // highlighted sprite. It then marks the nest producing under nameFood Dragon, pans the
        // camera to it, and starts the timer when the timer panel is not already showing.
        for (int a = 0; a < game.listBuildings.transform.childCount; a++)
        {
            if (game.listBuildings.transform.GetChild(a).gameObject.name.Contains("Nest") && game.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy && game.listBuildings.transform.GetChild(a).gameObject.GetComponent<Town>().isCheckMakeFood == false)
            {
                // Child 1 of a nest is the egg display and must carry a SpriteRenderer.
                game.listBuildings.transform.GetChild(a).gameObject.transform.GetChild(1).gameObject.SetActive(true);

                // type chooses the egg sprite. Dragon rows 0 to 9 pass their own index, so
                // listSprEggs needs at least ten entries for every row to work.
                game.listBuildings.transform.GetChild(a).gameObject.transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().sprite = game.listSprEggs[type];
                CloseDialogBuy();
                Singleton<UiControl>.Instance.CloseShop();
                Singleton<GameSceneController>.Instance.ObjCheck = game.listBuildings.transform.GetChild(a).gameObject;
                // timeRemaining takes the caller's value as it is, for example 150 for dragon row
                // 3. It is set before StartMakeDragon may run below.
                Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().timeRemaining = timeMakeDragon;
                Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().OnClicked;
                Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().nameFood = "Dragon";
                // With isCheckMakeFood true, this nest fails the free-nest test, so the next egg
                // purchase goes to another nest or finds none.
                Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().isCheckMakeFood = true;
                // Same camera move as the other purchases: the nest's x and y, z fixed at -10, 0.5
                // seconds linear, then EndMoveCamera.
                Singleton<GameSceneController>.Instance.camControll.transform.DOMove(new Vector3(Singleton<GameSceneController>.Instance.ObjCheck.transform.position.x, Singleton<GameSceneController>.Instance.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(Singleton<GameSceneController>.Instance.EndMoveCamera);
                // checkShowUI receives the first four characters of the nest's name, so a name
                // that begins with Nest passes Nest. The name must be at least four characters
                // long.
                Singleton<GameSceneController>.Instance.checkShowUI(Singleton<GameSceneController>.Instance.ObjCheck.name.Substring(0, 4));
                // The timer panel, StartMakeDragon, checkTimeRunning and SwitchObjectGround are
                // handled only when pn_Time is not already showing. If it is showing, this call
                // still places the egg and sets timeRemaining but skips those four steps.
                if (!Singleton<UiControl>.Instance.pn_Time.activeInHierarchy)
                {
                    Singleton<UiControl>.Instance.pn_Time.SetActive(true);
                    // The label sits at child 0 of child 0 inside the timer panel and is set to
                    // Dragon.
                    Singleton<UiControl>.Instance.pn_Time.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Dragon";
                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().StartMakeDragon();
                    Singleton<GameSceneController>.Instance.ObjCheck.GetComponent<Town>().checkTimeRunning = true;
                    // SwitchObjectGround receives the nest's full name, not the four-character
                    // prefix used above.
                    Singleton<UiControl>.Instance.SwitchObjectGround(Singleton<GameSceneController>.Instance.ObjCheck.name);
                }

                // Leaves the scan after the first free nest, so one call places exactly one egg.
                break;
            }


        }
    }
    /// <summary>
    /// Activates the first inactive habitat whose name starts with the prefix chosen by
    /// checktypeHabitats: 0 RedRock, 1 GreenGrove, 2 Yellow. No coins are charged and no camera
    /// move or placement mode starts. If every match is already active, nothing happens.
    /// </summary>
    public void CheckHaibitats()
    {
        switch (checktypeHabitats)
        {
            case 0:
                for (int a = 0; a < game.listHabitats.transform.childCount; a++)
                {
                    // The inactive test comes first in the && so Substring only runs on inactive
                    // children. Each of those names must be at least as long as the prefix, seven
                    // characters here, or Substring throws.
                    if (game.listHabitats.transform.GetChild(a).gameObject.activeInHierarchy == false && game.listHabitats.transform.GetChild(a).gameObject.name.Substring(0, 7) == "RedRock")
                    {
                        game.listHabitats.transform.GetChild(a).gameObject.SetActive(true);
                        break;
                    }

                }
                break;
            case 1:
                for (int a = 0; a < game.listHabitats.transform.childCount; a++)
                {
                    // GreenGrove needs the first ten characters, so inactive habitat names shorter
                    // than ten characters throw here.
                    if (game.listHabitats.transform.GetChild(a).gameObject.activeInHierarchy == false && game.listHabitats.transform.GetChild(a).gameObject.name.Substring(0, 10) == "GreenGrove")
                    {
                        game.listHabitats.transform.GetChild(a).gameObject.SetActive(true);
                        break;
                    }

                }
                break;
            case 2:
                for (int a = 0; a < game.listHabitats.transform.childCount; a++)
                {
                    if (game.listHabitats.transform.GetChild(a).gameObject.activeInHierarchy == false && game.listHabitats.transform.GetChild(a).gameObject.name.Substring(0, 6) == "Yellow")
                    {
                        game.listHabitats.transform.GetChild(a).gameObject.SetActive(true);
                        break;
                    }

                }
                break;
        }
    }

    /// <summary>
    /// Activates the first inactive building whose name starts with the prefix chosen by
    /// checkTypeBuildings: 0 Farm, 1 Large, 2 Nest, 3 Breeding, 4 Evoc. No coins are charged,
    /// nothing is moved, and nothing happens when every match is already active.
    /// </summary>
    public void CheckBuildings()
    {
        switch (checkTypeBuildings)
        {
            case 0:
                for (int a = 0; a < game.listBuildings.transform.childCount; a++)
                {
                    // As in the buy path, the Farm prefix leaves names that start with Large out
                    // of case 0.
                    if (game.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy == false && game.listBuildings.transform.GetChild(a).gameObject.name.Substring(0, 4) == "Farm")
                    {
                        game.listBuildings.transform.GetChild(a).gameObject.SetActive(true);
                        break;
                    }

                }
                break;
            case 1:
                for (int a = 0; a < game.listBuildings.transform.childCount; a++)
                {
                    // Case 1 takes any inactive building whose name starts with Large.
                    if (game.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy == false && game.listBuildings.transform.GetChild(a).gameObject.name.Substring(0, 5) == "Large")
                    {
                        game.listBuildings.transform.GetChild(a).gameObject.SetActive(true);
                        break;
                    }

                }
                break;
            case 2:
                for (int a = 0; a < game.listBuildings.transform.childCount; a++)
                {
                    if (game.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy == false && game.listBuildings.transform.GetChild(a).gameObject.name.Substring(0, 4) == "Nest")
                    {
                        game.listBuildings.transform.GetChild(a).gameObject.SetActive(true);
                        break;
                    }

                }
                break;
            case 3:
                for (int a = 0; a < game.listBuildings.transform.childCount; a++)
                {
                    // Breeding takes eight characters, so inactive building names shorter than
                    // eight characters throw here.
                    if (game.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy == false && game.listBuildings.transform.GetChild(a).gameObject.name.Substring(0, 8) == "Breeding")
                    {
                        game.listBuildings.transform.GetChild(a).gameObject.SetActive(true);
                        break;
                    }

                }
                break;
            case 4:
                for (int a = 0; a < game.listBuildings.transform.childCount; a++)
                {
                    // Four characters, Evoc, are enough to pick evocation temples.
                    if (game.listBuildings.transform.GetChild(a).gameObject.activeInHierarchy == false && game.listBuildings.transform.GetChild(a).gameObject.name.Substring(0, 4) == "Evoc")
                    {
                        game.listBuildings.transform.GetChild(a).gameObject.SetActive(true);
                        break;
                    }

                }
                break;
        }
    }
    /// <summary>
    /// Activates the first inactive decoration whose name starts with the prefix chosen by
    /// checkTypeDecors: 0 Stone, 1 Diamond, 2 Fire, 3 Forest, 4 Magic, 5 Water, 6 Flower, 7 Lagre.
    /// No charge, camera move or placement step takes place, and nothing happens when every match
    /// is already active.
    /// </summary>
    public void CheckDecors()
    {
        switch (checkTypeDecors)
        {
            case 0:
                for (int a = 0; a < game.listDecors.transform.childCount; a++)
                {
                    if (game.listDecors.transform.GetChild(a).gameObject.activeInHierarchy == false && game.listDecors.transform.GetChild(a).gameObject.name.Substring(0, 5) == "Stone")
                    {
                        game.listDecors.transform.GetChild(a).gameObject.SetActive(true);
                        break;
                    }

                }
                break;
            case 1:
                for (int a = 0; a < game.listDecors.transform.childCount; a++)
                {
                    if (game.listDecors.transform.GetChild(a).gameObject.activeInHierarchy == false && game.listDecors.transform.GetChild(a).gameObject.name.Substring(0, 7) == "Diamond")
                    {
                        game.listDecors.transform.GetChild(a).gameObject.SetActive(true);
                        break;
                    }


                }
                break;
            case 2:
                for (int a = 0; a < game.listDecors.transform.childCount; a++)
                {
                    // The Fire prefix accepts any inactive decoration whose name begins with Fire,
                    // a wider test than the FireBanner keyword in the buy path.
                    if (game.listDecors.transform.GetChild(a).gameObject.activeInHierarchy == false && game.listDecors.transform.GetChild(a).gameObject.name.Substring(0, 4) == "Fire")
                    {
                        game.listDecors.transform.GetChild(a).gameObject.SetActive(true);
                        break;
                    }

                }
                break;
            case 3:
                for (int a = 0; a < game.listDecors.transform.childCount; a++)
                {
                    if (game.listDecors.transform.GetChild(a).gameObject.activeInHierarchy == false && game.listDecors.transform.GetChild(a).gameObject.name.Substring(0, 6) == "Forest")
                    {
                        game.listDecors.transform.GetChild(a).gameObject.SetActive(true);
                        break;
                    }

                }
                break;
            case 4:
                for (int a = 0; a < game.listDecors.transform.childCount; a++)
                {
                    if (game.listDecors.transform.GetChild(a).gameObject.activeInHierarchy == false && game.listDecors.transform.GetChild(a).gameObject.name.Substring(0, 5) == "Magic")
                    {
                        game.listDecors.transform.GetChild(a).gameObject.SetActive(true);
                        break;
                    }

                }
                break;
            case 5:
                for (int a = 0; a < game.listDecors.transform.childCount; a++)
                {
                    if (game.listDecors.transform.GetChild(a).gameObject.activeInHierarchy == false && game.listDecors.transform.GetChild(a).gameObject.name.Substring(0, 5) == "Water")
                    {
                        game.listDecors.transform.GetChild(a).gameObject.SetActive(true);
                        break;
                    }

                }
                break;
            case 6:
                for (int a = 0; a < game.listDecors.transform.childCount; a++)
                {
                    // Using Flower as a prefix keeps large flower beds, whose names begin with
                    // Lagre, out of case 6.
                    if (game.listDecors.transform.GetChild(a).gameObject.activeInHierarchy == false && game.listDecors.transform.GetChild(a).gameObject.name.Substring(0, 6) == "Flower")
                    {
                        game.listDecors.transform.GetChild(a).gameObject.SetActive(true);
                        break;
                    }

                }
                break;
            case 7:
                for (int a = 0; a < game.listDecors.transform.childCount; a++)
                {
                    // Large flower beds are found by the five-character prefix Lagre.
                    if (game.listDecors.transform.GetChild(a).gameObject.activeInHierarchy == false && game.listDecors.transform.GetChild(a).gameObject.name.Substring(0, 5) == "Lagre")
                    {
                        game.listDecors.transform.GetChild(a).gameObject.SetActive(true);
                        break;
                    }

                }
                break;

        }
    }
    public void ActiveBuyHaibtat(int index)
    {
        switch (index)
        {
            case 0:

                break;
            case 1:

                break;
        }
    }
}
