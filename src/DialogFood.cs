using UnityEngine;

public class DialogFood : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {
	
	}

    /// <summary>
    /// Empty handler; a button wired to it does nothing.
    /// </summary>
    public void OnclickItem1()
    {
        
    }
}
