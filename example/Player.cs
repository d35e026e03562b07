/*
 * Plays the scene built by Island from typed text commands and reports the screen as text. The
 * constructor loads the scene, runs one frame and takes a first snapshot. Run passes each command
 * to Execute, which sets Input state and EventSystem.pointerOnUI and advances Engine.Frame. Run
 * then compares a fresh Screen snapshot with the previous one and prints what differs. Screen
 * reads the UI and map through fixed child indices that match the order in which Island creates
 * children, so the two files must change together.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Plays the game: loads the scene, turns typed commands into input for a number of frames and
/// tells what the screen shows. This is the engine's part only; the game is the scripts in src/.
/// </summary>
public class Player
{
    /// <summary>
    /// Every simulated frame advances 0.05 seconds, so "wait 1" runs 20 frames.
    /// </summary>
    public const float FrameSeconds = 0.05f;
    /// <summary>
    /// Drag, pan and pinch spread their movement over this many frames.
    /// </summary>
    private const int Steps = 10;
    /// <summary>
    /// The snapshot from the last successful command, used as the baseline for the next diff.
    /// </summary>
    private Dictionary<string, string> lastScreen = new Dictionary<string, string>();

    public Player(bool cameraManager = false)
    {
        Island.Load(cameraManager);
        // One frame runs before the first snapshot, so the baseline shows the scene after a frame
        // rather than straight after building.
        Engine.Frame(FrameSeconds);
        lastScreen = Screen();
    }

    public bool Ended { get; private set; }

    /// <summary>Runs one command and returns what changed on the screen (all of it for show).</summary>
    public string Run(string line)
    {
        // A null separator splits on any whitespace, and RemoveEmptyEntries drops runs of it. A
        // blank line runs nothing and leaves the snapshot unchanged.
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return string.Empty;
        string error = Execute(words);
        // An error returns before the screen is re-read, so the next diff still compares against
        // the state before the failed command.
        if (error != null) return error + Environment.NewLine;
        if (Engine.QuitRequested) Ended = true;
        Dictionary<string, string> screen = Screen();
        bool all = words[0] == "show";
        var lines = new StringBuilder();
        foreach (var entry in screen)
        {
            // A line is printed when its key is new or its value changed, or for every key on
            // "show". For example, a gold change prints only the "hud" line.
            if (all || !lastScreen.TryGetValue(entry.Key, out string before) || before != entry.Value) lines.AppendLine(entry.Key + ": " + entry.Value);
        }
        // Keys present last time but missing now, such as a panel that closed, are reported as
        // gone.
        foreach (string gone in lastScreen.Keys.Where(k => !screen.ContainsKey(k))) lines.AppendLine(gone + ": (gone)");
        lastScreen = screen;
        if (Ended) lines.AppendLine("the game has quit");
        return lines.Length == 0 ? "(no change)" + Environment.NewLine : lines.ToString();
    }

    /// <summary>Null when the command ran, else one line saying what is wrong.</summary>
    private string Execute(string[] words)
    {
        switch (words[0])
        {
            case "show":
                // "show" runs no frame; Run prints the whole snapshot for it.
                return null;
            case "quit":
                // "quit" runs no frame; Run then appends the quit line.
                Ended = true;
                return null;
            case "wait":
                // Invariant culture means "0.5" parses the same on any machine. Negative times and
                // extra words are rejected.
                if (words.Length != 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) || seconds < 0) return "usage: wait <seconds>";
                // The frame count is rounded: 1 second gives 20 frames, while 0.02 seconds rounds
                // to 0 and runs none. The loop stops early once the game requests quit.
                for (int i = 0; i < Math.Round(seconds / FrameSeconds) && !Engine.QuitRequested; i++) Engine.Frame(FrameSeconds);
                return null;
            case "key":
                // Enum.TryParse also accepts plain numbers, so IsDefined is what rejects a number
                // that is no KeyCode member.
                if (words.Length != 2 || !Enum.TryParse(words[1], out KeyCode key) || !Enum.IsDefined(typeof(KeyCode), key)) return "unknown key: " + string.Join(" ", words.Skip(1));
                // The key is held for exactly one frame, then released.
                Input.SetKey(key, true);
                Engine.Frame(FrameSeconds);
                Input.SetKey(key, false);
                return null;
            case "tap":
                // Two numeric words mean a world point. If they do not parse, a three-word tap
                // falls through to the usage message.
                if (words.Length == 3 && TryPoint(words[1], words[2], out Vector3 point)) return Tap(point, null);
                if (words.Length != 2) return "usage: tap <path> | tap <x> <y>";
                GameObject target = FindShown(words[1], out string missing);
                // A path tap aims at the object's origin and sends the mouse messages to that
                // object directly, without a raycast.
                return target == null ? missing : Tap(target.transform.position, target);
            case "drag":
                if (words.Length != 4 || !TryPoint(words[2], words[3], out Vector3 to)) return "usage: drag <path> <x> <y>";
                GameObject dragged = FindShown(words[1], out string absent);
                if (dragged != null) Drag(dragged, to);
                // absent is null when the object was found and dragged, so the command reports
                // success.
                return absent;
            case "press":
                return Press(words);
            case "pan":
                if (words.Length != 3 || !TryPoint(words[1], words[2], out Vector3 by)) return "usage: pan <dx> <dy>";
                Pan(by);
                return null;
            case "rightclick":
                // The right button is down for one frame and up for the next.
                Input.SetMouseButton(1, true);
                Engine.Frame(FrameSeconds);
                Input.SetMouseButton(1, false);
                Engine.Frame(FrameSeconds);
                return null;
            case "pinch":
                if (words.Length != 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float pixels)) return "usage: pinch <pixels>";
                Pinch(pixels);
                return null;
            default:
                return "unknown command: " + words[0];
        }
    }

    private static bool TryPoint(string x, string y, out Vector3 point)
    {
        // &= does not short-circuit, so both words are always parsed. A word that fails to parse
        // leaves 0 in its coordinate.
        bool ok = float.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out float px);
        ok &= float.TryParse(y, NumberStyles.Float, CultureInfo.InvariantCulture, out float py);
        point = new Vector3(px, py, 0);
        return ok;
    }

    /// <summary>A path of names ("Town/Buildings/FarmLand1", "NestSite1/DragonReady"); it starts at a root object or at any object.</summary>
    public static GameObject FindPath(string path)
    {
        string[] parts = path.Split('/');
        GameObject found = Island.Roots.FirstOrDefault(r => r.name == parts[0]) ?? Island.Roots.SelectMany(All).FirstOrDefault(go => go.name == parts[0]);
        for (int i = 1; i < parts.Length && found != null; i++)
        {
            found = Children(found).FirstOrDefault(c => c.name == parts[i]);
        }
        return found;
    }

    /// <summary>The object at the path when it is on the screen; else null and the line saying why.</summary>
    private static GameObject FindShown(string path, out string error)
    {
        GameObject found = FindPath(path);
        error = found == null ? "no object at " + path : !found.activeInHierarchy ? "not on the screen: " + path : null;
        return error == null ? found : null;
    }

    private static IEnumerable<GameObject> Children(GameObject go)
    {
        foreach (Transform child in go.transform) yield return child.gameObject;
    }

    /// <summary>
    /// Pre-order: the object, then each child's subtree in sibling order.
    /// </summary>
    private static IEnumerable<GameObject> All(GameObject go)
    {
        return new[] { go }.Concat(Children(go).SelectMany(All));
    }

    /// <summary>A one-finger tap: touch began, then ended; the mouse follows the touch.</summary>
    private string Tap(Vector3 world, GameObject target)
    {
        // For a bare point, the collider found by a 2D raycast there becomes the target. With no
        // hit, the tap still sets input for two frames but sends no mouse messages.
        Vector3 screen = Camera.main.WorldToScreenPoint(world);
        if (target == null)
        {
            RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(screen), Vector3.forward, Mathf.Infinity);
            if (hit) target = hit.collider.gameObject;
        }
        // pointerOnUI is set to false so the press reads as map input rather than UI input.
        EventSystem.pointerOnUI = false;
        Input.mousePosition = new Vector3(screen.x, screen.y, 0);
        Input.SetMouseButton(0, true);
        Input.SetTouches(new Touch { fingerId = 0, position = screen, phase = TouchPhase.Began });
        // Touch Began and mouse down happen in the first frame with OnMouseDown, and touch Ended
        // and mouse up in the second with OnMouseUp. The touch list is emptied afterwards.
        Engine.Frame(FrameSeconds, () => target?.SendMessage("OnMouseDown"));
        Input.SetMouseButton(0, false);
        Input.SetTouches(new Touch { fingerId = 0, position = screen, phase = TouchPhase.Ended });
        Engine.Frame(FrameSeconds, () => target?.SendMessage("OnMouseUp"));
        Input.SetTouches();
        return null;
    }

    /// <summary>Press on the object, move the mouse to the world point over several frames, release.</summary>
    private void Drag(GameObject target, Vector3 to)
    {
        // Positions are interpolated in screen space. For example, from (100, 100) to (200, 300),
        // step 5 puts the mouse at (150, 200). The drag uses 12 frames: press, ten moves each
        // sending OnMouseDrag, then release.
        Vector3 start = Camera.main.WorldToScreenPoint(target.transform.position);
        Vector3 end = Camera.main.WorldToScreenPoint(to);
        EventSystem.pointerOnUI = false;
        Input.mousePosition = new Vector3(start.x, start.y, 0);
        Input.SetMouseButton(0, true);
        Engine.Frame(FrameSeconds, () => target.SendMessage("OnMouseDown"));
        for (int i = 1; i <= Steps; i++)
        {
            Input.mousePosition = new Vector3(start.x + (end.x - start.x) * i / Steps, start.y + (end.y - start.y) * i / Steps, 0);
            Engine.Frame(FrameSeconds, () => target.SendMessage("OnMouseDrag"));
        }
        Input.SetMouseButton(0, false);
        Engine.Frame(FrameSeconds, () => target.SendMessage("OnMouseUp"));
    }

    /// <summary>Hold the left button on the map and move it by (dx, dy) pixels.</summary>
    private void Pan(Vector3 by)
    {
        // The drag starts at the screen centre and runs eleven frames (i = 0 to 10), the last
        // reaching centre + by, before the release frame. With by = (50, 0), the mouse moves 5
        // pixels per frame.
        Vector3 start = new Vector3(UnityEngine.Screen.width / 2f, UnityEngine.Screen.height / 2f, 0);
        EventSystem.pointerOnUI = false;
        Input.mousePosition = start;
        Input.SetMouseButton(0, true);
        for (int i = 0; i <= Steps; i++)
        {
            Input.mousePosition = start + by * ((float)i / Steps);
            Engine.Frame(FrameSeconds);
        }
        Input.SetMouseButton(0, false);
        Engine.Frame(FrameSeconds);
    }

    /// <summary>Two fingers moving together (positive pixels) or apart (negative).</summary>
    private void Pinch(float pixels)
    {
        float centreX = UnityEngine.Screen.width / 2f, centreY = UnityEngine.Screen.height / 2f;
        // The two fingers start 200 + |pixels| apart on the centre line, and each moves pixels/20
        // per frame. Traced for pixels = 100: gap 300, step 5, half-gap 150 shrinking to 100,
        // ending 200 apart. For -100 the half-gap grows from 150 to 200. Frame 0 is Began, frames
        // 1–10 are Moved and frame 11 is Ended, with zero delta on the first and last.
        float gap = 200f + Math.Abs(pixels);
        float step = pixels / Steps / 2;
        EventSystem.pointerOnUI = false;
        for (int i = 0; i <= Steps + 1; i++)
        {
            float moved = i == 0 || i > Steps ? 0 : step;
            float half = gap / 2 - step * Math.Min(i, Steps);
            TouchPhase phase = i == 0 ? TouchPhase.Began : i > Steps ? TouchPhase.Ended : TouchPhase.Moved;
            Input.SetTouches(
                new Touch { fingerId = 0, position = new Vector2(centreX - half, centreY), deltaPosition = new Vector2(moved, 0), phase = phase },
                new Touch { fingerId = 1, position = new Vector2(centreX + half, centreY), deltaPosition = new Vector2(-moved, 0), phase = phase });
            Engine.Frame(FrameSeconds);
        }
        Input.SetTouches();
    }

    /// <summary>What a UI button does: call a public handler of a scene component, pointer on the UI.</summary>
    private string Press(string[] words)
    {
        // The type is looked up by name in the game scripts' assembly. The component is the first
        // one found in depth-first order across all roots. The method is the first public one with
        // the given name and parameter count.
        string[] name = words.Length >= 2 ? words[1].Split('.') : new string[0];
        if (name.Length != 2 || words.Length > 3) return "usage: press <Component>.<Method> [arg]";
        Type type = typeof(GameManager).Assembly.GetType(name[0]);
        // Builds GetComponent<T>() for the named type through reflection so each object can be
        // asked for it.
        MethodInfo getComponent = type == null ? null : typeof(GameObject).GetMethod("GetComponent", Type.EmptyTypes).MakeGenericMethod(type);
        Component component = type == null ? null : Island.Roots.SelectMany(All)
            .Select(go => (Component)getComponent.Invoke(go, null))
            .FirstOrDefault(c => c != null);
        if (component == null) return "no component " + name[0] + " in the scene";
        MethodInfo method = type.GetMethods().FirstOrDefault(m => m.Name == name[1] && m.GetParameters().Length == words.Length - 2);
        if (method == null) return "no handler " + words[1] + (words.Length == 3 ? " taking one argument" : " without arguments");
        object[] args = new object[0];
        if (words.Length == 3)
        {
            try
            {
                // The single argument is converted to the handler's parameter type with invariant
                // culture. A FormatException becomes an error line.
                args = new[] { Convert.ChangeType(words[2], method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
            }
            catch (FormatException)
            {
                return "bad argument for " + words[1] + ": " + words[2];
            }
        }
        // The handler runs inside one frame with pointerOnUI true, as a UI button press would, and
        // the flag is cleared afterwards.
        EventSystem.pointerOnUI = true;
        Engine.Frame(FrameSeconds, () => method.Invoke(component, args));
        EventSystem.pointerOnUI = false;
        return null;
    }

    /// <summary>What the screen shows, line by line.</summary>
    public Dictionary<string, string> Screen()
    {
        var screen = new Dictionary<string, string>();
        GameManager game = GameManager.Instance;
        UiControl ui = UiControl.Instance;
        GameSceneController scene = GameSceneController.Instance;
        // Experience fill is shown with two decimals, so 0.5 prints as 0.50.
        screen["hud"] = string.Format(CultureInfo.InvariantCulture, "level {0}, gold {1}, silver {2}, food {3}, exp bar {4:0.00}",
            game.txt_level.text, game.txt_coinGold.text, game.txt_coinSilver.text, game.txt_countFood.text, game.img_exp.fillAmount);
        screen["name"] = "\"" + scene.txt_Name.text + "\"";
        // Lists the indices of the active buttons, separated by spaces, such as "0 1 2 13".
        screen["buttons"] = string.Join(" ", Enumerable.Range(0, scene.listBtnUI.Length).Where(i => scene.listBtnUI[i].activeInHierarchy));
        GameObject axe = scene.listBtnUI[13];
        if (axe.activeInHierarchy)
        {
            bool off = !axe.GetComponent<Button>().enabled;
            // Button 13's line adds its colour and "off" only when its Button component is
            // disabled.
            screen["button 13"] = "price " + TextOf(axe, 0) + (off ? ", " + ColourName(axe.GetComponent<Image>().color) + ", off" : "");
        }
        for (int i = 14; i <= 16; i++)
        {
            GameObject button = scene.listBtnUI[i];
            if (button.activeInHierarchy) screen["button " + i] = "level " + TextOf(button, 1) + ", " + SpriteOf(button, 2);
        }
        if (ui.pn_Market.activeInHierarchy) Shop(screen, ShopManager.Instance);
        if (ui.pn_Dialog.activeInHierarchy) Dialog(screen, ui.pn_Dialog.transform);
        if (ui.pn_Time.activeInHierarchy)
        {
            Transform labels = ui.pn_Time.transform.GetChild(0);
            screen["timer"] = TextOf(labels.gameObject, 0) + " " + TextOf(labels.gameObject, 1);
        }
        if (ui.txt_Add.activeInHierarchy) screen["popup"] = (ui.txt_Add.GetComponent<Text>().text + " " + TextOf(ui.txt_Add, 0)).Trim();
        Plan plan = UnityEngine.Object.FindObjectOfType<Plan>();
        // The progress line appears only while the Plan's time label has text.
        if (plan != null && plan.timeEnd.text != string.Empty)
        {
            screen["progress"] = string.Format(CultureInfo.InvariantCulture, "{0} {1} bar {2:0.00}", plan.nameObject.text, plan.timeEnd.text, plan.imgProcess.fillAmount);
        }
        Camera camera = Camera.main;
        screen["camera"] = string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}) size {2:0.00}",
            camera.transform.position.x, camera.transform.position.y, camera.orthographicSize);
        // Ground's group objects (Trees, Stumps and so on) have no SpriteRenderer, so their
        // children are listed under keys like "map Ground/Trees/Tree1". Every other item,
        // including Bush, gets a single line under its group's name.
        foreach (Transform group in game.Town.transform)
        {
            foreach (Transform item in group)
            {
                if (group.name == "Ground" && item.GetComponent<SpriteRenderer>() == null)
                {
                    foreach (Transform inner in item) MapLine(screen, inner.gameObject, group.name + "/" + item.name);
                }
                else
                {
                    MapLine(screen, item.gameObject, group.name);
                }
            }
        }
        return screen;
    }

    private static void Shop(Dictionary<string, string> screen, ShopManager shop)
    {
        // The tab is the first active tab panel, or -1 when none is active. The page is the first
        // active dragon page.
        int tab = Array.FindIndex(shop.pn_All, t => t.activeSelf);
        string line = "tab " + tab + " " + (tab >= 0 ? shop.pn_All[tab].name : "");
        if (tab == 0) line += ", page " + Array.FindIndex(shop.allInDragons, p => p.activeSelf);
        screen["shop"] = line;
        if (!shop.dialogBuy.activeInHierarchy) return;
        GameObject body = shop.dialogBuy.transform.GetChild(0).gameObject;
        Image coin = body.transform.GetChild(6).GetComponent<Image>();
        // Reads the buy dialog's Name, Cost, Coin, Picture and Description by their child indices;
        // "?" means the coin has no override sprite.
        screen["buy dialog"] = TextOf(body, 10) + ", " + TextOf(body, 7) + " " + (coin.overrideSprite == null ? "?" : coin.overrideSprite.name)
            + ", picture " + SpriteOf(body, 3) + ", \"" + TextOf(body, 2) + "\"";
    }

    private static void Dialog(Dictionary<string, string> screen, Transform dialog)
    {
        // activeSelf is enough here because the dialog itself was checked as active in the
        // hierarchy.
        if (dialog.GetChild(0).gameObject.activeSelf) screen["food panel"] = "open";
        if (dialog.GetChild(1).gameObject.activeSelf) screen["hatched panel"] = SpriteOf(dialog.GetChild(1).gameObject, 5);
        GameObject info = dialog.GetChild(2).gameObject;
        if (info.activeSelf) screen["info panel"] = TextOf(info, 0) + ": \"" + TextOf(info, 1) + "\"";
        GameObject panel = dialog.GetChild(3).gameObject;
        if (panel.activeSelf)
        {
            // Reads the dragon panel by index: child 5 holds Level, child 11 holds Food and child
            // 4's first child is the food bar fill.
            screen["dragon panel"] = string.Format(CultureInfo.InvariantCulture, "{0}, level {1}, food {2}, bar {3:0.00}, picture {4}, habitat {5}, \"{6}\"",
                TextOf(panel, 0), TextOf(panel.transform.GetChild(5).gameObject, 0), TextOf(panel.transform.GetChild(11).gameObject, 0),
                panel.transform.GetChild(4).GetChild(0).GetComponent<Image>().fillAmount, SpriteOf(panel, 2), SpriteOf(panel, 1), TextOf(panel, 3));
        }
    }

    private static void MapLine(Dictionary<string, string> screen, GameObject item, string group)
    {
        // Hidden items get no line, so an object that hides is reported as gone.
        if (!item.activeInHierarchy) return;
        SpriteRenderer look = item.GetComponent<SpriteRenderer>();
        var parts = new List<string>
        {
            string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00})", item.transform.position.x, item.transform.position.y),
            look.sprite.name,
        };
        // A tint is added to the line only when the material colour is not exactly opaque white.
        if (!IsWhite(look.material.color)) parts.Add(ColourName(look.material.color));
        foreach (Transform child in item.transform)
        {
            // Only active children with something visible add words. A MoveMarkers group lists the
            // colours of its active markers, and a child whose sprite name differs from its own
            // name shows it in parentheses, as in "Egg (Egg of Dragon Fire)".
            if (!child.gameObject.activeSelf) continue;
            SpriteRenderer sprite = child.GetComponent<SpriteRenderer>();
            if (child.name == "MoveMarkers")
            {
                parts.Add("move markers " + string.Join(" ", Children(child.gameObject).Where(m => m.activeSelf)
                    .Select(m => ColourName(m.GetComponent<SpriteRenderer>().material.color))));
            }
            else if (child.name == "MoveMarker")
            {
                parts.Add("move marker " + ColourName(sprite.material.color));
            }
            else if (sprite != null && sprite.enabled)
            {
                parts.Add(child.name + (sprite.sprite != null && sprite.sprite.name != child.name ? " (" + sprite.sprite.name + ")" : ""));
            }
        }
        screen["map " + group + "/" + item.name] = string.Join(", ", parts);
    }

    private static string TextOf(GameObject parent, int child)
    {
        return parent.transform.GetChild(child).GetComponent<Text>().text;
    }

    private static string SpriteOf(GameObject parent, int child)
    {
        // Uses the image's overrideSprite and prints "none" when it is null.
        Sprite sprite = parent.transform.GetChild(child).GetComponent<Image>().overrideSprite;
        return sprite == null ? "none" : sprite.name;
    }

    private static bool IsWhite(Color c)
    {
        // Exact comparison: an opaque colour of (1, 1, 1, 0.99) does not count as white.
        return c.r == 1 && c.g == 1 && c.b == 1 && c.a == 1;
    }

    private static string ColourName(Color c)
    {
        // Only the half-transparent case checks alpha; red, green and grey match on exact RGB
        // alone. Any other colour, such as (0.2, 0.4, 0.6, 1), is printed with Color's own
        // ToString.
        if (c.a < 1 && c.r == 1 && c.g == 1 && c.b == 1) return "half-transparent";
        if (c.r == 1 && c.g == 0 && c.b == 0) return "red";
        if (c.r == 0 && c.g == 1 && c.b == 0) return "green";
        if (c.r == 0.5f && c.g == 0.5f && c.b == 0.5f) return "grey";
        return IsWhite(c) ? "white" : c.ToString();
    }
}
