/*
 * Shows a coin total in a UI Text label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Collect : MonoBehaviour
{
     public Text txtCoin;
     public float coin;
     public float deltaCoin;

     void OnEnable ()
     {
     }

     /// <summary>
     /// Adds the increment to the given total before display and truncates toward zero; e.g. 10.6
     /// plus 2 shows "12".
     /// </summary>
     internal void Load(float prCoin, float prDeltaCoin)
     {
          coin = prCoin;
          deltaCoin = prDeltaCoin;
          coin += deltaCoin;
          txtCoin.text = ((int)coin).ToString();

     }
}
