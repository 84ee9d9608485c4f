// Plays the Unity engine's part for one level: builds the objects that the level's scene holds,
// runs a frame for each input line and tells what happened. No physics and no rendering: the
// truck's position, speed and wheel rpm come from the input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public class LevelRun
{
    public GameObject truck;
    public dumperscript player;
    /// <summary>
    /// Counts frames since construction. Load does not reset it, so it keeps counting across
    /// reloads.
    /// </summary>
    public int frame;
    /// <summary>
    /// Set when a frame's load request names a scene other than the loaded one. Program stops
    /// reading input once it is set.
    /// </summary>
    public bool ended;
    /// <summary>
    /// The PlayerPrefs text last printed, so a "prefs:" line appears only when the saved values
    /// change. It starts empty, so the first non-empty save prints.
    /// </summary>
    public string prefs = "";

    public LevelRun()
    {
        // The screen size must be set before Load, because Awake and Start run inside it. At width
        // 800, TimerFormat.getFontSize returns its argument unchanged.
        Screen.width = 800;
        Screen.height = 480;
        Load();
    }

    /// <summary>
    /// Loads level1, build index 2, anew: its objects, then Awake and Start.
    /// </summary>
    public virtual void Load()
    {
        // Clearing the list unloads every object of the previous run, truck included. Static
        // fields of dumperscript keep their values, since only objects are rebuilt.
        GameObject.loaded.Clear();
        Application.loadedLevel = 2;
        Application.loadedLevelName = "level1";
        // Only the per-level clock restarts; Time.time keeps running.
        Time.timeSinceLevelLoad = 0;
        truck = new GameObject("truck");
        player = truck.AddComponent<dumperscript>();
        truck.AddComponent<dumpertuchsteering>();
        truck.AddComponent<Rigidbody>();
        truck.AddComponent<AudioSource>();
        // Children are found by name, as State does with "Camera". The stub Transform does not
        // move children with their parent.
        Child("Camera").AddComponent<AudioSource>();
        Child("leftendicater").AddComponent<Renderer>();
        Child("rightendicater").AddComponent<Renderer>();
        player.FrontLeftWheel = Child("FrontLeftWheel").AddComponent<WheelCollider>();
        player.FrontRightWheel = Child("FrontRightWheel").AddComponent<WheelCollider>();
        player.BackLeftWheel = Child("BackLeftWheel").AddComponent<WheelCollider>();
        player.BackRightWheel = Child("BackRightWheel").AddComponent<WheelCollider>();
        // Four ratios, so gear indexes run from 0 to 3.
        player.GearRatio = new float[] { 5, 3, 2, 1.5f };
        // The target that the parking check measures the truck against.
        new GameObject("parkingarea").transform.position = new Vector3(0, 0, 50);
        // The ad network is not rebuilt: these receive its messages and do nothing.
        new GameObject("AllAdsCallings");
        new GameObject("complete");
        // Every enabled script gets Awake before any gets Start.
        Send("Awake");
        Send("Start");
    }

    public virtual GameObject Child(string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = truck.transform;
        return child;
    }

    /// <summary>
    /// Both the object list and each component list are copied first, so scripts that create
    /// objects or add components during the call do not break the loop. Objects created during the
    /// call are not reached by it. Disabled scripts are skipped.
    /// </summary>
    public virtual void Send(string method, params object[] args)
    {
        foreach (GameObject found in GameObject.loaded.ToArray())
        {
            foreach (MonoBehaviour script in found.components.OfType<MonoBehaviour>().Where(script => script.enabled).ToArray())
            {
                script.Call(method, args);
            }
        }
    }

    /// <summary>
    /// Runs one input line as a frame and returns what it printed.
    /// </summary>
    public virtual string Frame(string line)
    {
        StringBuilder output = new StringBuilder();
        List<Touch> touches = new List<Touch>();
        float seconds = 0.02f;
        string hit = null;
        // GetKeyDown and GetKeyUp compare this frame with the last, so a key stays held only if
        // every line repeats it.
        Input.before = Input.held;
        Input.held = new HashSet<string>();
        GUI.click = null;
        // Items are separated by ';', and blank items are dropped.
        foreach (string item in line.Split(';').Select(item => item.Trim()).Where(item => item.Length > 0))
        {
            string[] word = item.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                // Matching on both the word and the word count sends a wrong count to the default
                // case. Together with the FormatException from int.Parse or float.Parse, this
                // means a bad item is reported as skipped and the rest of the line still runs.
                switch (word[0] + " " + word.Length)
                {
                    case "touch 4":
                        // Input y counts from the top, Touch y from the bottom. At height 480,
                        // "touch 1 750 400" gives the position (750, 80).
                        touches.Add(new Touch { fingerId = int.Parse(word[1]), position = new Vector2(Number(word[2]), Screen.height - Number(word[3])) });
                        break;
                    case "click 3":
                        // Clicks stay in GUI pixels, y from the top, unflipped.
                        GUI.click = new Vector2(Number(word[1]), Number(word[2]));
                        break;
                    case "key 2":
                        Input.held.Add(word[1]);
                        break;
                    case "rpm 2":
                        // Only the front wheels are given the rpm; the back wheels keep 0.
                        player.FrontLeftWheel.rpm = Number(word[1]);
                        player.FrontRightWheel.rpm = Number(word[1]);
                        break;
                    case "speed 2":
                        truck.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, Number(word[1]));
                        break;
                    case "at 3":
                        truck.transform.position = new Vector3(Number(word[1]), 0, Number(word[2]));
                        break;
                    case "hit 2":
                        // If a line has several hits, only the last one is kept.
                        hit = word[1];
                        break;
                    case "wait 2":
                        // The wait replaces the default 0.02 s step for this frame.
                        seconds = Number(word[1]);
                        break;
                    default:
                        throw new FormatException();
                }
            }
            catch (FormatException)
            {
                output.AppendLine("skipped: " + item);
            }
        }

        Input.touches = touches.ToArray();
        frame++;
        // Time is advanced before any script runs, so Update sees the new time. Scaling by
        // timeScale lets a timeScale of 0 stop both clocks.
        Time.time += seconds * Time.timeScale;
        Time.timeSinceLevelLoad += seconds * Time.timeScale;
        if (hit != null)
        {
            // Each hit adds a new object, tagged with its own name, which stays loaded until the
            // next Load. The collision is sent before Update.
            GameObject other = new GameObject(hit);
            other.tag = hit;
            Send("OnCollisionEnter", new Collision { contacts = new[] { new ContactPoint { otherCollider = other.AddComponent<Collider>() } } });
        }

        Send("Update");
        // The list is cleared between Update and OnGUI, so the output shows only this frame's
        // drawing.
        GUI.drawn.Clear();
        Send("OnGUI");
        output.AppendLine(State());
        output.AppendLine("gui: " + string.Join(" ", GUI.drawn));
        // The request is read after OnGUI, where the buttons ask for loads, and cleared so that it
        // is not acted on twice.
        object request = Application.requested;
        Application.requested = null;
        if (request != null)
        {
            output.AppendLine("load: " + request);
        }

        // The saved values are a SortedDictionary, so keys print in a stable order.
        string saved = string.Join(" ", PlayerPrefs.saved.Select(pref => pref.Key + "=" + pref.Value));
        if (saved != prefs)
        {
            prefs = saved;
            output.AppendLine("prefs: " + saved);
        }

        // The reload happens after the output is built, so this frame reports the state before it.
        // Restart by index 2 or by "level1" reloads; any other scene, such as "manue" or 1, ends
        // the run.
        if (request != null)
        {
            if (request.Equals(Application.loadedLevel) || request.Equals(Application.loadedLevelName))
            {
                Load();
            }
            else
            {
                ended = true;
            }
        }

        return output.ToString();
    }

    public virtual string State()
    {
        AudioSource engine = truck.GetComponent<AudioSource>();
        Vector3 camera = GameObject.Find("Camera").transform.position;
        // "0.##" drops trailing zeros: a pitch of 2 prints as 2, and 1.333 prints as 1.33.
        return string.Format(CultureInfo.InvariantCulture,
            "frame {0} time {1:0.##} gear {2} torque {3:0.##}/{4:0.##} brakes {5:0.##}/{6:0.##}/{7:0.##}/{8:0.##} steer {9:0.##} lights {10}/{11} pitch {12:0.##} {13} drag {14:0.###} {15} camera {16:0.##},{17:0.##},{18:0.##}",
            frame, Time.timeSinceLevelLoad, player.CurrentGear, player.FrontLeftWheel.motorTorque, player.FrontRightWheel.motorTorque,
            player.FrontLeftWheel.brakeTorque, player.FrontRightWheel.brakeTorque, player.BackLeftWheel.brakeTorque, player.BackRightWheel.brakeTorque,
            player.FrontLeftWheel.steerAngle, OnOff(player.leftBrakeLight), OnOff(player.rightBrakeLight), engine.pitch, engine.isPlaying ? "playing" : "silent",
            truck.GetComponent<Rigidbody>().drag, truck.GetComponent<Rigidbody>().sleeping ? "asleep" : "awake", camera.x, camera.y, camera.z);
    }

    public virtual string OnOff(GameObject light)
    {
        // A light counts as on while its Renderer is enabled.
        return light.GetComponent<Renderer>().enabled ? "on" : "off";
    }

    public virtual float Number(string text)
    {
        // The invariant culture makes "3.5" parse the same under any system locale.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }
}
