/*
 * Runs a per-object countdown for a ground item and shows its remaining time in the shared timer
 * panel. StartRunTime launches a coroutine that lowers timeRemaining once a second and rebuilds
 * the strminute and strsecond strings. Update copies those strings into the panel while isShow is
 * set and the panel is open. A click outside the UI selects the object in GameSceneController when
 * nothing is selected, shows its soCoinTru value and, if TimeRunning is set, opens the timer
 * panel. When the countdown ends the object deactivates itself and the player gains experience.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ObjectGround : Singleton<ObjectGround>
{
    #region Public Const
    public int     soCoinTru;
    public int     timeRemaining;
    public bool    TimeRunning;
    #endregion

    #region Private Const
    private int   timeTotal;
    #endregion

    #region Public Get Component
    public Text timeEnd1;
    #endregion

    #region Private Get value
    private string strminute;
    private string strsecond;
    public bool isShow = false;
    #endregion

    #region Start
    void Start()
    {
    }
    #endregion

    #region Function Timer
    public void StartRunTime() {
        // Each call starts a separate coroutine, and every running copy decrements timeRemaining
        // once a second.
        StartCoroutine(CountDownTimer());
    }

    System.Collections.IEnumerator CountDownTimer() {
        while(timeRemaining > 0) {
            yield return new WaitForSeconds(1f);
            timeRemaining--;
            // Splits the seconds into hours, minutes and seconds: 3725 gives hour 1, remainder
            // 125, minute 2 and second 5, so strminute is "02:" and strsecond is "05".
            int _hour   = timeRemaining / 3600;
            int _temp   = timeRemaining - (3600 * _hour);
            int _minute = _temp / 60;
            int _second = _temp - (60 * _minute);

            string strhour;

            if (_hour < 10)
            {
                strhour = "0"+_hour+":";
            }else {
                strhour = string.Empty+_hour+":";
            }

            if (_minute < 10)
            {
                strminute =  "0"+_minute+":";
            } else
            {
                strminute = string.Empty + _minute+ ":";
            }

            if (_second < 10)
            {
                strsecond = "0" + _second;
            }
            else
            {
                strsecond = string.Empty + _second;
            }

            float _tempT    = timeRemaining;
            float _timer    = 1f - (_tempT / timeTotal);
        }

        // Reached when timeRemaining hits zero, or at once if it started at zero or below;
        // deactivating the object also stops any coroutines still running on it.
        gameObject.SetActive(false);
        GameManager.Instance.experience += 10f;
    }
    #endregion

    private void Update()
    {
        if (isShow == true)
        {
            if (UiControl.Instance.pn_Time.activeInHierarchy == true)
            {
                UiControl.Instance.pn_Time.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "" + 
                    strminute +
                    "" + strsecond ;
            }
            
        }
    }

    #region OnMouseUp   
    private void OnMouseUp()
    {   
        if (!EventSystem.current.IsPointerOverGameObject(0))
        {
            if (GameSceneController.Instance.ObjCheck == null)
            {
                GameSceneController.Instance.ObjCheck = gameObject;
                GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = Color.gray;
                GameSceneController.Instance.LoadUIWhenDestroyTree();
                
                GameSceneController.Instance.listBtnUI[13].transform.GetChild(0).GetComponent<Text>().text = "" + GameSceneController.Instance.ObjCheck.GetComponent<ObjectGround>().soCoinTru;


                if (GameSceneController.Instance.ObjCheck.GetComponent<ObjectGround>().TimeRunning==true)
                {
                    UiControl.Instance.SwitchObjectGround(GameSceneController.Instance.ObjCheck.name);
                    UiControl.Instance.pn_Time.SetActive(true);
                    UiControl.Instance.pn_Time.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text = "" + GameSceneController.Instance.ObjCheck.name;
                    GameSceneController.Instance.LoadUIFinish();
                }
                else
                {
                    isShow = false;
                }
                
            }
        }
    }
    #endregion
}
