using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Stopwatch = System.Diagnostics.Stopwatch;

/// <summary>
/// Does the engine's part of a run: sets the paths, creates each scene's root objects from its
/// view "Views/&lt;Scene&gt;Scene" (as the scene file would), runs the frames, and plays the user's
/// part from plain commands, answering each with the screen as text.
/// </summary>
public static class Host
{
    public const float FrameTime = 1f / 30f;

    /// <summary>Frames run after each command, so that what it sets off shows on the screen.</summary>
    public const int SettleFrames = 3;

    /// <summary>The navmesh demo's scene, which runs as in the editor: its data folder (beside assets/) is Application.dataPath.</summary>
    const string NavMeshScene = "Control";

    public static bool Quit { get; private set; }

    /// <summary>Sets the paths and loads the scene, whose first frame runs (the player shows its screen, then settles).</summary>
    public static void Start(string scene, string saveDir)
    {
        Directory.CreateDirectory(saveDir);
        Application.dataPath = scene == NavMeshScene ? Path.GetFullPath("navmesh") : Path.Combine(AppContext.BaseDirectory, "assets.zip");
        Application.persistentDataPath = saveDir;
        SceneManager.sceneLoader = LoadScene;
        Quit = false;
        LoadScene(scene);
        RunFrames(1);
    }

    static void LoadScene(string scene)
    {
        GameObject view = Resources.Load<GameObject>("Views/" + scene + "Scene");
        if (view == null)
            throw new InvalidOperationException("No view for scene " + scene);
        Object.Instantiate(view).name = view.name;
    }

    /// <summary>
    /// Runs count frames at the engine's pace, FrameTime of real time each (the network, the real-time
    /// timers and the threads the game starts keep to the clock, as on a device).
    /// </summary>
    public static void RunFrames(int count)
    {
        Stopwatch clock = Stopwatch.StartNew();
        for (int i = 0; i < count && !Quit; i++)
        {
            PlayerLoop.RunFrame(FrameTime);
            Quit = Application.isQuitRequested;
            int ahead = (int)((i + 1) * FrameTime * 1000f - clock.ElapsedMilliseconds);
            if (ahead > 0)
                Thread.Sleep(ahead);
        }
    }

    /// <summary>
    /// Runs one command: click PATH, toggle PATH, type PATH TEXT, key NAME, swipe up|down|left|right [PATH],
    /// mouse X Y, pause, resume, wait N, quit. PATH starts with the name of an active object, e.g. LoginDlg/StartBtn;
    /// X Y is a screen point in pixels from the bottom left, where the left mouse button is pressed and released;
    /// pause and resume send the app to the background and bring it back.
    /// </summary>
    public static void Run(string line)
    {
        string[] words = line.Trim().Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        switch (words[0])
        {
            case "click":
                GameObject target = Find(words[1]);
                Act(() => Click(target));
                break;
            case "toggle":
                Toggle toggle = Find(words[1]).GetComponent<Toggle>();
                Act(() => toggle.isOn = !toggle.isOn);
                break;
            case "type":
                InputField input = Find(words[1]).GetComponent<InputField>();
                Act(() => input.text = words.Length > 2 ? words[2] : "");
                break;
            case "key":
                KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), words[1], true);
                Input.SetKey(key, true);
                RunFrames(1);
                Input.SetKey(key, false);
                break;
            case "swipe":
                Swipe(words[1], words.Length > 2 ? Find(words[2]) : null);
                break;
            case "mouse":
                Input.SetMousePosition(new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0f));
                Input.SetMouseButton(0, true);
                RunFrames(1);
                Input.SetMouseButton(0, false);
                break;
            case "pause":
            case "resume":
                PlayerLoop.SendApplicationPause(words[0] == "pause");
                break;
            case "wait":
                RunFrames(int.Parse(words[1]));
                return;
            case "quit":
                Quit = true;
                return;
            default:
                throw new ArgumentException("Unknown command: " + words[0]);
        }
        RunFrames(SettleFrames);
    }

    /// <summary>Runs what a user's action sets off: an exception in the game's handlers is logged and the run goes on, as the engine's event system does.</summary>
    static void Act(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    static GameObject Find(string path)
    {
        int slash = path.IndexOf('/');
        GameObject root = GameObject.Find(slash < 0 ? path : path.Substring(0, slash));
        Transform found = root == null ? null : slash < 0 ? root.transform : root.transform.Find(path.Substring(slash + 1));
        if (found == null || !found.gameObject.activeInHierarchy)
            throw new ArgumentException("Nothing active at " + path);
        return found.gameObject;
    }

    static void Click(GameObject target)
    {
        Button button = target.GetComponent<Button>();
        if (button != null)
            button.onClick.Invoke();
        else
            ExecuteEvents.ExecuteHierarchy(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
    }

    /// <summary>
    /// A finger pressed in the middle of the screen, moved a third of the screen, released. With a target
    /// (the object under the finger, as the event system's raycast would find it) the finger also drags it:
    /// the drag begins on the first move, follows each move and ends at the release.
    /// </summary>
    static void Swipe(string direction, GameObject target)
    {
        float dx = direction == "left" ? -1f : direction == "right" ? 1f : 0f;
        float dy = direction == "down" ? -1f : direction == "up" ? 1f : 0f;
        float cx = Screen.width / 2f, cy = Screen.height / 2f, length = Screen.width / 3f;
        PointerEventData drag = new PointerEventData(EventSystem.current);
        drag.pointerId = 0;
        drag.position = new Vector2(cx, cy);
        Touch(drag.position, TouchPhase.Began);
        for (int i = 1; i <= 4; i++)
        {
            Vector2 at = new Vector2(cx + dx * length * i / 4f, cy + dy * length * i / 4f);
            if (target != null)
                Drag(target, drag, at, i == 1 ? ExecuteEvents.beginDragHandler : null);
            Touch(at, TouchPhase.Moved);
        }
        Vector2 to = new Vector2(cx + dx * length, cy + dy * length);
        if (target != null)
            Drag(target, drag, to, null);
        Touch(to, TouchPhase.Ended);
        if (target != null)
            Act(() => ExecuteEvents.ExecuteHierarchy(target, drag, ExecuteEvents.endDragHandler));
        Input.SetTouches(new Touch[0]);
    }

    /// <summary>The dragged finger moves to position: the drag begins there first when begin is given, then drags.</summary>
    static void Drag(GameObject target, PointerEventData drag, Vector2 position, ExecuteEvents.EventFunction<IBeginDragHandler> begin)
    {
        drag.delta = position - drag.position;
        drag.position = position;
        Act(() =>
        {
            if (begin != null)
            {
                drag.dragging = true;
                ExecuteEvents.ExecuteHierarchy(target, drag, begin);
            }
            ExecuteEvents.ExecuteHierarchy(target, drag, ExecuteEvents.dragHandler);
        });
    }

    static void Touch(Vector2 position, TouchPhase phase)
    {
        Touch touch = new Touch();
        touch.position = position;
        touch.phase = phase;
        Input.SetTouches(new Touch[] { touch });
        RunFrames(1);
    }

    /// <summary>
    /// The open dialogs (active objects whose script's name ends in "Dlg") and the combat's view, with their
    /// visible texts (the combat's board as its rows of pieces), then the lines the scripts draw as gizmos.
    /// </summary>
    public static string ScreenText()
    {
        StringBuilder sb = new StringBuilder();
        foreach (MonoBehaviour script in Object.FindObjectsOfType(typeof(MonoBehaviour)))
        {
            MileTro.CFCombat combat = script as MileTro.CFCombat;
            if (!(script.GetType().Name.EndsWith("Dlg") || combat != null) || !script.gameObject.activeInHierarchy || !Visible(script.transform))
                continue;
            sb.Append('[').Append(script.gameObject.name).Append(']');
            foreach (Text text in script.GetComponentsInChildren<Text>())
            {
                if (text.enabled && !string.IsNullOrEmpty(text.text) && Visible(text.transform))
                    sb.Append(' ').Append(text.text.Replace('\n', ' ')).Append(" |");
            }
            sb.AppendLine();
            if (combat != null && combat.map != null && combat.map.Blocks != null)
                Board(sb, combat.map.Blocks);
        }
        foreach (string line in Gizmos.Repaint())
            sb.Append("[gizmo] ").AppendLine(line);
        return sb.ToString();
    }

    /// <summary>The board's rows from the top, each cell the key of the piece shown on it ("." for none).</summary>
    static void Board(StringBuilder sb, MileTro.CBlock[][] blocks)
    {
        foreach (MileTro.CBlock[] row in blocks)
        {
            sb.Append("[board]");
            foreach (MileTro.CBlock block in row)
            {
                string key = block.Element == null ? null : block.Element.ElementKey;
                sb.Append(' ').Append(string.IsNullOrEmpty(key) ? "." : key);
            }
            sb.AppendLine();
        }
    }

    /// <summary>False when a CanvasGroup on the way up hides it (dialogs hidden by alpha).</summary>
    static bool Visible(Transform t)
    {
        for (; t != null; t = t.parent)
        {
            CanvasGroup group = t.GetComponent<CanvasGroup>();
            if (group != null && group.alpha <= 0f)
                return false;
        }
        return true;
    }
}
