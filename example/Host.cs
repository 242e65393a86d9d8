// The host does Unity's part: it registers the scenes, loads Main, and turns typed commands into the
// player's clicks, picks, keys and mouse, running a frame after each.
using System;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Start must be called once before any Do; both act only through the shared static state of
/// Engine, SceneManager and Input, so each command sees whatever scene the last frame left.
/// </summary>
public static class Host
{
    public static void Start()
    {
        // Invariant culture makes float.Parse read "0.5" and makes printed numbers use a dot on
        // every machine, so a script of commands behaves alike everywhere.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Engine.Reset comes first: it clears objects, coroutines, time, input and settings and
        // resets SceneManager, and only then are the three scene builders registered.
        Engine.Reset();
        SceneManager.Register("Main", Scenes.MainMenu);
        SceneManager.Register("GameScene", Scenes.GameScene);
        SceneManager.Register("Quiz", Scenes.Quiz);
        // LoadScene only asks for Main; the frame below ends by building it, and because Frame
        // then returns true, a second frame runs in which the menu's behaviours get Awake and
        // Start.
        SceneManager.LoadScene("Main");
        Frames(1);
    }

    /// <summary>Runs frames; a frame that loads a scene is followed by one more, in which the scene starts.</summary>
    static void Frames(int count)
    {
        // The inner loop repeats until a frame loads nothing, so a click that loads GameScene
        // costs two frames under Frames(1).
        for (int i = 0; i < count; i++)
            while (Engine.Frame())
            {
            }
    }

    public static void Do(string line)
    {
        // "select Quality 1" splits into the command "select", rest "Quality 1", name "Quality"
        // and value "1"; a one-word line leaves rest, name and value empty.
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        string[] nameAndValue = rest.Split(' ', 2);
        string name = nameAndValue[0], value = nameAndValue.Length > 1 ? nameAndValue[1] : "";
        try
        {
            switch (words[0])
            {
                case "":
                    return;
                case "click":
                    // Find prints and returns null for a hidden or unknown button, so the click is
                    // skipped, yet the frame at the end still runs.
                    Find<Button>(name)?.onClick.Invoke();
                    break;
                case "select":
                    TMP_Dropdown dropdown = Find<TMP_Dropdown>(name);
                    if (dropdown != null)
                    {
                        // The listener wired by Scenes is raised after the value is set, as a pick
                        // by the player would; text that is not a number is caught below.
                        dropdown.value = int.Parse(value);
                        dropdown.onValueChanged.Invoke();
                    }
                    break;
                case "slide":
                    Scrollbar scrollbar = Find<Scrollbar>(name);
                    if (scrollbar != null)
                    {
                        scrollbar.value = float.Parse(value);
                        scrollbar.onValueChanged.Invoke();
                    }
                    break;
                case "type":
                    TMP_InputField field = Find<TMP_InputField>(name);
                    if (field != null)
                        field.text = value;
                    break;
                case "press":
                    // For "press E" the key is down for exactly one frame and is released before
                    // the next command, so this case returns to skip the usual extra frame; an
                    // unknown key name throws ArgumentException, caught below.
                    KeyCode key = Enum.Parse<KeyCode>(rest);
                    Input.SetKey(key, true);
                    Frames(1);
                    Input.SetKey(key, false);
                    return;
                case "hold":
                case "release":
                    // Unlike press, the key stays as set across all later frames until the
                    // opposite command.
                    Input.SetKey(Enum.Parse<KeyCode>(rest), words[0] == "hold");
                    break;
                case "axis":
                    // Axis names may hold spaces, so the last space splits: "axis Mouse X 0.5"
                    // sets "Mouse X" to 0.5; with no space, last is -1 and the range throws
                    // ArgumentOutOfRangeException, an ArgumentException caught below.
                    int last = rest.LastIndexOf(' ');
                    Input.SetAxis(rest[..last], float.Parse(rest[(last + 1)..]));
                    break;
                case "wait":
                    // Seconds become whole frames: if deltaTime were 0.02, "wait 1" would run 50
                    // frames and "wait 0.01" none; no extra frame follows.
                    Frames((int)Math.Round(float.Parse(rest) / Time.deltaTime));
                    return;
                case "show":
                    Show();
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    return;
            }
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException)
        {
            // Only parse errors are caught, and a line that cannot be read runs no frame.
            Console.WriteLine("cannot read: " + line);
            return;
        }
        // Every other command is followed by one frame, so its listeners, scene loads and input
        // take effect before the next line.
        Frames(1);
    }

    /// <summary>The component on an active object of that name; a hidden or unknown one is said so.</summary>
    static T Find<T>(string name) where T : Component
    {
        // Objects are searched in creation order, and the first active one with that name and a T
        // wins, so a same-named object without T is passed over.
        T found = Engine.objects.Where(o => o.name == name && o.activeInHierarchy)
            .Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
        if (found == null)
            Console.WriteLine($"no {typeof(T).Name} named {name} to be seen");
        return found;
    }

    static void Show()
    {
        Console.WriteLine($"scene {SceneManager.activeScene}, screen {Screen.width}x{Screen.height} " +
            $"{(Screen.fullScreen ? "fullscreen" : "windowed")}, quality {QualitySettings.GetQualityLevel()}, " +
            $"cursor {Cursor.lockState}{(Cursor.visible ? "" : " hidden")}");
        foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
        {
            // Null and empty entries are dropped and an object left with none is not printed; a
            // dropdown shows the text of its selected option.
            string[] seen = new[]
            {
                o.GetComponent<Text>()?.text,
                o.GetComponent<TMP_Text>()?.text,
                o.GetComponent<Image>()?.sprite is Sprite sprite ? "picture " + sprite.name : null,
                o.GetComponent<TMP_Dropdown>() is TMP_Dropdown dropdown ? dropdown.options[dropdown.value].text : null,
                o.GetComponent<Scrollbar>() is Scrollbar scrollbar ? $"{scrollbar.value:0.00}" : null,
                o.GetComponent<TMP_InputField>() is TMP_InputField field ? $"input \"{field.text}\"" : null,
                o.GetComponent<Button>() != null ? "button" : null,
                o.GetComponent<Outline>() is { enabled: true } ? "outline on" : null,
                o.GetComponent<MeshRenderer>() is MeshRenderer marker ? "colour " + marker.sharedMaterial.GetColor("_Color") : null,
                o.GetComponent<CharacterController>() != null || o.GetComponent<Camera>() != null
                    ? $"position {o.transform.position}, rotation {o.transform.rotation.eulerAngles}" : null,
            }.Where(s => !string.IsNullOrEmpty(s)).ToArray();
            if (seen.Length > 0)
                Console.WriteLine(o.name + ": " + string.Join(", ", seen));
        }
    }
}
