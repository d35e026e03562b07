/*
 * Exposes text, button and image fields to the Inspector; its Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeDragon : MonoBehaviour
{
    #region Public Const
    public Text txt_nameDragon, txt_countFood, txt_Infor,txt_lvDragon;
    public Button btn_Eat, btn_Sell, btn_Move;
    public Image img_he1, img_he2, img_dragons, img_habitats;
    #endregion

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
