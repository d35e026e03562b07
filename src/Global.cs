/*
 * Static constants: grid cell size, the four corner offsets of a half-unit diamond, market
 * category tags, Resources image folders, XML save paths, per-level earning multipliers and a date
 * formatter.
 */
using UnityEngine;
using System;

public class Global {
	internal static Vector2 SizeCell = new Vector2 (1, 1);
	internal static Vector2 PolV1 = new Vector2 (0, 0.5f);
	internal static Vector2 PolV2 = new Vector2 (-0.5f, 0);
	internal static Vector2 PolV3 = new Vector2 (0, -0.5f);
	internal static Vector2 PolV4 = new Vector2 (0.5f, 0);

	internal static string marketBuilding = "Building";
	internal static string marketDragon = "Dragon";
	internal static string marketDecor = "Decor";
	internal static string marketHabitat = "Habitat";

    
	internal static string Building = "Images/Building/";
	internal static string Decor = "Images/Decor";
	internal static string Dragons = "Images/Dragons";
	internal static string MainMenu = "Images/MainMenu";
	internal static string Market = "Images/Market";

    public static string _pf_default = "default";

    /// <summary>
    /// The paths use persistentDataPath, which is read when the static fields are first
    /// initialized.
    /// </summary>
    internal static string pathUser = Application.persistentDataPath + "/User.xml";
    internal static string pathUserData = Application.persistentDataPath + "/UserData.xml";
    internal static string pathDefault = Application.persistentDataPath + "/Default.xml";
    internal static string pathStorage = Application.persistentDataPath + "/Storage.xml";

    /// <summary>
    /// Twenty multipliers indexed from 0, rising from 1 to 5.
    /// </summary>
    public static float[] UnitEarnsByLevel = { 1, 2, 2.5f, 3, 3.3f, 3.5f, 3.8f, 4, 4.15f, 4.25f, 4.4f, 4.5f, 4.65f, 4.7f, 4.75f, 4.8f, 4.85f, 4.9f, 4.95f, 5 };
	/// <summary>
	/// Formats as month/day/year with a 12-hour clock and an AM/PM marker.
	/// </summary>
	internal static Func<DateTime, string> DateTimeToString = x => x.ToString ("MM/dd/yyyy h:mm:ss tt");

	public static string cls_market_dragon = "market_dragon";
}
