/*
 * Lets the player drag a placed object to a new spot and either keep it there or have it return.
 * OnMouseDown saves the start position, fades the sprite and shows the placement markers.
 * OnMouseDrag moves the GameSceneController's ObjCheck to the cursor and lifts its sort order.
 * Update colours the markers red or green from check, which ItemMove rewrites each frame.
 * OnMouseUp either returns the object to its start (check true) or leaves it where the drag ended.
 * Objects under "Decors" use child 0 as their single marker. All other objects use the four
 * children of child 3.
 */
using UnityEngine;

public class Move : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    private float yPos;
    Vector3 curPosition;
    Vector3 curScreenPoint;
    Vector3 scanPos;
    bool state;
    /// <summary>
    /// Set by ItemMove: true while the cursor is over something else, meaning the spot is blocked.
    /// OnMouseDown sets it true too, so a release before ItemMove clears it returns the object to
    /// its start.
    /// </summary>
    public bool check;
    private float count;
    /// <summary>
    /// The sprite's original sort order, captured in Start and put back when a blocked drag returns
    /// the object.
    /// </summary>
    private int sortingOrder;
    private GameObject go;
    private bool dragObj;
    GameSceneController gamescene;

    void Start()
    {
        // Needs a SpriteRenderer on this object, and a scene object named "GameManager" that
        // carries a GameSceneController.
        sortingOrder = this.gameObject.GetComponent<SpriteRenderer>().sortingOrder;
        gamescene = GameObject.Find("GameManager").GetComponent<GameSceneController>();
        check = false;
        // Raises the shared UI flag to true. It is never cleared here.
        if (Singleton<UiControl>.Instance.isCheckUI == false)
            Singleton<UiControl>.Instance.isCheckUI = true;
    }

    void Update()
    {
        // Non-decor objects colour all markers under child 3; decor colours only child 0 of the
        // selected object, and only from the Move on that object.
        if (Singleton<GameSceneController>.Instance.ObjCheck != null && Singleton<GameSceneController>.Instance.ObjCheck.transform.parent.gameObject.name != "Decors")
        {

            // Assumes child 3 holds the marker sprites. Every Move outside decor repaints its own
            // markers each frame while any object is selected.
            foreach (Transform child in this.gameObject.transform.GetChild(3).gameObject.transform)
            {
                if (check)
                {
                    child.transform.gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                    child.transform.gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = Color.red;
                }
                else
                {
                    child.transform.gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                    child.transform.gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = Color.green;
                }

            }
        }
        else if (Singleton<GameSceneController>.Instance.ObjCheck == gameObject)
        {
            // Only the Move that is itself the selected decor object colours that object's child
            // 0.
            if (check)
            {
                Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color =new Color(1f,1f,1f,1f);
                Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = Color.red;
            }
            else
            {
                 Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1f,1f,1f,1f);
                Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(0).transform.gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = Color.green;
         
            }
        }
    }


    void OnMouseDown()
    {

        // Saved so OnMouseUp can return the object here when the drop spot is blocked.
        scanPos = this.gameObject.transform.position;
        screenPoint = Camera.main.WorldToScreenPoint(scanPos);
        offset = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z));
        // Alpha 0.5 fades the sprite while it is being held.
        this.gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f,0.5f);
        print(scanPos);
        print(screenPoint);
        dragObj = true;
        check = true;



        // Reads ObjCheck's parent, so the selected object must already be set when a press
        // arrives.
        if (Singleton<GameSceneController>.Instance.ObjCheck.transform.parent.gameObject.name != "Decors")
        {
            // Child 3 and each of its four markers that is not showing are switched on.
            for (int i = 0; i < 4; i++) 
            {
                // For each of the four markers that is not showing, child 3 and that marker are
                // switched on.
                if (this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.activeInHierarchy == false) 
                {
                    this.gameObject.transform.GetChild(3).gameObject.SetActive(true);
                    this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.SetActive(true);   
                }
            }
        }
        else
        {
            if (Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(0).gameObject.activeInHierarchy == false) 
                Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(0).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Projects the cursor onto a horizontal plane at the held object's height. For example, with
    /// the camera at y 10 and the object at y 2, the screen depth is 8, and the result's y is then
    /// pinned to 2.
    /// </summary>
    public Vector3 GetMousePositionInWorld(Transform heldObject)
        {
        Vector3 mousePos = Input.mousePosition;
        mousePos.z = Camera.main.transform.position.y - heldObject.position.y;
        Vector3 retVec = Camera.main.ScreenToWorldPoint(mousePos);
        retVec.y = heldObject.position.y;

        return retVec;
    }


    void OnMouseUp()
    {
        // A blocked drop: the object goes back to scanPos and stays faded at alpha 0.5.
        if (check)
        {
            this.gameObject.transform.position = scanPos;
            dragObj = false;
            this.gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 0.5f);
            if (Singleton<GameSceneController>.Instance.ObjCheck.transform.parent.gameObject.name != "Decors")
            {
                this.gameObject.transform.GetChild(3).gameObject.SetActive(false);
                for (int i = 0; i < 4; i++)
                {
                    if (this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.activeInHierarchy == true)
                    {
                        this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(0).gameObject.SetActive(false);
            }
            // Puts back the sort order saved in Start, undoing the 100 used while dragging.
            this.gameObject.transform.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
        }
        else
        {
            // An accepted drop leaves ObjCheck at the last dragged position with z 0. Without a
            // drag, curPosition still holds its previous or default value.
            Singleton<GameSceneController>.Instance.ObjCheck.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
            if (Singleton<GameSceneController>.Instance.ObjCheck.transform.parent.gameObject.name != "Decors")
            {
                this.gameObject.transform.GetChild(3).gameObject.SetActive(false);
                for (int i = 0; i < 4; i++)
                {
                    if (this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.activeInHierarchy == true)
                    {
                        this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                Singleton<GameSceneController>.Instance.ObjCheck.transform.GetChild(0).gameObject.SetActive(false);
            }
            // Back to full opacity. The sort order becomes 1 rather than the saved value.
            this.gameObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f,1);
            dragObj = false;
            this.gameObject.transform.GetComponent<SpriteRenderer>().sortingOrder = 1;
        }
    }

    void OnMouseDrag()
    {
        // Only moves the object between a press and a release on this object.
        if (dragObj)
        {
            state = true;
            // 100 draws the dragged sprite above other sprites with lower sort orders.
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 100;
            curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
            curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
           // Moves the selected object, not necessarily this one, and flattens z to 0.
           Singleton<GameSceneController>.Instance.ObjCheck.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        }
        }
}
