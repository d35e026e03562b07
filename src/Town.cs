/*
 * Runs a building's two production timers and its selection behaviour. StartMakeFood and
 * StartMakeDragon each start a coroutine that lowers the shared timeRemaining once a second, keeps
 * child 0 shown while it runs, and writes strminute and strsecond. Update copies those strings
 * into the UiControl timer panel while isShow is set. When food finishes the coroutine shows child
 * 1, and when a dragon finishes it shows child 2; in both cases it clears isCheckMakeFood and
 * isShow and closes the panel. A click outside the UI selects the building, swaps its sprite,
 * moves the camera to it and, while isCheckMakeFood is set, opens the timer panel.
 */
using DG.Tweening;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Town : Singleton<Town>
{
    #region Public Const
    public bool isState;
    public DateTime timeStart;
    public int timeEnd;
    public int totaltime;
    public int timeActive;
    private bool checkComplete = false;
    public string nameHabitats;
    public Sprite[] listSprEggs;
    public Sprite nonClick, OnClicked;
    private GameSceneController gameScene;
    public int coinperS;
    public bool checkMove;

    #endregion

    #region Private Const
    private Image img;
    public Text timeEnd1;
    private int timeTotal;
    public int indexDragon;
    private float heldTime = 0;
    public int timeRemaining;
    public bool checkTimeRunning;
    public string strminute;
    public string strsecond;
    public string nameFood;
    public string nameDragon;
    public bool isShow = false;
    /// <summary>
    /// OnMouseUp reads this to open the timer panel; both coroutines clear it on completion and
    /// Save stores it for each building.
    /// </summary>
    public bool isCheckMakeFood;
    #endregion

    // Use this for initialization
    void Start()
    {
        gameScene = GameSceneController.Instance;
    }

    #region setvalue
    public void StartMakeFood()
    {
        // Both coroutines share timeRemaining and the display strings, so running them together
        // makes each second count twice.
        StartCoroutine(CountDownTimer());
    }

    public void StartMakeDragon()
    {
        StartCoroutine(CountDownTimerMakeDragon());
    }

    System.Collections.IEnumerator CountDownTimer()
    {
        while (timeRemaining > 0)
        {
            yield return new WaitForSeconds(1f);
            timeRemaining--;
            // Same split as elsewhere: 75 seconds gives minute 1 and second 15, written as "01:"
            // and "15".
            int _hour = timeRemaining / 3600;
            int _temp = timeRemaining - (3600 * _hour);
            // Activated after the first one-second wait, so the indicator appears a second after
            // the start; if timeRemaining starts at zero or below, it is never shown.
            transform.GetChild(0).gameObject.SetActive(true);
            int _minute = _temp / 60;
            int _second = _temp - (60 * _minute);

            string strhour;          

            if (_hour < 10)
            {
                strhour = "0" + _hour + ":";
            }
            else
            {
                strhour = string.Empty + _hour + ":";
            }

            if (_minute < 10)
            {
                strminute = "0" + _minute + ":";
            }
            else
            {
                strminute = string.Empty + _minute + ":";
            }

            if (_second < 10)
            {
                strsecond = "0" + _second;
            }
            else
            {
                strsecond = string.Empty + _second;
            }

            float _tempT = timeRemaining;
            float _timer = 1f - (_tempT / timeTotal);           
        }

        transform.GetChild(0).gameObject.SetActive(false);
        // Child 1 is the object whose active flag Save.SaveBuilding stores for Farm buildings.
        transform.GetChild(1).gameObject.SetActive(true);
        isCheckMakeFood = false;
        isShow = false;
        if (UiControl.Instance.pn_Time.activeInHierarchy == true)
        {
            UiControl.Instance.pn_Time.SetActive(false);
        }
    }


    System.Collections.IEnumerator CountDownTimerMakeDragon()
    {
        while (timeRemaining > 0)
        {
            yield return new WaitForSeconds(1f);
            timeRemaining--;
            int _hour = timeRemaining / 3600;
            transform.GetChild(0).gameObject.SetActive(true);
            int _temp = timeRemaining - (3600 * _hour);
            int _minute = _temp / 60;
            int _second = _temp - (60 * _minute);
            string strhour;

            if (_hour < 10)
            {
                strhour = "0" + _hour + ":";
            }
            else
            {
                strhour = string.Empty + _hour + ":";
            }

            if (_minute < 10)
            {
                strminute = "0" + _minute + ":";
            }
            else
            {
                strminute = string.Empty + _minute + ":";
            }

            if (_second < 10)
            {
                strsecond = "0" + _second;
            }
            else
            {
                strsecond = string.Empty + _second;
            }

            float _tempT = timeRemaining;
            float _timer = 1f - (_tempT / timeTotal);        
        }
        isCheckMakeFood = false;
        isShow = false;
        transform.GetChild(0).gameObject.SetActive(false);
        // Child 2 is the object whose active flag Save.SaveBuilding stores for Nest buildings.
        transform.GetChild(2).gameObject.SetActive(true);
        if (UiControl.Instance.pn_Time.activeInHierarchy == true)
        {
            UiControl.Instance.pn_Time.SetActive(false);
        }
    }
    #endregion

    private void Update()
    {
        if (isShow == true )
        {
            if (UiControl.Instance.pn_Time.activeInHierarchy == true)
            {
                UiControl.Instance.pn_Time.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "" +
                    strminute +
                    "" + strsecond;
            }
        }
    }

    #region OnMouseUp   
    private void OnMouseUp()
    {
        if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(0))
        {
            // Any click outside the UI resets sprites first, even when the selection below is
            // refused.
            gameScene.ChangeSpriteDefault();
            if (checkMove == false && gameObject.activeInHierarchy == true && UiControl.Instance.isCheckUI == false)
            {
                gameScene.ChangeSpriteDefault();
                gameScene.ObjCheck = gameObject;
                // The first four characters of the name choose the UI to show, so every building
                // name needs at least four characters or Substring throws.
                string s = gameScene.ObjCheck.name.Substring(0, 4);
                gameScene.checkShowUI(s);
                gameObject.GetComponent<SpriteRenderer>().sprite = OnClicked;

                // The camera tweens linearly for 0.5 seconds to the building's x and y at z -10,
                // then calls EndMoveCamera when it arrives.
                gameScene.camControll.transform.DOMove(new Vector3(gameScene.ObjCheck.transform.position.x, gameScene.ObjCheck.transform.position.y, -10), 0.5f).SetEase(Ease.Linear).OnComplete(gameScene.EndMoveCamera);
            }

            // The timer panel opens only for this building when it is the selection.
            if (GameSceneController.Instance.ObjCheck == gameObject && isCheckMakeFood == true)
            {
                // Runs independently of the selection block, so an already selected building
                // reopens the panel even when checkMove blocks reselection; the title shows
                // nameFood.
                UiControl.Instance.SwitchObjectGround(GameSceneController.Instance.ObjCheck.name);
                UiControl.Instance.pn_Time.SetActive(true);
                UiControl.Instance.pn_Time.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "" + GameSceneController.Instance.ObjCheck.GetComponent<Town>().nameFood;
                GameSceneController.Instance.LoadUIFinish();
            }
        }
    }
    #endregion

    #region Delay
    IEnumerator CloseEff()
    {
        // After 1.5 seconds, hides the floating text and every active child of the object named
        // "Main Camera"; Find returns null if no object has that name.
        yield return new WaitForSeconds(1.5f);
        GameObject mainCamera = GameObject.Find("Main Camera");
        UiControl.Instance.txt_Add.SetActive(false);

        if (UiControl.Instance.txt_Add.activeInHierarchy==true)
        {
            UiControl.Instance.txt_Add.SetActive(false);
        }

        for (int i = 0; i < mainCamera.transform.childCount; i++)
        {
            if (mainCamera.transform.GetChild(i).gameObject.activeInHierarchy == true)
            {
                mainCamera.transform.GetChild(i).gameObject.SetActive(false);
            }
        }

        //disable gameObject
        gameScene.ObjCheck.transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        // The renderer is enabled before the child is deactivated, so it is already visible the
        // next time that child is activated.
        gameScene.ObjCheck.transform.GetChild(1).gameObject.SetActive(false);

    }
    #endregion
}
