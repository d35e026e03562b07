/*
 * Handles a tap on a decoration sprite. When the release is not over UI and no panel is open, it
 * clears other highlights and makes this object the scene's selection. It shows the UI picked by
 * the first six characters of its name, swaps to the highlighted sprite, and glides the camera
 * onto it in half a second.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;

public class Decors : Singleton<Decors> {
    public Sprite nonClick;
    public Sprite Onclicked;
    public bool checkMove;
    GameSceneController gamesceneController;
    Color cl = new Color(1, 1, 1, 0.5f);
    UiControl ui;

    void Start()
    {
        gamesceneController = GameSceneController.Instance;
        ui = UiControl.Instance;
    }

    public void OnMouseUp()
    {
        if (!EventSystem.current.IsPointerOverGameObject(0)) {
            gamesceneController.ChangeSpriteDefault();
            if (gameObject.activeInHierarchy && !ui.isCheckUI) {
                gamesceneController.ObjCheck = gameObject;
                // Only the first six characters of the name choose the UI, so the name must be at
                // least six characters long or Substring throws.
                string include = gamesceneController.ObjCheck.name.Substring(0, 6);
                gamesceneController.checkShowUI(include);
                gameObject.GetComponent<SpriteRenderer>().sprite = Onclicked;
                gamesceneController.camControll.transform.DOMove(new Vector3(gamesceneController.ObjCheck.transform.position.x, gamesceneController.ObjCheck.transform.position.y, -10f), 0.5f).SetEase(Ease.Linear).OnComplete(gamesceneController.EndMoveCamera);
            }
        }
    }
}
