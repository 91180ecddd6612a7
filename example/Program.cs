/*
 * Turns text into game input. Main calls Start once, which clears the engine, registers both
 * scenes, asks for Menu and runs one frame, because Engine.Frame is where a requested scene is
 * built and woken. Run splits each line into words and dispatches on the first. Most commands look
 * objects up through Named, press buttons through the wires Scenes records, or fake physics
 * through Engine.Contact. Errors from bad input are printed and skip the frame step; otherwise one
 * or more frames of FrameTime follow.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host: registers the two scenes, loads "Menu", and reads the player's input as typed commands,
/// one a line; one frame runs after each command.
/// </summary>
public static class Program
{
    /// <summary>
    /// Seconds each simulated frame advances: 0.02 gives 50 frames per simulated second, which
    /// Frames uses to turn a duration into a frame count.
    /// </summary>
    public const float FrameTime = 0.02f;

    public static void Main()
    {
        Start();
        string line;
        // The quit flag is tested before each read, so no input is read once a quit command has
        // set it.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    public static void Start()
    {
        Engine.Reset();
        Scenes.Register();
        UnityEngine.SceneManagement.SceneManager.LoadScene("Menu");
        Engine.Frame(FrameTime);
    }

    /// <summary>Runs one command, then its frames.</summary>
    public static void Run(string line)
    {
        // Splits on single spaces with empty entries dropped, so 'set  Slider 1' still gives three
        // words; tabs are not separators.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # print nothing and run no frame.
        if (words.Length == 0 || words[0].StartsWith("#"))
        {
            return;
        }
        Console.WriteLine("> " + line.Trim());
        // The rest of the line after the command word, for names with spaces: 'touch parking spot'
        // gives rest 'parking spot'.
        string rest = line.Trim().Substring(words[0].Length).Trim();
        // Default of one frame after a command; only wait and stay change it.
        int frames = 1;
        // Looked up before the switch for touch, drive, stay, leave, move and shift; if no Player
        // object is found and null comes back, those commands end in the NullReferenceException
        // handler below.
        GameObject car = GameObject.FindGameObjectWithTag("Player");
        try
        {
            switch (words[0])
            {
                case "click":
                    // The optional third word must parse as an int and must equal the wire's
                    // argument: 'click UiButtonFunction 0' picks NaviBtn. Without it, any wire for
                    // that handler matches.
                    Click(words[1], words.Length > 2 ? (object)int.Parse(words[2]) : null);
                    break;
                case "set":
                    Set(Named(words[1]), Number(words[2]));
                    break;
                case "speed":
                    UnityEngine.Object.FindObjectOfType<RCC_DashboardInputs>().KMH = Number(words[1]);
                    break;
                case "shift":
                    // Any word other than N selects drive: scrollbar 0, gear 0, NGear false; N
                    // gives 0.5, 1 and true, keeping the UI scrollbar, gear button and car in
                    // agreement.
                    bool neutral = words[1] == "N";
                    Named("Scrollbar").GetComponent<Scrollbar>().value = neutral ? 0.5f : 0;
                    Named("Gear").GetComponent<RCC_UIDashboardButton>().gearDirection = neutral ? 1 : 0;
                    car.GetComponent<RCC_CarControllerV3>().NGear = neutral;
                    break;
                case "blink":
                    // At most one indicator is on; any other word, such as 'off', clears both.
                    PlayerController.leftIndicator = words[1] == "left";
                    PlayerController.rightIndicator = words[1] == "right";
                    break;
                case "touch":
                    Touch(rest, car, "Enter");
                    break;
                case "drive":
                    Free(car);
                    // Teleports the car onto the named object, then sends it an Enter contact as
                    // if it had driven in.
                    car.transform.position = Named(rest).transform.position;
                    Touch(rest, car, "Enter");
                    break;
                case "stay":
                    // The last word is the duration and the words before it are the names: 'stay
                    // check_speed 0.5' gives 25 frames against check_speed.
                    frames = Frames(words[words.Length - 1]);
                    // With no name before the duration, LastIndexOf gives -1 and Substring throws
                    // ArgumentOutOfRangeException, an ArgumentException, so its message is
                    // printed.
                    string stayed = rest.Substring(0, rest.LastIndexOf(' '));
                    // Sends Stay and then runs a frame, frames-1 times, then sends one last Stay;
                    // for 25 that is 25 sends and 24 frames, with no frame after the last send.
                    for (int i = 1; i < frames; i++)
                    {
                        Touch(stayed, car, "Stay");
                        Engine.Frame(FrameTime);
                    }
                    Touch(stayed, car, "Stay");
                    break;
                case "leave":
                    Touch(rest, car, "Exit");
                    break;
                case "move":
                    Free(car);
                    // Shifts only x and z; the height is unchanged.
                    car.transform.position = car.transform.position + new Vector3(Number(words[1]), 0, Number(words[2]));
                    break;
                case "on":
                case "off":
                    // Sets the object's own active flag; children under an inactive parent stay
                    // inactive in hierarchy either way.
                    Named(rest).SetActive(words[0] == "on");
                    break;
                case "interact":
                    UnityEngine.Object.FindObjectOfType<BCG_EnterExitVehicle>().Interact();
                    break;
                case "install":
                    AndroidJavaObject.installedPackages.Add(words[1]);
                    break;
                case "wait":
                    frames = Frames(words[1]);
                    break;
                case "show":
                    if (rest.Length == 0)
                    {
                        Show();
                    }
                    else
                    {
                        Show(Named(rest));
                    }
                    break;
                case "quit":
                    Engine.quit = true;
                    // Returns before any frame, so nothing else runs.
                    return;
                default:
                    Console.WriteLine("Unknown command: " + words[0]);
                    return;
            }
        }
        catch (ArgumentException e)
        {
            // Unknown names, bad numbers, blocked clicks, a held car and failed Set all arrive
            // here; the message is printed and no frame runs.
            Console.WriteLine(e.Message);
            return;
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is NullReferenceException)
        {
            // Missing words, an int that does not parse in click, or a missing car or component
            // end here; any other exception leaves Run.
            Console.WriteLine("Cannot do that here: " + line.Trim());
            return;
        }
        // stay has already run its own frames.
        if (words[0] != "stay")
        {
            for (int i = 0; i < frames; i++)
            {
                Engine.Frame(FrameTime);
            }
        }
        Debug.Flush();
    }

    static int Frames(string seconds)
    {
        // Rounds seconds to whole frames, at least one: 2.5 gives 125, while 0.01 gives 0.5, which
        // rounds to even 0 and is raised to 1.
        return Math.Max(1, (int)Math.Round(Number(seconds) / FrameTime));
    }

    static float Number(string text)
    {
        float value;
        // Uses the invariant culture, so '0.5' parses on any system locale and '1,5' is rejected.
        if (!float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
        {
            throw new ArgumentException("Not a number: " + text);
        }
        return value;
    }

    static void Free(GameObject car)
    {
        // move and drive refuse to teleport a car whose Rigidbody is kinematic.
        if (car.GetComponent<Rigidbody>().isKinematic)
        {
            throw new ArgumentException("The car is held and stays put");
        }
    }

    /// <summary>
    /// An object by name: an active one first, then one whose parent is active, then any; among
    /// those, one whose collider is enabled.
    /// </summary>
    public static GameObject Named(string name)
    {
        GameObject found = null;
        int best = 0;
        foreach (GameObject go in Engine.SceneObjects)
        {
            Collider collider = go.GetComponent<Collider>();
            // A same-name object scores 6 if active in hierarchy, 4 if it is a root or its parent
            // is active, 2 otherwise, plus 1 for an enabled collider. An active object without a
            // collider (6) beats an inactive one with a collider (5). Other names score 0 and are
            // never chosen, and ties keep the first in scene order.
            int rank = go.name != name ? 0 : (go.activeInHierarchy ? 6 : go.transform.parent == null || go.transform.parent.gameObject.activeInHierarchy ? 4 : 2) +
                (collider != null && collider.enabled ? 1 : 0);
            if (rank > best)
            {
                found = go;
                best = rank;
            }
        }
        // Any match scores at least 2, so found is null only when no object has the name.
        if (found == null)
        {
            throw new ArgumentException("No object named " + name);
        }
        return found;
    }

    static void Touch(string names, GameObject car, string phase)
    {
        GameObject obj = null;
        GameObject other = car;
        try
        {
            obj = Named(names);
        }
        catch (ArgumentException)
        {
            // Only when the whole string names nothing is the last word split off as the other
            // party: 'touch cone barrier' contacts cone with barrier instead of the car.
            int split = names.LastIndexOf(' ');
            if (split < 0)
            {
                throw;
            }
            // Either lookup can throw again; that ArgumentException reaches Run.
            obj = Named(names.Substring(0, split));
            other = Named(names.Substring(split + 1));
        }
        if (!Engine.Contact(obj, other, phase))
        {
            Console.WriteLine("No contact: " + obj.name + " is inactive or has no enabled collider");
        }
    }

    /// <summary>Presses the button wired to that handler (and argument), if one is shown and interactable.</summary>
    static void Click(string handler, object arg)
    {
        bool wired = false;
        foreach (Scenes.Wire wire in Scenes.Wires)
        {
            // Matches on handler name and, if given, the argument. Wires holds only the loaded
            // scene's buttons because each builder clears it.
            if (wire.handler == handler && (arg == null || arg.Equals(wire.arg)))
            {
                wired = true;
                // A hidden or locked match is remembered but passed over, so another button for
                // the same handler can still fire: restart_Function sits on both ClearPanel and
                // PausePanel.
                if (wire.button.gameObject.activeInHierarchy && wire.button.interactable)
                {
                    // Sends the wire's own argument, so a handler taking an int gets it even when
                    // click gave none; only the first usable wire fires.
                    Engine.Send(wire.target, handler, wire.arg == null ? new object[0] : new[] { wire.arg });
                    return;
                }
            }
        }
        throw new ArgumentException(wired ? "The " + handler + " button is hidden or locked: nothing happens" : "No button for " + handler);
    }

    static void Set(GameObject go, float value)
    {
        // Tried in order Toggle, Scrollbar, Slider, and only the first found is set; a Toggle
        // turns on for any nonzero value.
        if (go.GetComponent<Toggle>() != null)
        {
            go.GetComponent<Toggle>().isOn = value != 0;
        }
        else if (go.GetComponent<Scrollbar>() != null)
        {
            go.GetComponent<Scrollbar>().value = value;
        }
        else if (go.GetComponent<Slider>() != null)
        {
            go.GetComponent<Slider>().value = value;
        }
        else
        {
            throw new ArgumentException(go.name + " has no Toggle, Scrollbar or Slider");
        }
    }

    static void Show()
    {
        // prefs is sorted by key, and each pair prints as [key, value].
        Console.WriteLine("prefs: " + string.Join(", ", Engine.prefs));
        Console.WriteLine("timeScale " + Time.timeScale + ", quality " + QualitySettings.GetQualityLevel() + ", skybox " +
            (RenderSettings.skybox == null ? "none" : RenderSettings.skybox.name) + ", audio paused " + AudioListener.pause +
            ", mobile controller " + RCC_MobileButtons.mobileController);
        foreach (GameObject go in Engine.SceneObjects)
        {
            // Panels are found by the name ending in Panel, and only those active in hierarchy are
            // listed.
            if (go.activeInHierarchy && go.name.EndsWith("Panel"))
            {
                Console.WriteLine("panel: " + go.name);
            }
        }
    }

    static void Show(GameObject go)
    {
        Vector3 forward = go.transform.forward;
        Console.WriteLine(go.name + ": active " + go.activeSelf + ", in hierarchy " + go.activeInHierarchy + ", tag " + go.tag + ", position " + go.transform.position +
            ", rotation y " + (Math.Atan2(forward.x, forward.z) * 180 / Math.PI).ToString("F1"));
        foreach (Component c in go.GetComponents<Component>())
        {
            string values = "";
            foreach (MemberInfo member in c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                // Reads public instance fields and properties, skipping properties declared on
                // Component or Object. Methods and other members give null and are skipped, as are
                // null values and gameObject.
                object value = member is FieldInfo ? ((FieldInfo)member).GetValue(c) :
                    member is PropertyInfo && ((PropertyInfo)member).DeclaringType != typeof(Component) && ((PropertyInfo)member).DeclaringType != typeof(UnityEngine.Object) ? ((PropertyInfo)member).GetValue(c) : null;
                if (value != null && member.Name != "gameObject")
                {
                    // Arrays print their length and materials their main texture offset.
                    values += " " + member.Name + "=" + (value is Array ? ((Array)value).Length + " items" : value is Material ? value + " offset " + ((Material)value).mainTextureOffset : value);
                }
            }
            Console.WriteLine("  " + c.GetType().Name + ":" + values);
        }
    }
}
