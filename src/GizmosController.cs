using UnityEngine;


/// <summary>
/// Singleton holder with empty Start and Update; it does nothing per frame.
/// </summary>
public class GizmosController : Singleton<GizmosController>
{
    Vector3 screenSpace;
    Vector3 offset;
    int node;
    /// <summary>
    /// Public, so the Inspector and other scripts can set it; it starts false.
    /// </summary>
    public bool state=false;
    
    // Use this for initialization
    void Start()
    {
        
    }
	
	// Update is called once per frame
	void Update () {
		
	}

}
