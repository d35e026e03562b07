/*
 * Drives a progress panel that shows a name, an hh:mm:ss countdown and a fill bar, and keeps a
 * gold price. TimeEnd with a time starts a once-a-second InvokeRepeating of CountdownTimer; the
 * string overload stops it and shows fixed text instead. Habitat and Town choose between these two
 * by their state flag, FruitTree always counts down, and Finish charges the stored price.
 */
using UnityEngine;
using UnityEngine.UI;

public class Plan : MonoBehaviour
{

    #region public const
    public GameObject panelProgcess;
    public Image imgProcess;
    public Text timeEnd;
    public Text nameObject;
    public Text txt_KCfinish;
    #endregion

    #region private const
    private int timeRemaining;
    private string treeName;
    private int priceGold;
    private int timeTotal;
    #endregion

    #region public Const
    public GameObject item;
    #endregion

    // Use this for initialization
    void Start() {

    }

    #region Set time
    void CountdownTimer() {
        timeRemaining = timeRemaining - 1;
        int _hour = timeRemaining / 3600;
        int _temp = timeRemaining - (3600 * _hour);
        int _minute = _temp / 60;
        int _second = _temp - (60 * _minute);

        string strhour;
        string strminute;
        string strsecond;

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
            strsecond = "0" + _second + "";
        }
        else
        {
            strsecond = string.Empty + _second + string.Empty;
        }

        if (timeRemaining <= 0)
        {
            // Stops the repeat once time runs out; the rest of this call still draws the final
            // display, 00:00:00 when the count reaches zero.
            CancelInvoke();
        }

        float _tempT = timeRemaining;
        // Fill is the elapsed fraction: with timeTotal 120 and 90 seconds left it is 1 - 90/120 =
        // 0.25.
        float _timer = 1f - (_tempT / timeTotal);

        imgProcess.fillAmount = _timer;
        nameObject.text = treeName;
        timeEnd.text = "" + strhour + "" + strminute + "" + strsecond;
    }
    #endregion

    public void TimeEnd(int time, string name,int totalTime) {
        // Cancelling first keeps a single repeating countdown when this is called again.
        CancelInvoke();
        treeName = name;
        timeTotal = totalTime;
        // The first invoke fires at once and subtracts one, so the display opens at the given
        // time: 90 becomes 91, and the first tick shows 00:01:30.
        timeRemaining = time + 1;
        InvokeRepeating("CountdownTimer", 0, 1f);
    }

    public void TimeEnd(string state,string  name,int value) {
        CancelInvoke();
        nameObject.text = name;
        timeEnd.text = state;
        imgProcess.fillAmount = value;
    }

    #region HaBitat
    public void Habitat(GameObject objhabitat,int timeEnd, string name,int totalTime,int price,bool state) {
        priceGold = price;
        if (state == true)
        {
            TimeEnd(timeEnd, name, totalTime);
        }
        else {
            // The string first argument selects the fixed-text overload, which cancels any running
            // countdown.
            TimeEnd("Null", objhabitat.name, totalTime);
        }
       
       
    }
    #endregion

    #region Town
    public void Town(GameObject objTown,int timeEnd, string name, int totalTime, int price, bool state) {
        priceGold = price;
        if (state == true)
        {
            TimeEnd(timeEnd, name, totalTime);

        }
        else {
            TimeEnd("Null", objTown.name,totalTime);
        }
      
    }
    #endregion

    #region FruitTree
    public void FruitTree(GameObject goTree, int timeEnd ,int totalTime, int price) {
        priceGold = price;
        TimeEnd(timeEnd,goTree.name,totalTime);
        
    }
    #endregion

    #region Finish
    public void Finish()
    {
        // Charges only when enough gold is held, then clears the price so later calls charge
        // nothing; with 50 gold and price 30, gold becomes 20.
        if (GameManager.Instance.coinGold >= priceGold)
        {
            GameManager.Instance.coinGold -= priceGold;
            priceGold = 0;
        }
    }
    #endregion
}
