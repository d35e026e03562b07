/*
 * Holds references to the main menu panels. Awake sets the static Instance, takes the ScrollRect
 * from trfContent's parent, loads the Bonus prefab from Resources and hides go_itemMove. Both
 * trfContent and go_itemMove must be assigned before Awake runs. ListNest and go_selected are
 * static, so they are shared by every instance.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class MainMenuManager : MonoBehaviour
{
	public static MainMenuManager Instance;
	public GameObject go_Market;
	public GameObject go_Header;
	public GameObject go_SelectItem;
    public GameObject go_Main;
    public GameObject go_GameControl;
    public GameObject go_Panel;
    public GameObject go_PanelFeed;
	public static GameObject go_selected;
    public StateGame state;
    

    public RectTransform trfContent;
	public RectTransform trfGrid;

	internal ScrollRect scroll;

	public GameObject go_itemMove;

	GameObject go_bonus;

	public static List<GameObject>ListNest = new List<GameObject>();
	public GameObject effectTao;

    public Collect collect;
	void Awake()
	{
		Instance = this;
		scroll = trfContent.parent.GetComponent<ScrollRect> ();
		go_bonus = Resources.Load<GameObject> ("Prefabs/Bonus");
		go_itemMove.SetActive (false);
	}

	void Start () {

	}
	
	void Update () {
	}

	internal static bool isClickComplete = false;

}
