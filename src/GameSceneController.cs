/*
 * Runs the scene's selection UI. Update turns a tap release or a mouse press into CastRay, which
 * deselects ObjCheck when the 2D ray hits nothing. checkShowUI and the other helpers toggle
 * entries of listBtnUI. ShowDragon is keyed by the selected Town's indexDragon: it turns on the
 * first free dragon slot of a matching habitat and, while the dialog panel is open, selects that
 * habitat, tweens the camera there, adds 10 experience and shows a label that CloseEff hides 1.5
 * seconds later; it opens the shop when the last matching habitat is already filled.
 * UiControl.isCheckUI and isOpenShop block ray casts, and EndMoveCamera clears isCheckUI after a
 * tween.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using System;
using UnityEngine.UI;

/// <summary>
/// Scene controller reached through Singleton&lt;GameSceneController&gt;.Instance. ShowDragon reads
/// and writes ObjCheck and camControll and calls checkShowUI through Instance rather than this, so
/// both refer to the same object only when the scene holds a single instance.
/// </summary>
public class GameSceneController : Singleton<GameSceneController>
{
    /// <summary>
    /// Context buttons addressed purely by index: 0 and 1 form the default set, 9 the move set, 13
    /// the tree-removal set and 6 the finished-ground set, while 2, 3, 4, 5, 8, 12 and 14 to 16
    /// make up the per-building sets chosen in checkShowUI. The habitat keys write listBtnUI[16]
    /// directly, so the array needs at least 17 entries. Reordering it in the Inspector changes
    /// which button every method shows.
    /// </summary>
    public GameObject[] listBtnUI;
    public bool ObjectDefault;
    public GameObject[] listObjActive;
    /// <summary>
    /// Main Camera object found by name in Start; ShowDragon tweens its position onto a selected
    /// habitat's x and y, keeping z at -10.
    /// </summary>
    public GameObject camControll;
    /// <summary>
    /// Title text for the current selection; checkShowUI writes a display name into it and
    /// LoadDefaultUIActive empties it.
    /// </summary>
    public Text txt_Name;
    /// <summary>
    /// Anchor objects named vitri3 to vitri8, located once in Start. Their RectTransform positions
    /// are copied onto buttons: vt4 for farm layouts, vt5 for habitat layouts, vt6 and vt7 for
    /// dragon buttons, and vt3 for buildings in LoadUIFinish.
    /// </summary>
    GameObject vt4, vt5, vt3, vt6, vt7, vt8;
    /// <summary>
    /// Currently selected scene object, or null when nothing is selected. CastRay,
    /// ChangeSpriteDefault and LoadUIFinish read the names of its parent and grandparent, so a
    /// selection must sit at least two levels deep. ShowDragon expects it to carry a Town component
    /// and may replace it with the habitat that receives a dragon.
    /// </summary>
    public GameObject ObjCheck;
    public bool checkMove;
    public string checkName;
    public LayerMask layermask;
    public int layer;
    /// <summary>
    /// Whether the current touch began away from UI. validateInput sets it only on the frame a
    /// touch begins, and Update reads it when the touch ends, so one value covers the whole touch.
    /// It starts true, and the mouse path in Update does not read it.
    /// </summary>
    bool validInput = true;
    List<GameObject> lstObjSelected = new List<GameObject>();
    List<GameObject> lstObjTrangTri = new List<GameObject>();
    public int indexDragon;
    static Dictionary<string, int> bb;
    // Start is called before the first frame update
    void Start()
    {
        ObjectDefault = true;
        // Puts the button bar into its default state (only buttons 0 and 1 shown, empty title).
        // listBtnUI and txt_Name must already be assigned when the first frame starts, because
        // this dereferences both.
        LoadDefaultUIActive();
        // GameObject.Find matches by name and returns only active objects, so the camera and the
        // vitri anchors must be active when the scene starts. A missing one leaves its field null,
        // and the methods that use it expect it to be set.
        camControll = GameObject.Find("Main Camera");
        vt4 = GameObject.Find("vitri4");
        vt5 = GameObject.Find("vitri5");
        vt3 = GameObject.Find("vitri3");
        vt6 = GameObject.Find("vitri6");
        vt7 = GameObject.Find("vitri7");
        vt8 = GameObject.Find("vitri8");
    }

    /// <summary>
    /// Places a dragon of the selected Town's kind into a habitat. Each case scans listHabitats
    /// twice: first it counts active children whose name contains the habitat word, then it walks
    /// them in order until it finds one whose dragon slot child is inactive. That slot is switched
    /// on and, if the dialog panel is open, the habitat becomes the selection, the camera moves
    /// there and 10 experience is granted. When the walk reaches the last active matching habitat
    /// and finds its slot filled, the shop opens instead and the Town stays selected. If no active
    /// child matches, nothing happens.
    /// </summary>
    public void ShowDragon(int typeDragon)
    {
        // count holds the number of active matching habitats. count1 counts the active matching
        // habitats visited by the second pass, so count1 == count marks the last of them. Only one
        // case runs per call, and each case reads only its own counts.
        int count = 0, count1 = 0;
        // The argument is overwritten here, so the value a caller passes has no effect. The case
        // comes from the Town component on ObjCheck, which must be non-null and carry a Town for
        // this line to succeed.
        typeDragon = GameSceneController.Instance.ObjCheck.GetComponent<Town>().indexDragon;
        // Each case pairs a habitat name word with a slot child index: 0 RedRock/5, 1 Green/5, 2
        // Yellow/4, 3 RedRock/4, 4 Green/4, 5 Yellow/5, 6 Green/6, 7 Yellow/7, 8 Yellow/6, 9
        // RedRock/6. Any other index matches no case, so the call changes nothing. Apart from this
        // pairing, the case bodies differ only in statement order and in how cases 8 and 9 count.
        switch (typeDragon)
        {
            // Dragon 0 goes into child 5 of a RedRock habitat. Example: three active RedRock
            // habitats, the first with child 5 already on and the second free. count is 3. The
            // walk sets count1 to 1 at the first habitat and continues. At the second it sets
            // count1 to 2, turns child 5 on and, with the dialog open, selects that habitat and
            // stops.
            case 0:
                // Hien thi Dragon o day
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    // First pass: counts active children of listHabitats whose name contains
                    // RedRock. Inactive ones are skipped here and in the second pass, so both
                    // passes agree on the total.
                    var obj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (obj.activeInHierarchy && obj.name.Contains("RedRock"))
                    {
                        ++count;
                    }
                }

                // Second pass, in hierarchy order. The first matching habitat with a free slot
                // wins, so the child order inside listHabitats decides where a dragon lands.
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var activeObj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (activeObj.name.Contains("RedRock"))
                    {
                        print(GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.name);

                        if (activeObj.activeInHierarchy)
                        {
                            // Slot state is read with activeSelf, so a slot switched on under an
                            // inactive parent still counts as filled. Every active RedRock habitat
                            // needs a child 5, or GetChild throws at that habitat.
                            if (!activeObj.transform.GetChild(5).gameObject.activeSelf)
                            {
                                // count1 also counts the habitat being filled. Example: with a
                                // single active RedRock habitat whose slot is free, count1 becomes
                                // 1 here and the shop branch is never reached on this call.
                                count1++;
                                activeObj.transform.GetChild(5).gameObject.SetActive(true);

                                // The follow-up steps run only while pn_Dialog is active. They
                                // close the dialog, child 1 first and then the panel, before
                                // moving the selection.
                                if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                {
                                    UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);

                                    // From here on ObjCheck is the habitat, not the Town the call
                                    // started from. The camera tween, checkShowUI and the sprite
                                    // swap below all read this new selection.
                                    GameSceneController.Instance.ObjCheck = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;

                                    // xu li camera
                                   GameSceneController.Instance.camControll.transform.DOMove(new Vector3(GameSceneController.Instance.ObjCheck.transform.position.x, GameSceneController.Instance.ObjCheck.transform.position.y, -10f),0.5f).SetEase(Ease.InSine).OnComplete(GameSceneController.Instance.EndMoveCamera);
                                    // checkShowUI receives the first four characters of the
                                    // habitat name; for example, a name starting with RedRock
                                    // gives RedR and the Red Rock button set. For habitat keys it
                                    // also reads slots 4 to 6 of ObjCheck, so the slot switched on
                                    // above already counts. A name shorter than four characters
                                    // makes Substring throw.
                                    GameSceneController.Instance.checkShowUI(GameSceneController.Instance.ObjCheck.name.Substring(0, 4));

                                    // Swaps in the habitat's highlighted sprite, which requires a
                                    // Habitats component on the habitat. ChangeSpriteDefault puts
                                    // the nonClick sprite back when the habitat is deselected.
                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Habitats>().Onclicked;

                                     // Switches on child 1 of the camera. CloseEff later switches
                                     // it off, along with every other active camera child.
                                     GameObject objCamera = GameObject.Find("Main Camera");
                                     objCamera.transform.GetChild(1).gameObject.SetActive(true);

                                    // plus experience
                                    GameManager.Instance.experience += 10;
                                    // Shows the floating +10 label. Its first child's text is
                                    // emptied so that only the number shows.
                                    UiControl.Instance.txt_Add.SetActive(true);
                                    UiControl.Instance.txt_Add.GetComponent<Text>().text = "+" + 10;
                                    UiControl.Instance.txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty;

                                    // CloseEff hides the label and the camera children after 1.5
                                    // seconds. As a coroutine of this component, it stops if this
                                    // object is disabled before then.
                                    StartCoroutine(CloseEff());
                                    // Leaves the for loop only, which ends the walk; the switch's
                                    // own break follows it.
                                    break;
                                }
                            }
                            else
                            {
                                // da hien thi Dragon roi 
                                count1++;
                                // The habitat is already filled. While count1 < count, more active
                                // matching habitats remain, so the walk continues. Example with
                                // count 2 and both slots filled: the first habitat gives count1 1
                                // and the walk continues; the second gives 2, which is not below
                                // 2, so the shop branch runs.
                                if (count1 < count)
                                {
                                    continue;
                                }
                                else
                                {
                                    // Reached at the last active matching habitat when its slot is
                                    // filled. The shop opens, and ObjCheck, still the Town read at
                                    // the top, gets children 1 and 2 switched on and its clicked
                                    // sprite.
                                    UiControl.Instance.OpenShop();
                                      
                                    // SetActive(true) on a child that is already active changes
                                    // nothing. These tests only decide whether the call is made,
                                    // and activeInHierarchy also reads false while the Town itself
                                    // is inactive.
                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.SetActive(true);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.SetActive(true);
                                    }


                                    // Needs the Town component on ObjCheck; the Habitats sprite
                                    // used in the other branch does not apply to the Town.
                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Town>().OnClicked;                                   

                                    // Hides dialog child 2 and then the whole panel, leaving the
                                    // shop as the visible UI.
                                    UiControl.Instance.pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);


                                    if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                    {
                                        UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                        UiControl.Instance.pn_Dialog.SetActive(false);
                                    }
                                }

                            }

                        }

                    }
                }
                break;
            // Dragon 1: Green habitats, slot child 5. It uses the same two-pass walk as case 0.
            case 1:
                count = 0; count1 = 0; count = 0;
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var obj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    // The name test is a plain substring match, so any habitat whose name contains
                    // Green is counted, wherever the word appears in the name.
                    if (obj.activeInHierarchy && obj.name.Contains("Green"))
                    {
                        ++count;
                    }
                }

                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var activeObj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (activeObj.name.Contains("Green"))
                    {
                        if (activeObj.activeInHierarchy)
                        {
                            if (!activeObj.transform.GetChild(5).gameObject.activeSelf)
                            {
                                // As in case 0, a newly filled habitat advances count1, so later
                                // passes compare against a total that already includes it.
                                count1++;
                                activeObj.transform.GetChild(5).gameObject.SetActive(true);

                                if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                {
                                    UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);
                                    GameSceneController.Instance.ObjCheck = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;

                                    // xu li camera
                                    GameSceneController.Instance.camControll.transform.DOMove(new Vector3(GameSceneController.Instance.ObjCheck.transform.position.x, GameSceneController.Instance.ObjCheck.transform.position.y, -10f), 0.5f).SetEase(Ease.InSine).OnComplete(GameSceneController.Instance.EndMoveCamera);
                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Habitats>().Onclicked;

                                    GameSceneController.Instance.checkShowUI(GameSceneController.Instance.ObjCheck.name.Substring(0, 4));

                                    GameObject objCamera = GameObject.Find("Main Camera");
                                    objCamera.transform.GetChild(1).gameObject.SetActive(true);

                                    // plus experience
                                    GameManager.Instance.experience += 10;
                                    UiControl.Instance.txt_Add.SetActive(true);
                                    UiControl.Instance.txt_Add.GetComponent<Text>().text = "+" + 10;
                                    UiControl.Instance.txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty;

                                    StartCoroutine(CloseEff());
                                    break;
                                }
                            }
                            else
                            {
                                // da hien thi Dragon roi 
                                count1++;
                                // Example: count 1 and the only active Green habitat already has
                                // child 5 on. count1 becomes 1, which is not below 1, so the shop
                                // opens at once.
                                if (count1 < count)
                                {
                                    continue;
                                }
                                else
                                {
                                    UiControl.Instance.OpenShop();
                                    if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                    {
                                        UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                        UiControl.Instance.pn_Dialog.SetActive(false);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.SetActive(true);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.SetActive(true);
                                    }


                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Town>().OnClicked;



                                    UiControl.Instance.pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);
                                }

                            }

                        }

                    }
                }
                break;
            // Dragon 2: Yellow habitats, slot child 4.
            case 2:
                count = 0; count1 = 0; count = 0;
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var obj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (obj.activeInHierarchy && obj.name.Contains("Yellow"))
                    {
                        ++count;
                    }
                }

                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var activeObj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (activeObj.name.Contains("Yellow"))
                    {
                        if (activeObj.activeInHierarchy)
                        {
                            // Yellow habitats use a different slot per dragon: child 4 for index
                            // 2, child 5 for 5, child 6 for 8 and child 7 for 7. Filling one slot
                            // leaves the others untouched.
                            if (!activeObj.transform.GetChild(4).gameObject.activeSelf)
                            {
                                count1++;
                                activeObj.transform.GetChild(4).gameObject.SetActive(true);

                                if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                {
                                    UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);


                                    GameSceneController.Instance.ObjCheck = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;

                                    // xu li camera
                                    GameSceneController.Instance.camControll.transform.DOMove(new Vector3(GameSceneController.Instance.ObjCheck.transform.position.x, GameSceneController.Instance.ObjCheck.transform.position.y, -10f), 0.5f).SetEase(Ease.InSine).OnComplete(GameSceneController.Instance.EndMoveCamera);
                                    GameSceneController.Instance.checkShowUI(GameSceneController.Instance.ObjCheck.name.Substring(0, 4));

                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Habitats>().Onclicked;

                                    GameObject objCamera = GameObject.Find("Main Camera");
                                    objCamera.transform.GetChild(1).gameObject.SetActive(true);

                                    // plus experience
                                    GameManager.Instance.experience += 10;
                                    UiControl.Instance.txt_Add.SetActive(true);
                                    UiControl.Instance.txt_Add.GetComponent<Text>().text = "+" + 10;
                                    UiControl.Instance.txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty;

                                    StartCoroutine(CloseEff());
                                    break;
                                }
                            }
                            else
                            {
                                // da hien thi Dragon roi 
                                count1++;
                                // Example for Yellow with count 3 and all three slots filled:
                                // count1 goes 1 and 2, continuing each time, and reaches 3 at the
                                // third habitat, where the shop opens.
                                if (count1 < count)
                                {
                                    continue;
                                }
                                else
                                {

                                    UiControl.Instance.OpenShop();
                                    if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                    {
                                        UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                        UiControl.Instance.pn_Dialog.SetActive(false);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.SetActive(true);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.SetActive(true);
                                    }


                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Town>().OnClicked;

                                    UiControl.Instance.pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);
                                }

                            }

                        }

                    }
                }
                break;
            // Dragon 3: RedRock habitats, slot child 4.
            case 3:
                count = 0; count1 = 0; count = 0;
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var obj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (obj.activeInHierarchy && obj.name.Contains("RedRock"))
                    {
                        ++count;
                    }
                }

                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var activeObj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (activeObj.name.Contains("RedRock"))
                    {
                        if (activeObj.activeInHierarchy)
                        {
                            // Child 4 is separate from the child 5 used by case 0 and the child 6
                            // used by case 9, so one RedRock habitat can hold one dragon of each
                            // of those kinds.
                            if (!activeObj.transform.GetChild(4).gameObject.activeSelf)
                            {
                                count1++;
                                activeObj.transform.GetChild(4).gameObject.SetActive(true);

                                if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                {
                                    UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);
                                    GameSceneController.Instance.ObjCheck = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;

                                    // xu li camera
                                    GameSceneController.Instance.camControll.transform.DOMove(new Vector3(GameSceneController.Instance.ObjCheck.transform.position.x, GameSceneController.Instance.ObjCheck.transform.position.y, -10f), 0.5f).SetEase(Ease.InSine).OnComplete(GameSceneController.Instance.EndMoveCamera);
                                    GameSceneController.Instance.checkShowUI(GameSceneController.Instance.ObjCheck.name.Substring(0, 4));

                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Habitats>().Onclicked;

                                    GameObject objCamera = GameObject.Find("Main Camera");
                                    objCamera.transform.GetChild(1).gameObject.SetActive(true);

                                    // plus experience
                                    GameManager.Instance.experience += 10;
                                    UiControl.Instance.txt_Add.SetActive(true);
                                    UiControl.Instance.txt_Add.GetComponent<Text>().text = "+" + 10;
                                    UiControl.Instance.txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty;

                                    StartCoroutine(CloseEff());
                                    break;
                                }
                            }
                            else
                            {
                                // da hien thi Dragon roi 
                                count1++;
                                if (count1 < count)
                                {
                                    continue;
                                }
                                else
                                {
                                    UiControl.Instance.OpenShop();
                                    if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                    {
                                        UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                        UiControl.Instance.pn_Dialog.SetActive(false);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.SetActive(true);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.SetActive(true);
                                    }


                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Town>().OnClicked;

                                    UiControl.Instance.pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);
                                }

                            }

                        }

                    }
                }
                break;
            // Dragon 4: Green habitats, slot child 4.
            case 4:
                count = 0; count1 = 0; count = 0;
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var obj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (obj.activeInHierarchy && obj.name.Contains("Green"))
                    {
                        ++count;
                    }
                }

                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var activeObj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (activeObj.name.Contains("Green"))
                    {
                        if (activeObj.activeInHierarchy)
                        {
                            if (!activeObj.transform.GetChild(4).gameObject.activeSelf)
                            {
                                count1++;
                                activeObj.transform.GetChild(4).gameObject.SetActive(true);

                                if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                {
                                    UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);
                                    GameSceneController.Instance.ObjCheck = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;

                                    // xu li camera
                                    GameSceneController.Instance.camControll.transform.DOMove(new Vector3(GameSceneController.Instance.ObjCheck.transform.position.x, GameSceneController.Instance.ObjCheck.transform.position.y, -10f), 0.5f).SetEase(Ease.InSine).OnComplete(GameSceneController.Instance.EndMoveCamera);
                                    GameSceneController.Instance.checkShowUI(GameSceneController.Instance.ObjCheck.name.Substring(0, 4));

                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Habitats>().Onclicked;

                                    GameObject objCamera = GameObject.Find("Main Camera");
                                    objCamera.transform.GetChild(1).gameObject.SetActive(true);

                                    // plus experience
                                    GameManager.Instance.experience += 10;
                                    UiControl.Instance.txt_Add.SetActive(true);
                                    UiControl.Instance.txt_Add.GetComponent<Text>().text = "+" + 10;
                                    UiControl.Instance.txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty;

                                    StartCoroutine(CloseEff());
                                    break;
                                }
                            }
                            else
                            {
                                // da hien thi Dragon roi 
                                count1++;
                                if (count1 < count)
                                {
                                    continue;
                                }
                                else
                                {
                                    UiControl.Instance.OpenShop();
                                    if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                    {
                                        UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                        UiControl.Instance.pn_Dialog.SetActive(false);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.SetActive(true);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.SetActive(true);
                                    }


                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Town>().OnClicked;

                                    UiControl.Instance.pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);
                                }

                            }

                        }

                    }
                }
                break;
            // Dragon 5: Yellow habitats, slot child 5.
            case 5:
                count = 0; count1 = 0; count = 0;
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var obj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (obj.activeInHierarchy && obj.name.Contains("Yellow"))
                    {
                        ++count;
                    }
                }

                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var activeObj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (activeObj.name.Contains("Yellow"))
                    {
                        if (activeObj.activeInHierarchy)
                        {
                            if (!activeObj.transform.GetChild(5).gameObject.activeSelf)
                            {
                                count1++;
                                activeObj.transform.GetChild(5).gameObject.SetActive(true);

                                if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                {
                                    UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);


                                    GameSceneController.Instance.ObjCheck = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;

                                    // xu li camera
                                    GameSceneController.Instance.camControll.transform.DOMove(new Vector3(GameSceneController.Instance.ObjCheck.transform.position.x, GameSceneController.Instance.ObjCheck.transform.position.y, -10f), 0.5f).SetEase(Ease.InSine).OnComplete(GameSceneController.Instance.EndMoveCamera);
                                    GameSceneController.Instance.checkShowUI(GameSceneController.Instance.ObjCheck.name.Substring(0, 4));

                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Habitats>().Onclicked;

                                    GameObject objCamera = GameObject.Find("Main Camera");
                                    objCamera.transform.GetChild(1).gameObject.SetActive(true);

                                    // plus experience
                                    GameManager.Instance.experience += 10;
                                    UiControl.Instance.txt_Add.SetActive(true);
                                    UiControl.Instance.txt_Add.GetComponent<Text>().text = "+" + 10;
                                    UiControl.Instance.txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty;

                                    StartCoroutine(CloseEff());
                                    break;
                                }
                            }
                            else
                            {
                                // da hien thi Dragon roi 
                                count1++;
                                if (count1 < count)
                                {
                                    continue;
                                }
                                else
                                {

                                    UiControl.Instance.OpenShop();
                                    if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                    {
                                        UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                        UiControl.Instance.pn_Dialog.SetActive(false);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.SetActive(true);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.SetActive(true);
                                    }


                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Town>().OnClicked;

                                    UiControl.Instance.pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);
                                }

                            }

                        }

                    }
                }
                break;
            // Dragon 6: Green habitats, slot child 6.
            case 6:
                count = 0; count1 = 0; count = 0;
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var obj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (obj.activeInHierarchy && obj.name.Contains("Green"))
                    {
                        ++count;
                    }
                }

                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var activeObj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (activeObj.name.Contains("Green"))
                    {
                        if (activeObj.activeInHierarchy)
                        {
                            // GetChild(6) requires at least seven children on every active Green
                            // habitat the walk reaches.
                            if (!activeObj.transform.GetChild(6).gameObject.activeSelf)
                            {
                                count1++;
                                activeObj.transform.GetChild(6).gameObject.SetActive(true);

                                if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                {
                                    UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);
                                    GameSceneController.Instance.ObjCheck = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;

                                    // xu li camera
                                    GameSceneController.Instance.camControll.transform.DOMove(new Vector3(GameSceneController.Instance.ObjCheck.transform.position.x, GameSceneController.Instance.ObjCheck.transform.position.y, -10f), 0.5f).SetEase(Ease.InSine).OnComplete(GameSceneController.Instance.EndMoveCamera);
                                    GameSceneController.Instance.checkShowUI(GameSceneController.Instance.ObjCheck.name.Substring(0, 4));

                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Habitats>().Onclicked;

                                    GameObject objCamera = GameObject.Find("Main Camera");
                                    objCamera.transform.GetChild(1).gameObject.SetActive(true);

                                    // plus experience
                                    GameManager.Instance.experience += 10;
                                    UiControl.Instance.txt_Add.SetActive(true);
                                    UiControl.Instance.txt_Add.GetComponent<Text>().text = "+" + 10;
                                    UiControl.Instance.txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty;

                                    StartCoroutine(CloseEff());
                                    break;
                                }
                            }
                            else
                            {
                                // da hien thi Dragon roi 
                                count1++;
                                if (count1 < count)
                                {
                                    continue;
                                }
                                else
                                {

                                    UiControl.Instance.OpenShop();
                                    if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                    {
                                        UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                        UiControl.Instance.pn_Dialog.SetActive(false);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.SetActive(true);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.SetActive(true);
                                    }


                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Town>().OnClicked;

                                    UiControl.Instance.pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);
                                }

                            }

                        }

                    }
                }
                break;
            // Dragon 7: Yellow habitats, slot child 7, the highest slot index used in this method.
            case 7:
                count = 0; count1 = 0; count = 0;
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var obj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (obj.activeInHierarchy && obj.name.Contains("Yellow"))
                    {
                        ++count;
                    }
                }

                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var activeObj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (activeObj.name.Contains("Yellow"))
                    {
                        if (activeObj.activeInHierarchy)
                        {
                            // GetChild(7) requires at least eight children on every active Yellow
                            // habitat the walk reaches; otherwise it throws at that habitat.
                            if (!activeObj.transform.GetChild(7).gameObject.activeSelf)
                            {
                                count1++;
                                activeObj.transform.GetChild(7).gameObject.SetActive(true);

                                if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                {
                                    UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);


                                    GameSceneController.Instance.ObjCheck = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;

                                    // xu li camera
                                    GameSceneController.Instance.camControll.transform.DOMove(new Vector3(GameSceneController.Instance.ObjCheck.transform.position.x, GameSceneController.Instance.ObjCheck.transform.position.y, -10f), 0.5f).SetEase(Ease.InSine).OnComplete(GameSceneController.Instance.EndMoveCamera);
                                    GameSceneController.Instance.checkShowUI(GameSceneController.Instance.ObjCheck.name.Substring(0, 4));

                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Habitats>().Onclicked;

                                    GameObject objCamera = GameObject.Find("Main Camera");
                                    objCamera.transform.GetChild(1).gameObject.SetActive(true);

                                    // plus experience
                                    GameManager.Instance.experience += 10;
                                    UiControl.Instance.txt_Add.SetActive(true);
                                    UiControl.Instance.txt_Add.GetComponent<Text>().text = "+" + 10;
                                    UiControl.Instance.txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty;

                                    StartCoroutine(CloseEff());
                                    break;
                                }
                            }
                            else
                            {
                                // da hien thi Dragon roi 
                                count1++;
                                if (count1 < count)
                                {
                                    continue;
                                }
                                else
                                {
                                    UiControl.Instance.OpenShop();
                                    if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                    {
                                        UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                        UiControl.Instance.pn_Dialog.SetActive(false);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.SetActive(true);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.SetActive(true);
                                    }


                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Town>().OnClicked;

                                    UiControl.Instance.pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);
                                }

                            }

                        }

                    }
                }
                break;
            // Dragon 8: Yellow habitats, slot child 6.
            case 8:
                count = 0; count1 = 0; count = 0;
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var obj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (obj.activeInHierarchy && obj.name.Contains("Yellow"))
                    {
                        ++count;
                    }
                }

                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var activeObj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (activeObj.name.Contains("Yellow"))
                    {
                        if (activeObj.activeInHierarchy)
                        {
                            // In this case count1 is raised only for habitats whose slot is
                            // already on; filling a free slot does not change it.
                            if (!activeObj.transform.GetChild(6).gameObject.activeSelf)
                            {
                                activeObj.transform.GetChild(6).gameObject.SetActive(true);

                                if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                {
                                    UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);

                                    GameSceneController.Instance.ObjCheck = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;

                                    // xu li camera
                                    GameSceneController.Instance.camControll.transform.DOMove(new Vector3(GameSceneController.Instance.ObjCheck.transform.position.x, GameSceneController.Instance.ObjCheck.transform.position.y, -10f), 0.5f).SetEase(Ease.InSine).OnComplete(GameSceneController.Instance.EndMoveCamera);
                                    GameSceneController.Instance.checkShowUI(GameSceneController.Instance.ObjCheck.name.Substring(0, 4));

                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Habitats>().Onclicked;

                                    GameObject objCamera = GameObject.Find("Main Camera");
                                    objCamera.transform.GetChild(1).gameObject.SetActive(true);

                                    // plus experience
                                    GameManager.Instance.experience += 10;
                                    UiControl.Instance.txt_Add.SetActive(true);
                                    UiControl.Instance.txt_Add.GetComponent<Text>().text = "+" + 10;
                                    UiControl.Instance.txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty;

                                    StartCoroutine(CloseEff());
                                    break;
                                }
                            }
                            else
                            {
                                // da hien thi Dragon roi 
                                count1++;
                                if (count1 < count)
                                {
                                    continue;
                                }
                                else
                                {
                                    UiControl.Instance.OpenShop();
                                    if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                    {
                                        UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                        UiControl.Instance.pn_Dialog.SetActive(false);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.SetActive(true);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.SetActive(true);
                                    }


                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Town>().OnClicked;

                                    UiControl.Instance.pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);
                                }

                            }

                        }

                    }
                }
                break;
            // Dragon 9: RedRock habitats, slot child 6. As in case 8, count1 grows only at
            // habitats whose slot is already filled.
            case 9:
                count = 0; count1 = 0; count = 0;
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var obj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (obj.activeInHierarchy && obj.name.Contains("RedRock"))
                    {
                        ++count;
                    }
                }

                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    var activeObj = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;
                    if (activeObj.name.Contains("RedRock"))
                    {
                        if (activeObj.activeInHierarchy)
                        {
                            if (!activeObj.transform.GetChild(6).gameObject.activeSelf)
                            {
                                activeObj.transform.GetChild(6).gameObject.SetActive(true);

                                if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                {
                                    UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);
                                    GameSceneController.Instance.ObjCheck = GameManager.Instance.listHabitats.transform.GetChild(i).gameObject;

                                    // xu li camera
                                    GameSceneController.Instance.camControll.transform.DOMove(new Vector3(GameSceneController.Instance.ObjCheck.transform.position.x, GameSceneController.Instance.ObjCheck.transform.position.y, -10f), 0.5f).SetEase(Ease.InSine).OnComplete(GameSceneController.Instance.EndMoveCamera);
                                    GameSceneController.Instance.checkShowUI(GameSceneController.Instance.ObjCheck.name.Substring(0, 4));

                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Habitats>().Onclicked;

                                    GameObject objCamera = GameObject.Find("Main Camera");
                                    objCamera.transform.GetChild(1).gameObject.SetActive(true);

                                    // plus experience
                                    GameManager.Instance.experience += 10;
                                    UiControl.Instance.txt_Add.SetActive(true);
                                    UiControl.Instance.txt_Add.GetComponent<Text>().text = "+" + 10;
                                    UiControl.Instance.txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty;

                                    StartCoroutine(CloseEff());
                                    break;
                                }
                            }
                            else
                            {
                                // da hien thi Dragon roi 
                                count1++;
                                if (count1 < count)
                                {
                                    continue;
                                }
                                else
                                {
                                    UiControl.Instance.OpenShop();
                                    if (UiControl.Instance.pn_Dialog.activeInHierarchy)
                                    {
                                        UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(false);
                                        UiControl.Instance.pn_Dialog.SetActive(false);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.SetActive(true);
                                    }

                                    if (!GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.activeInHierarchy)
                                    {
                                        GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.SetActive(true);
                                    }


                                    GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Town>().OnClicked;

                                    UiControl.Instance.pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
                                    UiControl.Instance.pn_Dialog.SetActive(false);
                                }

                            }

                        }

                    }
                }
                break;
        }
    }

    /// <summary>
    /// Waits 1.5 seconds, then hides the +10 label and every active child of Main Camera, not only
    /// the child 1 that ShowDragon switched on. Two ShowDragon calls within 1.5 seconds start two
    /// of these coroutines, and the first to finish hides the label shown by the second.
    /// </summary>
    IEnumerator CloseEff()
    {
        yield return new WaitForSeconds(1.5f);
        UiControl.Instance.txt_Add.SetActive(false);
        if (UiControl.Instance.txt_Add.activeInHierarchy)
        {
            UiControl.Instance.txt_Add.SetActive(false);
        }
        // Looks the camera up again by name instead of using camControll. GameObject.Find skips
        // inactive objects, so the camera must still be active when the wait ends.
        GameObject objCamera = GameObject.Find("Main Camera");

        for (int i = 0; i < objCamera.transform.childCount; ++i)
        {
            if (objCamera.transform.GetChild(i).gameObject.activeInHierarchy)
            {
                objCamera.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Opens the dialog panel on child 1 and sets the dragon picture at child 1/child 5 to
    /// sprDragons[indexDragon] of the selected Town. For indices 2 to 9, it also hides child 2 of
    /// the first active habitat whose name contains Nest and whose child 2 is active; indices 0 and
    /// 1 leave nests untouched. An index outside 0 to 9 opens the dialog without changing the
    /// picture.
    /// </summary>
    public void ShowDialogDragonOK()
    {
        // Activates the panel, then sets each page explicitly, so whichever page was open last
        // does not show through.
        UiControl.Instance.pn_Dialog.SetActive(true);

        UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.SetActive(true);
        UiControl.Instance.pn_Dialog.transform.GetChild(0).gameObject.SetActive(false);
        UiControl.Instance.pn_Dialog.transform.GetChild(2).gameObject.SetActive(false);
        UiControl.Instance.pn_Dialog.transform.GetChild(3).gameObject.SetActive(false);
        // Reads indexDragon from the Town component on ObjCheck, so the current selection must
        // carry a Town here.
        switch (GameSceneController.Instance.ObjCheck.GetComponent<Town>().indexDragon)
        {
            case 0:
                // Entry d of sprDragons is used for dragon d, so the array needs at least ten
                // entries for the cases up to 9.
                UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.transform.GetChild(5).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[0];
                break;
            case 1:
                UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.transform.GetChild(5).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[1];
                break;
            case 2:
                UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.transform.GetChild(5).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[2];
                // Scans listHabitats in order and stops at the first match, so at most one nest is
                // changed per call. If none qualifies, the loop ends with no change.
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    // Requires the name to contain Nest, the nest to be active and its child 2 to
                    // be active. Because && stops at the first false test, GetChild(2) is called
                    // only on active Nest objects.
                    if(GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.name.Contains("Nest") && 
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.activeInHierarchy &&
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.activeInHierarchy)
                    {
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.SetActive(false);
                        break;
                    }
                }
                break;
            case 3:
                UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.transform.GetChild(5).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[3];
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    if (GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.name.Contains("Nest") &&
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.activeInHierarchy &&
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.activeInHierarchy)
                    {
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.SetActive(false);
                        break;
                    }
                }
                break;
            case 4:
                UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.transform.GetChild(5).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[4];
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    if (GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.name.Contains("Nest") &&
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.activeInHierarchy &&
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.activeInHierarchy)
                    {
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.SetActive(false);
                        break;
                    }
                }
                break;
            case 5:
                UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.transform.GetChild(5).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[5];
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    if (GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.name.Contains("Nest") &&
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.activeInHierarchy &&
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.activeInHierarchy)
                    {
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.SetActive(false);
                        break;
                    }
                }
                break;
            case 6:
                UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.transform.GetChild(5).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[6];
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    if (GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.name.Contains("Nest") &&
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.activeInHierarchy &&
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.activeInHierarchy)
                    {
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.SetActive(false);
                        break;
                    }
                }
                break;
            case 7:
                UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.transform.GetChild(5).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[7];
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    if (GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.name.Contains("Nest") &&
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.activeInHierarchy &&
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.activeInHierarchy)
                    {
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.SetActive(false);
                        break;
                    }
                }
                break;
            case 8:
                UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.transform.GetChild(5).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[8];
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    if (GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.name.Contains("Nest") &&
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.activeInHierarchy &&
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.activeInHierarchy)
                    {
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.SetActive(false);
                        break;
                    }
                }
                break;
            case 9:
                UiControl.Instance.pn_Dialog.transform.GetChild(1).gameObject.transform.GetChild(5).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[9];
                for (int i = 0; i < GameManager.Instance.listHabitats.transform.childCount; ++i)
                {
                    if (GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.name.Contains("Nest") &&
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.activeInHierarchy &&
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.activeInHierarchy)
                    {
                        GameManager.Instance.listHabitats.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.SetActive(false);
                        break;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Each frame, this refreshes the food count while dialog page 3 is open and records whether
    /// the current touch began on UI. It then casts a ray on a touch release or a mouse press,
    /// unless a UI flag blocks it.
    /// </summary>
    private void Update()
    {
        // While dialog child 3 is showing, isCheckUI is held true every frame, which keeps both
        // the touch path and the mouse path from reaching CastRay.
        if (UiControl.Instance.pn_Dialog.activeInHierarchy && UiControl.Instance.pn_Dialog.transform.GetChild(3).gameObject.activeInHierarchy)
        {

            // The text at child 3/child 11/child 0 mirrors countFood; for example, 25 becomes
            // "25".
            UiControl.Instance.pn_Dialog.transform.GetChild(3).gameObject.transform.GetChild(11).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + GameManager.Instance.countFood;
            UiControl.Instance.isCheckUI = true;
        }

        // check Input
        validateInput();

        // Only the first touch is examined; any additional fingers are ignored.
        if (Input.touchCount > 0)
        {
            

            // Acting on release lets the validInput value from the same touch's Began frame
            // decide. A touch that began over UI stays blocked even if it ends elsewhere.
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                // check UI
                if (validInput && !UiControl.Instance.isCheckUI && !UiControl.Instance.isOpenShop)
                    CastRay();
            }
        }

        // Mouse clicks with no touch act on button down, not release; the mouse pointer's own UI
        // check stands in for the touch-began one.
        if (Input.GetMouseButtonDown(0))
        {
            // IsPointerOverGameObject without an id tests the mouse pointer. An EventSystem must
            // exist in the scene, because EventSystem.current is dereferenced directly.
            if(Input.touchCount == 0 && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() && !UiControl.Instance.isCheckUI && !UiControl.Instance.isOpenShop)
            {
                CastRay();
            }
        }
    }

    /// <summary>
    /// Updates validInput only on the frame the first touch begins: false when it starts over a UI
    /// element the EventSystem knows, true otherwise. Other phases keep the previous value, so the
    /// flag always describes the most recent touch start.
    /// </summary>
    void validateInput()
    {
        if(Input.touchCount > 0)
        {
            if(Input.GetTouch(0).phase == TouchPhase.Began)
            {
                // Passing the finger id makes the UI test apply to that touch rather than to the
                // mouse pointer.
                if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
                {
                    validInput = false;
                }
                else
                {
                    validInput = true;
                }
            }
        }
    }

    /// <summary>
    /// Deselects when a click or tap hits nothing. It builds a ray from Input.mousePosition through
    /// Camera.main and casts it in 2D. A hit leaves everything unchanged, and so does a miss when
    /// nothing is selected.
    /// </summary>
    void CastRay()
    {
        var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // RaycastHit2D converts to false when no collider was hit; the cast distance is unbounded.
        var hit = Physics2D.Raycast(ray.origin, ray.direction, Mathf.Infinity);
        if (!hit && ObjCheck != null)
        {
            // Both branches restore the sprite, reset the buttons, clear ObjCheck and hide
            // pn_Time; they differ only in order. The grandparent lookup requires ObjCheck to sit
            // at least two levels deep.
            if(ObjCheck.transform.parent.gameObject.transform.parent.gameObject.name != "Ground")
            {               
                // ChangeSpriteDefault reads ObjCheck, so it must run before ObjCheck is set to
                // null.
                ChangeSpriteDefault();
                LoadDefaultUIActive();
                ObjCheck = null;
                if (UiControl.Instance.pn_Time.activeInHierarchy)
                {
                    UiControl.Instance.pn_Time.SetActive(false);
                }
            }
            else
            {
                if (UiControl.Instance.pn_Time.activeInHierarchy)
                {
                    UiControl.Instance.pn_Time.SetActive(false);
                }
                print("ok");
                ChangeSpriteDefault();
                LoadDefaultUIActive();
                ObjCheck = null;
            }

        }
    }

    /// <summary>
    /// DOTween completion callback for the camera move in ShowDragon. It re-enables ray casts by
    /// clearing isCheckUI, unless isCheckBuyItem is set, in which case the block stays in place.
    /// </summary>
    public void EndMoveCamera()
    {
        if (!UiControl.Instance.isCheckBuyItem)
        {
            UiControl.Instance.isCheckUI = false;
            
        }
    }

    /// <summary>
    /// Sets the title and the visible buttons for a selection keyed by a short name prefix. The
    /// farm, nest and habitat keys have four characters, while the banner and flower keys have six,
    /// so a four-character prefix such as the one ShowDragon passes never reaches them. An unknown
    /// key leaves both the title and the buttons unchanged.
    /// </summary>
    public void checkShowUI(string nameObj)
    {
        switch (nameObj)
        {
            case "Farm":
                txt_Name.text = "Farm";
                // Shows buttons 2, 3, 4 and 8 and hides every other one. Button 2 is moved to vt4
                // once per shown index, always to the same spot.
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    if (i == 3 || i == 4 || i == 2 || i == 8)
                    {
                        listBtnUI[i].SetActive(true);
                        // vt4 must carry a RectTransform, meaning it sits in a UI hierarchy, for
                        // its position to be read here.
                        listBtnUI[2].GetComponent<RectTransform>().position = vt4.GetComponent<RectTransform>().position;
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }
                }
                break;
            // The key Larg gives the same layout as Farm, titled Large Farm.
            case "Larg":
                txt_Name.text = "Large Farm";
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    if (i == 3 || i == 4 || i == 2 || i == 8)
                    {
                        listBtnUI[i].SetActive(true);
                        listBtnUI[2].GetComponent<RectTransform>().position = vt4.GetComponent<RectTransform>().position;
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }
                }
                break;
            // Nest shows only buttons 3, 4 and 5, with no repositioning.
            case "Nest":
                txt_Name.text = "Nest";
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    if (i == 3 || i == 4 || i == 5)
                    {
                        listBtnUI[i].SetActive(true);
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }
                }
                break;
            // Red Rock habitat: buttons 2, 3, 4, 5 and 12 are shown, with button 2 moved to vt5.
            // One button per filled dragon slot is then added on top.
            case "RedR":
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    // Buttons 14 to 16 are hidden by this loop first. The slot checks below run
                    // after it, so they decide the final state of those three buttons.
                    if (i == 3 || i == 4 || i == 5 || i == 2 || i == 12)
                    {
                        listBtnUI[i].SetActive(true);
                        listBtnUI[2].GetComponent<RectTransform>().position = vt5.GetComponent<RectTransform>().transform.position;
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }
                }
                // A filled child 5 shows button 14 at vt6 with sprDragons[0], child 4 shows button
                // 15 at vt7 with entry 3, and child 6 shows button 16 at vt6 with entry 8. Each
                // icon goes into child 2 of its button.
                if (GameSceneController.Instance.ObjCheck.transform.GetChild(5).gameObject.activeInHierarchy)
                {
                    listBtnUI[14].SetActive(true);
                    listBtnUI[14].GetComponent<RectTransform>().position = vt6.GetComponent<RectTransform>().transform.position;
                    listBtnUI[14].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[0];
                }
                if (GameSceneController.Instance.ObjCheck.transform.GetChild(4).gameObject.activeInHierarchy)
                {
                    listBtnUI[15].SetActive(true);
                    listBtnUI[15].GetComponent<RectTransform>().position = vt7.GetComponent<RectTransform>().transform.position;
                    listBtnUI[15].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[3];
                }
                if (GameSceneController.Instance.ObjCheck.transform.GetChild(6).gameObject.activeInHierarchy)
                {
                    listBtnUI[16].SetActive(true);
                    listBtnUI[16].GetComponent<RectTransform>().position = vt6.GetComponent<RectTransform>().transform.position;
                    listBtnUI[16].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[8];
                }
                txt_Name.text = "Red Rock";
                break;
            // Green Grove uses the same layout as Red Rock; slots 5, 4 and 6 show sprDragons
            // entries 1, 4 and 6.
            case "Gree":
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    if (i == 3 || i == 4 || i == 5 || i == 2 || i == 12)
                    {
                        listBtnUI[i].SetActive(true);
                        listBtnUI[2].GetComponent<RectTransform>().position = vt5.GetComponent<RectTransform>().transform.position;
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }
                }
                if (GameSceneController.Instance.ObjCheck.transform.GetChild(5).gameObject.activeInHierarchy)
                {
                    listBtnUI[14].SetActive(true);
                    listBtnUI[14].GetComponent<RectTransform>().position = vt6.GetComponent<RectTransform>().transform.position;
                    listBtnUI[14].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[1];
                }
                if (GameSceneController.Instance.ObjCheck.transform.GetChild(4).gameObject.activeInHierarchy)
                {
                    listBtnUI[15].SetActive(true);
                    listBtnUI[15].GetComponent<RectTransform>().position = vt7.GetComponent<RectTransform>().transform.position;
                    listBtnUI[15].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[4];
                }
                if (GameSceneController.Instance.ObjCheck.transform.GetChild(6).gameObject.activeInHierarchy)
                {
                    listBtnUI[16].SetActive(true);
                    listBtnUI[16].GetComponent<RectTransform>().position = vt6.GetComponent<RectTransform>().transform.position;
                    listBtnUI[16].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[6];
                }
                txt_Name.text = "Green Grove";
                break;
            // Yellow Plateau: slot 4 shows entry 2 on button 14, slot 5 shows entry 5 on button
            // 15, and slot 6 shows entry 9 on button 16.
            case "Yell":
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    if (i == 3 || i == 4 || i == 5 || i == 2 || i == 12)
                    {
                        listBtnUI[i].SetActive(true);
                        listBtnUI[2].GetComponent<RectTransform>().position = vt5.GetComponent<RectTransform>().transform.position;
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }

                    // Here the slot checks sit inside the loop and run on every pass. At i = 14
                    // the loop hides button 14, and the check in the same pass turns it back on;
                    // later passes repeat this. The end state therefore matches the other habitat
                    // cases.
                    if (GameSceneController.Instance.ObjCheck.transform.GetChild(4).gameObject.activeInHierarchy)
                    {
                        listBtnUI[14].SetActive(true);
                        listBtnUI[14].GetComponent<RectTransform>().position = vt6.GetComponent<RectTransform>().transform.position;
                        listBtnUI[14].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[2];
                    }
                    if (GameSceneController.Instance.ObjCheck.transform.GetChild(5).gameObject.activeInHierarchy)
                    {
                        listBtnUI[15].SetActive(true);
                        listBtnUI[15].GetComponent<RectTransform>().position = vt7.GetComponent<RectTransform>().transform.position;
                        listBtnUI[15].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[5];
                    }
                    if (GameSceneController.Instance.ObjCheck.transform.GetChild(6).gameObject.activeInHierarchy)
                    {
                        listBtnUI[16].SetActive(true);
                        listBtnUI[16].GetComponent<RectTransform>().position = vt6.GetComponent<RectTransform>().transform.position;
                        listBtnUI[16].transform.GetChild(2).gameObject.GetComponent<Image>().overrideSprite = GlobalInforHibitats.Instance.sprDragons[9];
                    }
                }

                

                txt_Name.text = "Yellow Plateau";
                break;
            // Breeding Den uses the habitat button layout without any dragon buttons.
            case "Bree":
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    if (i == 3 || i == 4 || i == 5 || i == 2 || i == 12)
                    {
                        listBtnUI[i].SetActive(true);
                        listBtnUI[2].GetComponent<RectTransform>().position = vt5.GetComponent<RectTransform>().transform.position;
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }
                }
                txt_Name.text = "Breeding Den";
                break;
            // Evocation Temple uses the same layout as Breeding Den.
            case "Evoc":
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    if (i == 3 || i == 4 || i == 5 || i == 2 || i == 12)
                    {
                        listBtnUI[i].SetActive(true);
                        listBtnUI[2].GetComponent<RectTransform>().position = vt5.GetComponent<RectTransform>().transform.position;
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }
                }
                txt_Name.text = "Evocation Temple";
                break;
            // The banner and flower-bed keys show only buttons 3 and 4 and differ only in their
            // title text.
            case "Diamon":
                txt_Name.text = "Diamond banner";
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    if (i == 3 || i == 4)
                    {
                        listBtnUI[i].SetActive(true);
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }
                }
                break;
            case "FireBa":
                txt_Name.text = "Fire banner";
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    if (i == 3 || i == 4)
                    {
                        listBtnUI[i].SetActive(true);
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }
                }
                break;
            case "WaterB":
                txt_Name.text = "Water banner";
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    if (i == 3 || i == 4)
                    {
                        listBtnUI[i].SetActive(true);
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }
                }
                break;
            case "MagicB":
                txt_Name.text = "Magic banner";
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    if (i == 3 || i == 4)
                    {
                        listBtnUI[i].SetActive(true);
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }
                }
                break;
            case "Forest":
                txt_Name.text = "Forest banner";
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    if (i == 3 || i == 4)
                    {
                        listBtnUI[i].SetActive(true);
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }
                }
                break;
            case "Flower":
                txt_Name.text = "Flower Bed";
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    if (i == 3 || i == 4)
                    {
                        listBtnUI[i].SetActive(true);
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }
                }
                break;
            case "LagreF":
                txt_Name.text = "Lagre Flower Bed";
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    if (i == 3 || i == 4)
                    {
                        listBtnUI[i].SetActive(true);
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Default bar: clears the title and leaves only buttons 0 and 1 active. Start calls it, and
    /// CastRay calls it whenever it deselects.
    /// </summary>
    public void LoadDefaultUIActive()
    {
        txt_Name.text = string.Empty;
        for (int i = 0; i < listBtnUI.Length; ++i)
        {
            if (i == 0 || i == 1)
            {
                listBtnUI[i].SetActive(true);
            }
            else
            {
                listBtnUI[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Move mode: only button 9 stays active, and the title is left as it was.
    /// </summary>
    public void ShowWhenMoveObj()
    {
        for (int i = 0; i < listBtnUI.Length; ++i)
        {
            if(i == 9)
            {
                listBtnUI[i].SetActive(true);
            }
            else
            {
                listBtnUI[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Restores the unselected look of ObjCheck, and does nothing when there is no selection.
    /// Habitats, Town and Decors each swap in their nonClick sprite; if an object carries more than
    /// one of these, the later check wins.
    /// </summary>
    public void ChangeSpriteDefault()
    {
        if (ObjCheck != null)
        {
            if (ObjCheck.GetComponent<Habitats>() != null)
            {
                ObjCheck.GetComponent<SpriteRenderer>().sprite = ObjCheck.GetComponent<Habitats>().nonClick;
            }

            if (ObjCheck.GetComponent<Town>() != null)
            {
                ObjCheck.GetComponent<SpriteRenderer>().sprite = ObjCheck.GetComponent<Town>().nonClick;
            }

            if (ObjCheck.GetComponent<Decors>() != null)
            {
                ObjCheck.GetComponent<SpriteRenderer>().sprite = ObjCheck.GetComponent<Decors>().nonClick;
            }

            // Ground objects are tinted instead of given a new sprite. Outside the Ground
            // hierarchy they return to opaque white. Under Ground, an object whose TimeRunning is
            // set is shown at alpha 0.5, otherwise it is opaque. The Vector4 converts implicitly
            // to a Color in r, g, b, a order.
            if (ObjCheck.GetComponent<ObjectGround>() != null)
            {
                if (ObjCheck.transform.parent.gameObject.transform.parent.gameObject.name != "Ground")
                {
                    print("ok3");
                    ObjCheck.gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Vector4(1f, 1f, 1f, 1f);
                }
                else
                {

                    if (ObjCheck.GetComponent<ObjectGround>().TimeRunning)
                    {
                        print("ok");
                        ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Vector4(1f, 1f, 1f, 0.5f);
                    }
                    else
                    {
                        print("ok 2");
                        ObjCheck.gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Vector4(1f, 1f, 1f, 1f);
                    }
                }

            }
        }

    }

    /// <summary>
    /// Tree-removal mode: only button 13 is active.
    /// </summary>
    public void LoadUIWhenDestroyTree()
    {
        for (int i = 0; i < listBtnUI.Length; ++i)
        {
            if (i == 13)
            {
                listBtnUI[i].SetActive(true);
            }
            else
            {
                listBtnUI[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Chooses a button layout for the selection after an action finishes. An object whose
    /// grandparent is named Ground gets only button 6. An object whose parent is named Buildings
    /// gets buttons 2, 3 and 4, with button 2 moved to vt3. The Buildings test runs second, so it
    /// decides when both match; when neither matches, the buttons stay as they were.
    /// </summary>
    public void LoadUIFinish()
    {
        if (ObjCheck != null)
        {
            // As in CastRay, the grandparent lookup requires ObjCheck to be nested at least two
            // levels deep.
            if (ObjCheck.transform.parent.gameObject.transform.parent.gameObject.name == "Ground")
            {
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    if (i == 6)
                    {
                        listBtnUI[i].SetActive(true);
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }
                }


            }

            if (ObjCheck.transform.parent.gameObject.name == "Buildings")
            {
                print("ok3");
                for (int i = 0; i < listBtnUI.Length; ++i)
                {
                    if (i == 3 || i == 4 || i == 2)
                    {
                        listBtnUI[i].SetActive(true);
                        listBtnUI[2].GetComponent<RectTransform>().position = vt3.GetComponent<RectTransform>().position;
                    }
                    else
                    {
                        listBtnUI[i].SetActive(false);
                    }
                }
            }

        }
    }
}
