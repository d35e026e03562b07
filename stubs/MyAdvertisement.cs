// Stand-in for the ad service (MyAdvertisement). There is no ad network here: no ad is ever ready
// and nothing is shown; a request for an ad is only written to the log.
using UnityEngine;

public static class MyAdvertisement
{
    public static bool isAd()
    {
        return false;
    }

    public static void ShowFullNormal()
    {
        Debug.Log("MyAdvertisement.ShowFullNormal asked: no ad network here, nothing shown");
    }

    public static void ExitGame()
    {
        Application.Quit();
    }
}
