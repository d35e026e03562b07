/*
 * Builds a complete game scene in code and wires its objects into the game scripts' public fields.
 * The scene has a manager object carrying the game scripts, a main camera, the map under "Town"
 * and a UI canvas. Load resets the engine, clears Roots and runs Build between Engine.BeginLoad
 * and Engine.EndLoad. Every object is created through Make, which records parentless objects in
 * Roots; Player walks Roots to find objects by path and components by type. Scripts and Player
 * read many children by index, so the order in which children are created under each object is
 * part of what the scene promises.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The scene the scripts expect (shared/scene-layout.md), built in code as the engine would load
/// it: objects, components and Inspector values. Sprites are blank placeholders named after what
/// they show.
/// </summary>
public static class Island
{
    /// <summary>
    /// The index into this array identifies a dragon throughout the scene: habitat slots, egg
    /// sprites, GlobalInforHibitats.sprDragons and the shop's dragon cards all use it. For example,
    /// index 3 is "Dragon Air" and index 8 is "Dragon FireMine". The strings also become sprite
    /// names, and Player prints those names, so changing one changes what the screen shows.
    /// </summary>
    public static readonly string[] DragonNames =
    {
        "Dragon Fire", "Dragon Forest", "Dragon LandWorm", "Dragon Air", "Dragon Explorer",
        "Dragon Titan", "Dragon Cactus", "Dragon Atlantis", "Dragon FireMine", "Dragon Scorpion",
    };

    /// <summary>The root objects of the loaded scene.</summary>
    public static readonly List<GameObject> Roots = new List<GameObject>();

    /// <summary>Loads a new scene. With cameraManager, the Main Camera has CameraManager instead of DragCamera and CameraMove.</summary>
    public static void Load(bool cameraManager = false)
    {
        Engine.Reset();
        // Make appends every parentless object to Roots. Clearing it first keeps a second Load
        // from leaving the previous scene's roots visible to Player.FindPath and Player.Press.
        Roots.Clear();
        Engine.BeginLoad();
        Build(cameraManager);
        Engine.EndLoad();
    }

    /// <summary>
    /// Attaches the given component types at creation. An object with no parent becomes a root and
    /// is added to Roots; any other object is parented under parent's transform. SetActive runs
    /// after parenting, and an object passed active = true still only shows if all its ancestors
    /// are active.
    /// </summary>
    private static GameObject Make(string name, GameObject parent, bool active, params Type[] components)
    {
        GameObject go = new GameObject(name, components);
        if (parent == null) Roots.Add(go);
        else go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Extension method that sets the local position relative to the parent, with z always 0, and
    /// returns the same object so calls can be chained after Make or MapObject.
    /// </summary>
    private static GameObject At(this GameObject go, float x, float y)
    {
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// UI text object, always created active; its text is empty unless one is given. Player treats
    /// an empty progress label as "nothing to show".
    /// </summary>
    private static Text Label(string name, GameObject parent, string text = "")
    {
        Text label = Make(name, parent, true, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// UI image object, always active; its sprite stays null unless one is given.
    /// </summary>
    private static Image Picture(string name, GameObject parent, Sprite sprite = null)
    {
        Image image = Make(name, parent, true, typeof(RectTransform), typeof(Image)).GetComponent<Image>();
        image.sprite = sprite;
        return image;
    }

    /// <summary>
    /// Bare RectTransform object used as a container or placeholder. Placeholders keep the child
    /// indices of sibling objects fixed.
    /// </summary>
    private static GameObject Panel(string name, GameObject parent, bool active = true)
    {
        return Make(name, parent, active, typeof(RectTransform));
    }

    /// <summary>An object on the map: a sprite with a box collider and its script.</summary>
    private static GameObject MapObject(string name, GameObject parent, bool active, float size, Type script, string look)
    {
        // The sprite is a new placeholder named by look, and Player prints that name. The square
        // BoxCollider2D of side size is what lets a tap at a world point find this object by
        // raycast.
        GameObject go = Make(name, parent, active, typeof(SpriteRenderer), typeof(BoxCollider2D), script);
        go.GetComponent<SpriteRenderer>().sprite = new Sprite(look);
        go.GetComponent<BoxCollider2D>().size = new Vector2(size, size);
        return go;
    }

    /// <summary>A marker above its object that a tap collects (DialogComplete).</summary>
    private static GameObject Marker(string name, GameObject parent, bool active)
    {
        // A 0.6-unit DialogComplete object whose sprite has the same name as the marker. It sits
        // 1.2 units above its parent's origin.
        return MapObject(name, parent, active, 0.6f, typeof(DialogComplete), name).At(0, 1.2f);
    }

    /// <summary>
    /// Creates an inactive "MoveMarkers" container holding four inactive markers tagged "ItemMove",
    /// one at each corner of a square of side size. Traced for size 2: marker 0 at (-1, 1), 1 at
    /// (1, 1), 2 at (-1, -1), 3 at (1, -1).
    /// </summary>
    private static void MoveMarkers(GameObject parent, float size)
    {
        GameObject markers = Make("MoveMarkers", parent, false);
        for (int i = 0; i < 4; i++)
        {
            GameObject marker = Make("MoveMarker" + i, markers, false, typeof(SpriteRenderer), typeof(ItemMove));
            marker.tag = "ItemMove";
            marker.At(i % 2 == 0 ? -size / 2 : size / 2, i < 2 ? size / 2 : -size / 2);
        }
    }

    private static void Build(bool cameraManager)
    {
        // The manager comes first because later steps assign its components' fields. GameManager,
        // UiControl, ShopManager, Information and the others all live on this one object.
        GameObject manager = Make("GameManager", null, true, typeof(GameManager), typeof(GameSceneController), typeof(UiControl),
            typeof(ShopManager), typeof(Save), typeof(Load), typeof(RewardManager), typeof(Information), typeof(GlobalInforHibitats));
        GameManager game = manager.GetComponent<GameManager>();
        Information info = manager.GetComponent<Information>();
        // Save and Load receive the GameManager directly rather than looking it up.
        manager.GetComponent<Save>().game = game;
        manager.GetComponent<Load>().game = game;

        // Only one of the two camera setups exists in any scene, chosen by the flag passed to
        // Load.
        GameObject cameraObject = cameraManager
            ? Make("Main Camera", null, true, typeof(Camera), typeof(CameraManager))
            : Make("Main Camera", null, true, typeof(Camera), typeof(DragCamera), typeof(CameraMove));
        cameraObject.tag = "MainCamera";
        // The camera sits at z = -10, in front of the map objects, which are all placed at z = 0.
        cameraObject.transform.position = new Vector3(0, 0, -10);
        // The four effect objects are inactive children of the camera.
        foreach (string effect in new[] { "CoinEffect", "StarEffect", "SellEffect", "FoodEffect" }) Make(effect, cameraObject, false);
        Make("EventSystem", null, true, typeof(EventSystem));

        // The map.
        GameObject town = Make("Town", null, true);
        // Player.Screen walks Town's direct children (Habitats, Buildings, Decors, Ground) to list
        // what is on the map.
        game.Town = town;
        GameObject habitats = Make("Habitats", town, true);
        // Only RedRockHabitat1 starts active; the other five habitats exist but are hidden.
        var habitatPool = new (string name, float x, float y, bool active)[]
        {
            ("RedRockHabitat1", -5, 2, true), ("RedRockHabitat2", -5, -1, false), ("GreenGroveHabitat1", -8, 2, false),
            ("GreenGroveHabitat2", -8, -1, false), ("YellowPlateau1", 5, 2, false), ("YellowPlateau2", 5, -1, false),
        };
        foreach (var h in habitatPool)
        {
            // The kind is derived by dropping the last character and any "Habitat". For example,
            // "GreenGroveHabitat2" becomes "GreenGroveHabitat" and then "GreenGrove", while
            // "YellowPlateau1" becomes "YellowPlateau". This assumes a one-digit suffix.
            string kind = h.name.Substring(0, h.name.Length - 1).Replace("Habitat", "");
            GameObject habitat = MapObject(h.name, habitats, h.active, 2, typeof(Habitats), kind).At(h.x, h.y);
            // Each habitat's children are created in a fixed order: 0 Base, 1 CoinMarker, 2
            // Placeholder, 3 MoveMarkers, then the dragon slots from child 4 on. The dr1–dr3
            // assignments below depend on this order.
            Make("Base", habitat, true);
            Marker("CoinMarker", habitat, false);
            Make("Placeholder", habitat, true);
            MoveMarkers(habitat, 2);
            // These are indices into DragonNames. RedRock holds Air, Fire and FireMine; GreenGrove
            // holds Explorer, Forest and Cactus; every other kind (here only YellowPlateau) holds
            // four dragons.
            int[] dragons = kind == "RedRock" ? new[] { 3, 0, 8 } : kind == "GreenGrove" ? new[] { 4, 1, 6 } : new[] { 2, 5, 9, 7 };
            for (int slot = 0; slot < dragons.Length; slot++)
            {
                // Dragon slots start hidden, half a unit below the centre at x = slot - 1, so at
                // -1, 0, 1 and, for a fourth slot, 2.
                GameObject dragon = Make("Dragon" + (slot + 1), habitat, false, typeof(SpriteRenderer)).At(slot - 1, -0.5f);
                dragon.GetComponent<SpriteRenderer>().sprite = new Sprite(DragonNames[dragons[slot]]);
            }
            Habitats script = habitat.GetComponent<Habitats>();
            script.nonClick = new Sprite(kind);
            script.Onclicked = new Sprite(kind + " clicked");
            // dr1–dr3 are children 4, 5 and 6, which are the first three dragon slots.
            // YellowPlateau's fourth slot (child 7) is not referenced by these fields.
            script.dr1 = habitat.transform.GetChild(4).gameObject;
            script.dr2 = habitat.transform.GetChild(5).gameObject;
            script.dr3 = habitat.transform.GetChild(6).gameObject;
        }

        GameObject buildings = Make("Buildings", town, true);
        var buildingPool = new (string name, float x, float y, bool active)[]
        {
            ("FarmLand1", 0, 2, true), ("FarmLand2", 2, 2, false), ("LargeFarm1", 0, 5, false), ("NestSite1", 0, -1, true),
            ("NestSite2", 2, -1, false), ("BreedingDen1", 2, 5, false), ("EvocationTemple1", -2, 5, false),
        };
        foreach (var b in buildingPool)
        {
            // Only the trailing digit is dropped, so "FarmLand1" becomes "FarmLand" and
            // "EvocationTemple1" becomes "EvocationTemple".
            string kind = b.name.Substring(0, b.name.Length - 1);
            GameObject building = MapObject(b.name, buildings, b.active, 1.5f, typeof(Town), kind).At(b.x, b.y);
            // Children are created in a fixed order: 0 Progress, 1 FoodReady/Egg/Placeholder, 2
            // DragonReady/Placeholder, 3 MoveMarkers. The placeholders keep these indices the same
            // for every building kind. FarmLand and LargeFarm get FoodReady, NestSite gets Egg and
            // DragonReady, and the other kinds get placeholders.
            Make("Progress", building, false, typeof(SpriteRenderer));
            if (kind.Contains("Farm")) Marker("FoodReady", building, false);
            else if (kind.Contains("Nest")) Make("Egg", building, false, typeof(SpriteRenderer));
            else Make("Placeholder", building, false);
            if (kind.Contains("Nest")) Marker("DragonReady", building, false);
            else Make("Placeholder", building, false);
            MoveMarkers(building, 1.5f);
            building.GetComponent<Town>().nonClick = new Sprite(kind);
            building.GetComponent<Town>().OnClicked = new Sprite(kind + " clicked");
        }

        GameObject decors = Make("Decors", town, true);
        string[] decorKinds = { "StonePath", "DiamondBanner", "FireBanner", "ForestBanner", "MagicBanner", "WaterBanner", "FlowerBed", "LagreFlowerBed" };
        for (int i = 0; i < decorKinds.Length; i++)
        {
            // Every decor starts hidden. Decors are spaced two units apart along y = -4, so x runs
            // from -7 for StonePath to 7 for the eighth.
            GameObject decor = MapObject(decorKinds[i] + "1", decors, false, 1, typeof(Decors), decorKinds[i]).At(-7 + 2 * i, -4);
            // Decors have a single "MoveMarker" child instead of a MoveMarkers group;
            // Player.MapLine reports that name separately.
            GameObject marker = Make("MoveMarker", decor, false, typeof(SpriteRenderer), typeof(ItemMove));
            marker.tag = "ItemMove";
            decor.GetComponent<Decors>().nonClick = new Sprite(decorKinds[i]);
            decor.GetComponent<Decors>().Onclicked = new Sprite(decorKinds[i] + " clicked");
        }

        GameObject ground = Make("Ground", town, true);
        // Each entry sets the ground item's soCoinTru and timeRemaining fields. The group names
        // become intermediate parent objects under Ground.
        var groundGroups = new (string group, string name, float x, float y, int price, int seconds)[]
        {
            ("Trees", "Tree1", -3, 4, 50, 30), ("Trees", "Tree2", 3, 4, 50, 30), ("Stumps", "Stump1", -3, -3, 100, 60),
            ("Stones", "Stone1", 3, -3, 200, 90), ("StonePaths", "Path1", 7, 4, 10, 10),
        };
        var groups = new Dictionary<string, GameObject>();
        foreach (var g in groundGroups)
        {
            // A group object is created the first time its name appears, so groups follow
            // first-appearance order: Trees, Stumps, Stones, StonePaths.
            if (!groups.ContainsKey(g.group)) groups[g.group] = Make(g.group, ground, true);
            // TrimEnd removes every trailing '1' and '2', so "Tree2" gets the sprite "Tree" and
            // "Path1" gets "Path".
            ObjectGround item = MapObject(g.name, groups[g.group], true, 1, typeof(ObjectGround), g.name.TrimEnd('1', '2')).At(g.x, g.y).GetComponent<ObjectGround>();
            item.soCoinTru = g.price;
            item.timeRemaining = g.seconds;
        }
        game.listfruitplant = groups["Trees"];
        game.listfruitstool = groups["Stumps"];
        game.listfruitstone = groups["Stones"];
        game.listfruitstonepath = groups["StonePaths"];
        game.listHabitats = habitats;
        game.listBuildings = buildings;
        game.listDecors = decors;
        // Unlike the group objects, Bush has a SpriteRenderer directly under Ground. Player.Screen
        // therefore lists it as a single map line instead of expanding it.
        GameObject bush = Make("Bush", ground, true, typeof(SpriteRenderer)).At(7, 0);
        bush.GetComponent<SpriteRenderer>().sprite = new Sprite("Bush");
        Marker("Berries", bush, true);

        // Egg sprites share DragonNames' indices, so listSprEggs[i] is the egg of dragon i.
        game.listSprEggs = new Sprite[10];
        for (int i = 0; i < 10; i++) game.listSprEggs[i] = new Sprite("Egg of " + DragonNames[i]);

        // The interface.
        GameObject canvas = Make("Canvas", null, true, typeof(RectTransform));
        // Creates six panels named vitri3 to vitri8 at x = 300 to 800 and y = 100.
        for (int i = 3; i <= 8; i++) Panel("vitri" + i, canvas).At(100 * i, 100);
        GameObject mainPanel = Panel("MainPanel", canvas);
        game.txt_level = Label("Level", mainPanel);
        game.txt_coinGold = Label("Gold", mainPanel);
        game.txt_coinSilver = Label("Silver", mainPanel);
        game.txt_countFood = Label("Food", mainPanel);
        game.img_exp = Picture("ExperienceBar", mainPanel);
        GameSceneController scene = manager.GetComponent<GameSceneController>();
        scene.txt_Name = Label("NameLabel", mainPanel);
        scene.listBtnUI = new GameObject[17];
        // Buttons are created in index order. Only button 13 gets a Price label, as its child 0.
        // Buttons 14–16 get Frame, Level and Dragon as children 0–2, which Player reads as level
        // text and dragon sprite.
        for (int i = 0; i < 17; i++)
        {
            GameObject button = Make("Button" + i, mainPanel, true, typeof(RectTransform), typeof(Image), typeof(Button));
            scene.listBtnUI[i] = button;
            if (i == 13) Label("Price", button);
            if (i < 14) continue;
            Panel("Frame", button);
            Label("Level", button);
            Picture("Dragon", button);
        }

        UiControl ui = manager.GetComponent<UiControl>();
        ui.pn_UI = mainPanel;
        // BuildShop reads its prices from the Information component, which must already exist on
        // the manager.
        ui.pn_Market = BuildShop(canvas, manager.GetComponent<ShopManager>(), info);
        ui.pn_Dialog = BuildDialog(canvas);
        // The timer panel starts hidden. Its first child holds the Name and Time labels, which
        // Player reads by index.
        ui.pn_Time = Panel("TimerPanel", canvas, false);
        GameObject timerLabels = Panel("Labels", ui.pn_Time);
        Label("Name", timerLabels);
        Label("Time", timerLabels);
        // The popup has its own Text plus an Amount label as child 0; Player joins the two.
        ui.txt_Add = Make("Popup", canvas, false, typeof(RectTransform), typeof(Text), typeof(Animator));
        Label("Amount", ui.txt_Add);
        ui.cayParent = groups["Trees"];
        ui.gocCayParent = groups["Stumps"];
        ui.stoneParent = groups["Stones"];
        ui.namParent = groups["StonePaths"];
        ui.buildingParent = buildings;

        GlobalInforHibitats global = manager.GetComponent<GlobalInforHibitats>();
        // Habitat sprites are in RedRock, GreenGrove, YellowPlateau order, and element sprites are
        // named Element0 to Element5.
        global.sprHabitats = new[] { new Sprite("RedRock"), new Sprite("GreenGrove"), new Sprite("YellowPlateau") };
        global.sprDragons = Array.ConvertAll(DragonNames, n => new Sprite(n));
        global.sprHe = new Sprite[6];
        for (int i = 0; i < 6; i++) global.sprHe[i] = new Sprite("Element" + i);
        // objConst is habitat child 0, RedRockHabitat1, the only habitat that starts active;
        // nameHabitats names its kind.
        global.objConst = habitats.transform.GetChild(0).gameObject;
        global.nameHabitats = "RedRock";

        GameObject progress = Panel("ProgressPanel", canvas);
        // Plan is added after the panel exists so that panelProgcess can point at its own object.
        // Player finds it with FindObjectOfType.
        Plan plan = progress.AddComponent<Plan>();
        plan.panelProgcess = progress;
        plan.imgProcess = Picture("Fill", progress);
        // The bar starts empty and the Time label starts empty; Player shows no progress line
        // while that label is empty.
        plan.imgProcess.fillAmount = 0;
        plan.timeEnd = Label("Time", progress);
        plan.nameObject = Label("Name", progress);

        GameObject menu = Panel("MainMenu", canvas);
        // trfContent is the RectTransform of the Content panel inside the menu's ScrollRect
        // object.
        GameObject scrollView = Make("ScrollView", menu, true, typeof(RectTransform), typeof(ScrollRect));
        MainMenuManager mainMenu = menu.AddComponent<MainMenuManager>();
        mainMenu.trfContent = Panel("Content", scrollView).GetComponent<RectTransform>();
        mainMenu.go_itemMove = Panel("ItemMoveMarker", menu);
    }

    /// <summary>A shop card: picture, name and price as the shop reads them by child index.</summary>
    private static GameObject Card(string name, GameObject parent, string title, int price, Sprite coin, bool dragonLayout, bool extraIcon)
    {
        // Picture is always child 0, which the image arrays built in BuildShop rely on. In the
        // dragon layout, Name, Element1, the optional Element2, Coin and Price follow; otherwise
        // Name, Price and Coin follow. So the price index is 4 or 5 for dragons and 2 for other
        // cards.
        GameObject card = Panel(name, parent);
        Picture("Picture", card, new Sprite(title));
        if (dragonLayout)
        {
            Label("Name", card, title);
            Picture("Element1", card, new Sprite("Element of " + title));
            if (extraIcon) Picture("Element2", card, new Sprite("Second element of " + title));
            Picture("Coin", card, coin);
            Label("Price", card, "" + price);
        }
        else
        {
            Label("Name", card, title);
            Label("Price", card, "" + price);
            Picture("Coin", card, coin);
        }
        return card;
    }

    private static GameObject BuildShop(GameObject canvas, ShopManager shop, Information info)
    {
        // The shop starts hidden. The two coin sprites are stored on ShopManager and shared by
        // every card and by the buy dialog.
        GameObject market = Panel("Shop", canvas, false);
        Sprite silver = shop.coinsSilver = new Sprite("Silver coin");
        Sprite gold = shop.coinsGold = new Sprite("Gold coin");
        // The highlight is the market's first child, followed by the four tab panels. pn_All keeps
        // the Dragons, Habitats, Buildings, Decors order, and only the Dragons tab starts active.
        shop.img_tab2 = Panel("DragonsTabHighlight", market);
        string[] tabs = { "DragonsTab", "HabitatsTab", "BuildingsTab", "DecorsTab" };
        shop.pn_All = Array.ConvertAll(tabs, t => Panel(t, market, t == "DragonsTab"));

        int[] dragonPrices =
        {
            info.price_DragonFire, info.price_DragonForest, info.price_DragonLandWorm, info.price_DragonAir, info.price_DragonExplorer,
            info.price_DragonTitan, info.price_DragonCactus, info.price_DragonAtlantis, info.price_DragonFineMine, info.price_DragonScoprion,
        };
        // Maps each dragon to its page in the Dragons tab. Pages 0, 1 and 6 hold two cards each
        // and the others hold one; for example, dragon 9 is on page 6.
        int[] pageOf = { 0, 0, 1, 1, 2, 3, 4, 5, 6, 6 };
        shop.allInDragons = new GameObject[7];
        // Only page 0 starts active; Player reports the first active page.
        for (int p = 0; p < 7; p++) shop.allInDragons[p] = Panel("DragonsPage" + p, shop.pn_All[0], p == 0);
        shop.typeDragons = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            // Dragons 0, 1 and 3 (Fire, Forest, Air) cost silver; the other seven cost gold.
            Sprite coin = i == 0 || i == 1 || i == 3 ? silver : gold;
            // extraIcon is set for dragons 2 to 9, so only Fire and Forest cards lack an Element2
            // picture and have Coin and Price one index earlier.
            shop.typeDragons[i] = Card("DragonCard" + i, shop.allInDragons[pageOf[i]], DragonNames[i], dragonPrices[i], coin, true, i >= 2);
        }
        shop.txt_DragonFire = info.txt_DragonFire;
        shop.txt_DragonForest = info.txt_DragonForest;
        shop.txt_DragonLandWorm = info.txt_DragonLandWorm;
        shop.txt_DragonAir = info.txt_DragonAir;
        shop.txt_DragonExplorer = info.txt_DragonExplorer;
        shop.txt_DragonTitan = info.txt_DragonTitan;
        shop.txt_DragonCactus = info.txt_DragonCactus;
        shop.txt_DragonAtlantis = info.txt_DragonAtlantis;
        shop.txt_DragonFireMine = info.txt_DragonFireMine;
        shop.txt_DragonScorpion = info.txt_DragonScorpion;

        string[] habitatNames = { "Red Rock", "Green Grove", "Yellow Plateau" };
        int[] habitatPrices = { info.price_RedRock, info.price_GreenGraves, info.price_YellowPlateu };
        shop.allTowns = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            shop.allTowns[i] = Card("HabitatCard" + i, shop.pn_All[1], habitatNames[i], habitatPrices[i], silver, false, false);
            // Habitat cards get an extra "Dragons" picture as child 4, after Picture, Name, Price
            // and Coin.
            Picture("Dragons", shop.allTowns[i], new Sprite("Dragons of " + habitatNames[i]));
        }
        shop.txt_Towns = new[] { info.txt_RedRock, info.txt_GreenGraves, info.txt_YellowPlateau };

        string[] buildingNames = { "Farm", "Large Farm", "Nest", "Breeding Den", "Evocation Temple" };
        int[] buildingPrices = { info.price_Farm, info.price_LargeFarm, info.price_Nest, info.price_BreedingDen, info.price_EvocationTemple };
        shop.allInBuilding = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // Farm and Large Farm cost silver; Nest, Breeding Den and Evocation Temple cost gold.
            shop.allInBuilding[i] = Card("BuildingCard" + i, shop.pn_All[2], buildingNames[i], buildingPrices[i], i < 2 ? silver : gold, false, false);
        }
        shop.txt_Builings = new[] { info.txt_Farm, info.txt_LargeFarm, info.txt_Nest, info.txt_BreedingDen, info.txt_EvolutionTemple };

        string[] decorNames = { "Stone Path", "Diamond Banner", "Fire Banner", "Forest Banner", "Magic Banner", "Water Banner", "Flower Bed", "Lagre Flower Bed" };
        int[] decorPrices =
        {
            info.price_StonePath, info.price_DiamonBanner, info.price_FireBanner, info.price_ForestBanner, info.price_MagicBanner,
            info.price_WaterBanner, info.price_FlowerBed, info.price_LagreFlowerBed,
        };
        shop.allInDecors = new GameObject[8];
        for (int i = 0; i < 8; i++)
        {
            shop.allInDecors[i] = Card("DecorCard" + i, shop.pn_All[3], decorNames[i], decorPrices[i], silver, false, false);
        }
        // The last decor card carries its name at child 6.
        Panel("Placeholder", shop.allInDecors[7]);
        Panel("Placeholder", shop.allInDecors[7]);
        // Cards hold Picture, Name, Price and Coin at indices 0–3, and the two placeholders take 4
        // and 5, so Title is created at index 6.
        Label("Title", shop.allInDecors[7], decorNames[7]);
        shop.txt_Decors = new[]
        {
            info.txt_StonePaths, info.txt_DiamondBanner, info.txt_FireBanner, info.txt_ForestBanner, info.txt_MagicBanner,
            info.txt_WaterBanner, info.txt_FlowerBed, info.txt_LargeFlowerBed,
        };

        // Each image array reads child 0 of its cards, which Card always creates as the Picture.
        shop.typeDragonsImg = Array.ConvertAll(shop.typeDragons, c => c.transform.GetChild(0).GetComponent<Image>());
        shop.typeTownsImg = Array.ConvertAll(shop.allTowns, c => c.transform.GetChild(0).GetComponent<Image>());
        shop.typeBuildingImg = Array.ConvertAll(shop.allInBuilding, c => c.transform.GetChild(0).GetComponent<Image>());
        shop.typeDecorsImg = Array.ConvertAll(shop.allInDecors, c => c.transform.GetChild(0).GetComponent<Image>());

        // The buy dialog starts hidden. Its body's children, in order, are Frame, Close,
        // Description, Picture, Element1, Element2, Coin, Cost, Buy, Placeholder and Name (0–10).
        // Player.Shop reads indices 10, 7, 6, 3 and 2.
        shop.dialogBuy = Panel("BuyDialog", market, false);
        GameObject body = Panel("Body", shop.dialogBuy);
        Panel("Frame", body);
        Panel("Close", body);
        Label("Description", body);
        Picture("Picture", body);
        Picture("Element1", body);
        Picture("Element2", body);
        Picture("Coin", body);
        Label("Cost", body);
        Make("Buy", body, true, typeof(RectTransform), typeof(Image), typeof(Button));
        Panel("Placeholder", body);
        Label("Name", body);
        return market;
    }

    private static GameObject BuildDialog(GameObject canvas)
    {
        // The dialog's four panels are children 0–3 (Food, Hatched, Info, Dragon), all hidden, and
        // Player.Dialog finds them by these indices. HatchedPanel's five placeholders put its
        // Dragon picture at index 5. DragonPanel's children are Name, Habitat, Dragon, Info,
        // FoodBar, LevelHolder, Element1, Element2, three placeholders and FoodHolder, so Food
        // ends up under child 11.
        GameObject dialog = Panel("Dialog", canvas, false);
        Panel("FoodPanel", dialog, false);
        GameObject hatched = Panel("HatchedPanel", dialog, false);
        for (int i = 0; i < 5; i++) Panel("Placeholder", hatched);
        Picture("Dragon", hatched);
        GameObject info = Panel("InfoPanel", dialog, false);
        Label("Title", info);
        Label("Body", info);
        GameObject dragon = Panel("DragonPanel", dialog, false);
        Label("Name", dragon);
        Picture("Habitat", dragon);
        Picture("Dragon", dragon);
        Label("Info", dragon);
        Picture("Fill", Panel("FoodBar", dragon)).fillAmount = 0;
        Label("Level", Panel("LevelHolder", dragon));
        Picture("Element1", dragon);
        Picture("Element2", dragon);
        for (int i = 0; i < 3; i++) Panel("Placeholder", dragon);
        Label("Food", Panel("FoodHolder", dragon));
        return dialog;
    }
}
