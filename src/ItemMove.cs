/*
 * Each frame, casts a 2D ray from under the mouse cursor and, when this object is tagged ItemMove,
 * reports through the Move.check flag whether the cursor is over something other than the item
 * that owns it. Move reads that flag to paint its placement markers red or green and to decide on
 * release whether the drag is kept or undone.
 */
using UnityEngine;

public class ItemMove : Singleton<ItemMove> {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (this.gameObject.activeInHierarchy)
        {
            CastRay();
        }

    }

    private void CastRay()
    {
        Ray ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit2D hit1 = Physics2D.Raycast(ray1.origin, ray1.direction, float.PositiveInfinity);
        if (hit1)
        {
            print(hit1.collider.gameObject);

            if (this.gameObject.tag == "ItemMove")
            {
                // For selected objects outside "Decors", this marker sits two levels below its
                // owner, so the grandparent holds the Move to update. For decor, the parent holds
                // it.
                if (Singleton<GameSceneController>.Instance.ObjCheck.gameObject.transform.parent.gameObject.name != "Decors") 
                {
                    // A hit on another ItemMove marker or on the owner itself counts as free space
                    // (check false). Any other collider under the cursor sets check true.
                    if (hit1.collider.gameObject.tag != "ItemMove" && hit1.collider.gameObject.name != this.gameObject.transform.parent.gameObject.transform.parent.gameObject.name) 
                    {
                        this.gameObject.transform.parent.gameObject.transform.parent.gameObject.GetComponent<Move>().check = true; 
                    } 
                    else
                    {
                        this.gameObject.transform.parent.gameObject.transform.parent.gameObject.GetComponent<Move>().check = false;  
                    } 
                }
                else if (hit1.collider.gameObject.tag != "ItemMove" && hit1.collider.gameObject.name != this.gameObject.transform.parent.gameObject.name)
                {
                    this.gameObject.transform.parent.gameObject.GetComponent<Move>().check = true;
                }
                else
                {
                    this.gameObject.transform.parent.gameObject.GetComponent<Move>().check = false;
                } 
            }
           
        }
    }
}
