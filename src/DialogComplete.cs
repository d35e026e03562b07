/*
 * Handles a tap on a collectable marker, and the marker's parent decides the reward. The checks
 * are separate ifs on the parent's and grandparent's names, so one tap can match more than one
 * branch. A nest parent becomes the selected object, loses its indicators and gets its normal
 * sprite back, then the dragon dialog opens. A habitat parent pays out its stored coins, a farm
 * parent adds food and experience, and a ground parent shows a label. Each reward branch hides
 * this marker's renderer and starts a coroutine that later clears the effects and deactivates the
 * marker.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class DialogComplete : MonoBehaviour {
    // Use this for initialization
    void Start ()
    {
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }
    void OnMouseUp()
    {
        if (gameObject.transform.parent.gameObject.name.Contains("Nest"))
        {
            // Setting isCheckUI stops Decors and Habitats from taking the selection while the
            // dialog is up, because both check it before selecting.
            UiControl.Instance.isCheckUI = true;
            GameSceneController.Instance.ObjCheck = gameObject.transform.parent.gameObject;
            // Children 2 and 1 of the nest are hidden before the dialog opens, so the nest needs
            // at least three children.
            if (GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.activeInHierarchy)
            {
                GameSceneController.Instance.ObjCheck.transform.GetChild(2).gameObject.SetActive(false);
            }
            
            if (GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.activeInHierarchy)
            {
                GameSceneController.Instance.ObjCheck.transform.GetChild(1).gameObject.SetActive(false);
            }
            GameSceneController.Instance.ObjCheck.GetComponent<SpriteRenderer>().sprite = GameSceneController.Instance.ObjCheck.GetComponent<Town>().nonClick;

            GameSceneController.Instance.ShowDialogDragonOK();
        }

        //cong hbitat
        if(gameObject.transform.parent.gameObject.transform.parent.gameObject.name=="Habitats")
        {
            // If the coin label is already showing, a second tap pays nothing and only rewinds its
            // animation. Otherwise coinperS is added to silver and then set to zero, so
            // Habitats.Update counts up again from 0. Example: coinperS 85 adds 85 silver and the
            // label shows 85.
            if (!UiControl.Instance.txt_Add.activeInHierarchy)
            {
                UiControl.Instance.txt_Add.SetActive(true);
                GameManager.Instance.coinSilver += gameObject.transform.parent.gameObject.GetComponent<Habitats>().coinperS;
                UiControl.Instance.txt_Add.GetComponent<Text>().text = string.Empty;
                UiControl.Instance.txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text =string.Empty + gameObject.transform.parent.gameObject.GetComponent<Habitats>().coinperS;
                GameObject m_mainObj = GameObject.Find("Main Camera");
                // Camera child 0 is the only effect this branch turns on, and closeEffNew turns
                // off only that child.
                m_mainObj.transform.GetChild(0).gameObject.SetActive(true);
                gameObject.GetComponent<SpriteRenderer>().enabled = false;
                gameObject.transform.parent.gameObject.GetComponent<Habitats>().coinperS = 0;
                StartCoroutine(closeEffNew());
            } else {
                UiControl.Instance.txt_Add.GetComponent<Animator>().playbackTime = 0;
            }
        }
        //cong farm
        if(gameObject.transform.parent.gameObject.name.Contains("Farm"))
        {
            // The farm reward is fixed at +10 food and +20 experience per tap. Unlike the habitat
            // branch, it runs even when the label is already visible.
            UiControl.Instance.txt_Add.SetActive(true);
            UiControl.Instance.txt_Add.GetComponent<Text>().text ="+10";
            UiControl.Instance.txt_Add.transform.GetChild(0).gameObject.GetComponent<Text>().text = "10";
            GameManager.Instance.countFood += 10;
            GameManager.Instance.experience += 20;
            // Hides child 2 on every active farm under listBuildings, not just this one, so one
            // collection clears the marker on all farms.
            for (int i = 0; i < GameManager.Instance.listBuildings.transform.childCount; i++)
            {
                if(GameManager.Instance.listBuildings.transform.GetChild(i).gameObject.name.Contains("Farm")&& GameManager.Instance.listBuildings.transform.GetChild(i).gameObject.activeInHierarchy)
                {
                    if (GameManager.Instance.listBuildings.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.activeInHierarchy)
                        GameManager.Instance.listBuildings.transform.GetChild(i).gameObject.transform.GetChild(2).gameObject.SetActive(false);
                }
            }
            gameObject.GetComponent<SpriteRenderer>().enabled = false;

            GameObject m_main = UnityEngine.GameObject.Find("Main Camera");
            // Turns on camera children 3 and 1. CloseEff later deactivates every active camera
            // child, not only these two.
            m_main.transform.GetChild(3).gameObject.SetActive(true);
            m_main.transform.GetChild(1).gameObject.SetActive(true);
            StartCoroutine(CloseEff ());


        }
        if (gameObject.transform.parent.gameObject.transform.parent.gameObject.name == "Ground")
        {
            // The ground branch only shows the +10 label and effects; no GameManager counter
            // changes here.
            UiControl.Instance.txt_Add.SetActive(true);
            UiControl.Instance.txt_Add.GetComponent<Text>().text = "+10";
            GameObject m_main = UnityEngine.GameObject.Find("Main Camera");
            m_main.transform.GetChild(3).gameObject.SetActive(true);
            m_main.transform.GetChild(1).gameObject.SetActive(true);
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(CloseEffWithPlant());
        }
        

    }

    /// <summary>
    /// After 1.5 s it hides the label and every active camera child. It re-enables the renderer
    /// before deactivating the marker, so the marker is visible the next time it is activated.
    /// </summary>
    public IEnumerator CloseEff()
    {
        
        yield return new WaitForSeconds(1.5f);

        GameObject mainObj = GameObject.Find("Main Camera");
        if (UiControl.Instance.txt_Add.activeInHierarchy)
        {
            UiControl.Instance.txt_Add.SetActive(false);
        }
            for (int i = 0; i < mainObj.transform.childCount; i++)
            {
                if (mainObj.transform.GetChild(i).gameObject.activeInHierarchy)
                {
                    mainObj.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
        gameObject.SetActive(false);
    }
    /// <summary>
    /// A shorter 0.7 s close for the habitat branch that touches only camera child 0.
    /// </summary>
    IEnumerator closeEffNew() {
        yield return new WaitForSeconds(.7f);
        GameObject mainObj = GameObject.Find("Main Camera");
        mainObj.transform.GetChild(0).gameObject.SetActive(false);
        if (UiControl.Instance.txt_Add.activeInHierarchy) {
            UiControl.Instance.txt_Add.SetActive(false);
        }
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Works like CloseEff but also deactivates the parent, so the ground object goes away together
    /// with the marker.
    /// </summary>
    IEnumerator CloseEffWithPlant()
    {
        
        yield return new WaitForSeconds(1.5f);
        GameObject mainObj = GameObject.Find("Main Camera");
        if (UiControl.Instance.txt_Add.activeInHierarchy)
        {
            UiControl.Instance.txt_Add.SetActive(false);
        }
        for (int i = 0; i < mainObj.transform.childCount; i++)
        {
            if (mainObj.transform.GetChild(i).gameObject.activeInHierarchy)
            {
                mainObj.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
        gameObject.transform.parent.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }
}
