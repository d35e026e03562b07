/*
 * A habitat building. Tapping it selects it the same way Decors does, but with a four-character
 * name prefix, and also refreshes the UI text. While one or two of its three dragons are active,
 * Update adds one coin to coinperS for each whole second. Above 80 it shows the child-1 indicator,
 * and DialogComplete pays out coinperS and resets it.
 */
using UnityEngine;
using System;
using DG.Tweening;
using UnityEngine.EventSystems;

public class Habitats : Singleton<Habitats> {
    public bool isState;
    public DateTime timeStart;
    public int timeEnd;
    public int totalTime;
    public int timeActive;
    public int moneyHabitats;
    public int typeEggs;
    public bool isActiveDragon;
    public int typeDragons;
    public int lvdragons;
    public int coinperS;
    public int lvDr1;
    public int lvdr2;
    public int lvdr3;
    public GameObject dr1;
    public GameObject dr2;
    public GameObject dr3;
    float heldTime = 0f;

    public Sprite nonClick;
    public Sprite Onclicked;
    GameManager game;
    public bool checkCanMove;
    GameSceneController gameScenes;
    UiControl ui;
    bool isDrActive;

    // Use this for initialization
    void Start()
    {
        game = GameManager.Instance;
        // Takes the controller from the object named GameManager rather than from a singleton
        // instance.
        gameScenes = GameObject.Find("GameManager").GetComponent<GameSceneController>();
        ui = UiControl.Instance;

        // Dragon levels are set back to 1 every time Start runs.
        lvDr1 = 1;
        lvdr2 = 1;
        lvdr3 = 1;
    }
    void OnMouseUp()
    {
        if (!EventSystem.current.IsPointerOverGameObject(0))
        {
            if (!checkCanMove)
            {
                if (gameObject.activeInHierarchy && !ui.isCheckUI)
                {
                    gameScenes.ChangeSpriteDefault();
                    gameScenes.ObjCheck = gameObject;
                    string include = gameScenes.ObjCheck.name.Substring(0, 4);
                    gameScenes.checkShowUI(include);
                    gameObject.GetComponent<SpriteRenderer>().sprite = Onclicked;
                    gameScenes.camControll.transform.DOMove(new Vector3(gameScenes.ObjCheck.transform.position.x, gameScenes.ObjCheck.transform.position.y, -10f), 0.5f).SetEase(Ease.Linear).OnComplete(gameScenes.EndMoveCamera);
                    UiControl.Instance.setText();
                }
            }
            

        }
    }



    void Update()
    {
        CheckDragonActive();
        if (gameObject.activeInHierarchy)
        {
            // heldTime keeps growing even when no dragon is active, so the idle seconds are paid
            // all at once when one becomes active. Example: 3.4 s builds up, then 3 coins are
            // added and 0.4 is kept.
            heldTime += Time.deltaTime;
            if (heldTime > 1f && isDrActive)
            {
                coinperS += (int)heldTime;
                heldTime -= (int)heldTime;
            }

            if (coinperS > 80)
            {
                gameObject.transform.GetChild(1).gameObject.SetActive(true);
            }
        }
    }
    void CheckDragonActive()
    {
        // One or two active dragons set the flag; none or all three clear it.
        isDrActive = false;
        if(dr1.activeInHierarchy || dr2.activeInHierarchy || dr3.activeInHierarchy)
        {
            isDrActive = true;
        }
        if(dr1.activeInHierarchy && dr2.activeInHierarchy && dr3.activeInHierarchy)
        {
            isDrActive = false;
        }
    }
}
