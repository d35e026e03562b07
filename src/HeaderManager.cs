/*
 * A header view holding text and experience widgets plus static counters. Awake stores the latest
 * instance in the static Instance so other code can reach it.
 */
using UnityEngine;
using UnityEngine.UI;


public class HeaderManager : MonoBehaviour {
    public Text txtBac;
    public Text txtVang;
	public Text txtLevel;
	public Text txtTao;

	public Image imgExp;
	public Button btnExp;

	internal static int exp = 0;
	public static string userName;
	internal static int level;
	internal static int totalExp;
	internal static int bac = 0;
	internal static int vang = 0;
	internal static int tao = 0;
	internal static int dragons = 0;
	internal static int farms = 0;
	internal static int habitats = 0;
	internal static int evolutionTemple = 0;
	internal static int breedingDens = 0;

	internal static HeaderManager Instance;
	void Awake()
	{
		Instance = this;
	}

	void Start () {
	}

	void Update () {

	}
}
