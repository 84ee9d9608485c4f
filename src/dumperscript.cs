/*
 * Drives a four-wheeled vehicle through WheelCollider physics and draws its on-screen controls, a
 * countdown, and the end-of-level and pause dialogs with Unity's immediate-mode GUI. Each Update
 * reads the Space and Escape keys, applies brake torque, motor torque and steering, derives engine
 * RPM, shifts gears and sets the engine pitch, marks the level completed when the "truck" object
 * sits inside the "parkingarea" square, and refreshes per-finger touch trackers. OnGUI runs
 * showgui, which checks the levelCompleted, isCrashed, timeOver and isPaused flags, freezes the
 * rigidbody and Time.timeScale, and calls ShowDialog. Motor and steering input arrive through the
 * public statics simplevaue and xAxis, which this class reads but never writes. Start must run
 * before Update because it looks up the brake-light objects that Update toggles.
 */
using System;
using UnityEngine;

public class dumperscript : MonoBehaviour
{
    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    public WheelCollider BackLeftWheel;
    public WheelCollider BackRightWheel;
    public Texture Starttexture;
    public Texture buttontexture;
    public GUIStyle labels;
    public Texture ForwardButtonNormalText;
    public Texture ForwardButtonActiveText;
    [System.NonSerialized]
    public static bool ForwardButtonPressed;
    public Texture2D TitleTexture;
    public Texture2D warningtexture;
    public Texture2D levelfailedtxture;
    public Texture2D LevelPausedTexture;
    public Texture2D timeframe;
    public Texture ParkingToggleBtn;
    public Texture ReverseToggleBtn;
    public GUIStyle CameraButtonStyle;
    public GUIStyle RestartButtonStyle;
    public GUIStyle LevelsButtonStyle;
    public GUIStyle NextButtonStyle;
    public GUIStyle PausedButtonStyle;
    public GUIStyle ResumeButtonStyle;
    public Texture BrakeButtonNormalText;
    public Texture BrakeButtonActiveText;
    [System.NonSerialized]
    public static bool BackwardButtonPressed;
    [System.NonSerialized]
    public static bool CameraViewChanged;
    [System.NonSerialized]
    public static bool BrakeButtonPressed;
    public bool levelCompleted;
    [System.NonSerialized]
    public static bool isCrashed;
    public bool timeOver;
    [System.NonSerialized]
    public static Rect btnForwardRect;
    [System.NonSerialized]
    public static Rect btnForwardRect1;
    [System.NonSerialized]
    public static Rect btnBackwardRect;
    [System.NonSerialized]
    public static Rect tglbtnParkingRect;
    [System.NonSerialized]
    public static Rect btnBrakeRect;
    [System.NonSerialized]
    public static Rect btnBrakeRect1;
    private Rect GroupRect;
    private Rect CameraRect;
    private Rect pauseRect;
    private Rect timeframeRect;
    private Rect DialogBoxRect;
    private bool isleadAds = true;
    /// <summary>
    /// Indexed by CurrentGear in Update and searched by ShiftGears, so it needs at least one entry
    /// and CurrentGear must stay within its bounds. A zero ratio would make the motor-torque
    /// division in Update divide by zero.
    /// </summary>
    public float[] GearRatio;
    public int CurrentGear;
    public int score;
    [System.NonSerialized]
    public static bool TrailerParked;
    /// <summary>
    /// Active touch trackers. trackerLookup maps a fingerId to its tracker, and EndTracking sets
    /// that entry to null rather than removing it.
    /// </summary>
    public System.Collections.ArrayList trackers = new System.Collections.ArrayList();
    public System.Collections.Hashtable trackerLookup = new System.Collections.Hashtable();
    public bool isDeathAds = true;
    public bool isMenuAds = true;
    public float EngineTorque = 50f;
    public float MaxEngineRPM = 300f;
    public float MinEngineRPM = 100f;
    [System.NonSerialized]
    public static bool isParkingGear = true;
    [System.NonSerialized]
    public static bool crashed = true;
    [System.NonSerialized]
    public static float simplevaue;
    [System.NonSerialized]
    public static bool cemratuch = true;
    [System.NonSerialized]
    public static float brakevaue;
    private float EngineRPM;
    public GUISkin mainskin;
    private bool doWindow0 = false;
    public GUIStyle style;
    private CameraAngles cameraCurrentView = CameraAngles.Normal;
    private gamestate gmstate = gamestate.play;
    [System.NonSerialized]
    public static float xAxis;
    public AudioSource aud;
    public AudioClip diconnectbodysounds;
    public AudioClip enginstartsound;
    public AudioClip Idlesound;
    public bool isPaused;
    public bool isAdCalled;
    public bool issleepede;
    public int w;
    public int h;
    /// <summary>
    /// Whole seconds since level load plus one. showgui refreshes it only while play is live, so it
    /// stops advancing once the level is paused, crashed or completed.
    /// </summary>
    public int startTime;
    public int Etimer;
    /// <summary>
    /// Holds startTime at the moment of pausing, so that resuming can extend timeDuration by the
    /// time that passed during the pause.
    /// </summary>
    public int timer;
    /// <summary>
    /// Countdown length in seconds. Etimer and score are both timeDuration minus startTime.
    /// </summary>
    public double timeDuration = 160;
    public ConfigurableJoint myJoint;
    public GameObject leftBrakeLight;
    public GameObject rightBrakeLight;

    public virtual void Awake()
    {
        // Seeds startTime before the first OnGUI. showgui later overwrites it with time since
        // level load.
        startTime = (int)Time.time;
    }

    public virtual void Start()
    {
        // isCrashed is static and keeps its value across scene reloads, so it and the one-shot
        // flags are reset here for each fresh level.
        isleadAds = true;
        levelCompleted = false;
        timeOver = false;
        isCrashed = false;
        isDeathAds = true;
        isMenuAds = true;
        // Moves the rigidbody's center of mass down and to one side of its local origin, which
        // changes how easily the vehicle tips over.
        GetComponent<Rigidbody>().centerOfMass = new Vector3(-0.9f, -0.7f, 0);
        // The brake lights are found by object name. If either object is missing, the Renderer
        // lookup on the next lines fails.
        leftBrakeLight = GameObject.Find("leftendicater");
        rightBrakeLight = GameObject.Find("rightendicater");
        leftBrakeLight.GetComponent<Renderer>().enabled = false;
        rightBrakeLight.GetComponent<Renderer>().enabled = false;
        Time.timeScale = 1;
        w = Screen.width;
        h = Screen.height;
        TrailerParked = false;
        ForwardButtonNormalText = (Texture)Resources.Load("accelerator");
        ForwardButtonActiveText = (Texture)Resources.Load("accelerator");
        ParkingToggleBtn = (Texture)Resources.Load("parking");
        ReverseToggleBtn = (Texture)Resources.Load("reverse");
        BrakeButtonNormalText = (Texture)Resources.Load("brake");
        BrakeButtonActiveText = (Texture)Resources.Load("brake");
        TitleTexture = (Texture2D)Resources.Load("level-cmplted-frame");
        warningtexture = (Texture2D)Resources.Load("warning");
        levelfailedtxture = (Texture2D)Resources.Load("failed-frame");
        buttontexture = (Texture)Resources.Load("button");
        timeframe = (Texture2D)Resources.Load("timeframe");
        CameraButtonStyle.normal.background = (Texture2D)Resources.Load("camera");
        CameraButtonStyle.hover.background = (Texture2D)Resources.Load("camera");
        CameraButtonStyle.active.background = (Texture2D)Resources.Load("camera");
        diconnectbodysounds = (AudioClip)Resources.Load("Glass_Break-jordan_miller-958181291");
        enginstartsound = (AudioClip)Resources.Load("startsound");
        Idlesound = (AudioClip)Resources.Load("EngineIdle");
        LevelPausedTexture = (Texture2D)Resources.Load("pause-menu-frame");
        RestartButtonStyle.normal.background = (Texture2D)Resources.Load("restart-btn-off");
        RestartButtonStyle.hover.background = (Texture2D)Resources.Load("restart-btn-on");
        RestartButtonStyle.active.background = (Texture2D)Resources.Load("restart-btn-on");
        LevelsButtonStyle.normal.background = (Texture2D)Resources.Load("main-menu-btn-off");
        LevelsButtonStyle.hover.background = (Texture2D)Resources.Load("main-menu-btn-on");
        LevelsButtonStyle.active.background = (Texture2D)Resources.Load("main-menu-btn-on");
        NextButtonStyle.normal.background = (Texture2D)Resources.Load("next-btn-off");
        NextButtonStyle.hover.background = (Texture2D)Resources.Load("next-btn-on");
        NextButtonStyle.active.background = (Texture2D)Resources.Load("next-btn-on");
        PausedButtonStyle.normal.background = (Texture2D)Resources.Load("pause");
        PausedButtonStyle.hover.background = (Texture2D)Resources.Load("pause");
        PausedButtonStyle.active.background = (Texture2D)Resources.Load("pause");
        ResumeButtonStyle.normal.background = (Texture2D)Resources.Load("resume-btn-off");
        ResumeButtonStyle.hover.background = (Texture2D)Resources.Load("resume-btn-on");
        ResumeButtonStyle.active.background = (Texture2D)Resources.Load("resume-btn-on");
        // Positions use an 800x480 reference layout. For example, on a 1600x960 screen
        // GetWidth(720) = 1440 and GetHeight(335) = 670.
        btnForwardRect = new Rect(GetWidth(720), GetHeight(335), GetWidth(60), GetHeight(139));
        btnForwardRect1 = new Rect(GetWidth(720), GetHeight(350), GetWidth(60), GetHeight(125));
        btnBackwardRect = new Rect(GetWidth(180), GetHeight(40), GetWidth(150), GetHeight(69));
        tglbtnParkingRect = new Rect(GetWidth(660), GetHeight(180), GetWidth(130), GetHeight(130));
        btnBrakeRect = new Rect(GetWidth(610), GetHeight(405), GetWidth(111), GetHeight(69));
        btnBrakeRect1 = new Rect(GetWidth(610), GetHeight(415), GetWidth(111), GetHeight(59));
        timeframeRect = new Rect(GetWidth(582), GetHeight(1), GetWidth(200), GetHeight(50));
        GroupRect = new Rect(0, 0, GetWidth(800), GetHeight(480));
        DialogBoxRect = new Rect(Screen.width / 2 - 380, Screen.height / 2 - 250, 300, 300);
        CameraRect = new Rect(GetWidth(730), GetHeight(10), GetWidth(60), GetHeight(59));
        pauseRect = new Rect(GetWidth(10), GetHeight(10), GetWidth(90), GetHeight(90));
        CameraViewChanged = false;
        cameraCurrentView = CameraAngles.Normal;
        labels.normal.textColor = Color.yellow;
        // Font size scales with screen width from a 36-pixel size at 800 wide.
        labels.fontSize = GetWidth(36);
        labels.font = (Font)Resources.Load("28 Days Later_0");
        labels.fontStyle = FontStyle.Bold;
        myJoint = GetComponent<ConfigurableJoint>();
        // The start sound plays once, and the idle clip, set as the source's clip, begins after a
        // 2-second delay.
        GetComponent<AudioSource>().PlayOneShot(enginstartsound);
        GetComponent<AudioSource>().clip = Idlesound;
        GetComponent<AudioSource>().PlayDelayed(2f);
        GameObject.Find("AllAdsCallings").gameObject.BroadcastMessage("hideadss", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void Update()
    {
        GameObject parkingArea = GameObject.Find("parkingarea");
        GameObject trailerTruck = GameObject.Find("truck");

        // GetKey is already false on the frame of release, so the GetKeyUp branch is the one that
        // clears the brake.
        if (Input.GetKey("space"))
        {
            brakevaue = 20;
        }
        else
        {
            if (Input.GetKeyUp("space"))
            {
                brakevaue = 0;
            }
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // In play, Escape pauses and saves startTime into timer for the resume adjustment.
            // Outside play, for example with a dialog showing, Escape loads scene index 1.
            if (gmstate == gamestate.play)
            {
                isPaused = true;
                GetComponent<AudioSource>().Pause();
                timer = startTime;
                GetComponent<Rigidbody>().Sleep();
                isPaused = true;
                MonoBehaviour.print("paused ads casey");
                GameObject.Find("Camera").GetComponent<AudioSource>().enabled = false;
            }
            else
            {
                Application.LoadLevel(1);
            }
        }

        // Any positive brake value lights both brake lights and applies the same torque to all
        // four wheels. Otherwise all four wheels are released.
        if (brakevaue > 0)
        {
            leftBrakeLight.GetComponent<Renderer>().enabled = true;
            rightBrakeLight.GetComponent<Renderer>().enabled = true;
            FrontLeftWheel.brakeTorque = brakevaue;
            FrontRightWheel.brakeTorque = brakevaue;
            BackLeftWheel.brakeTorque = brakevaue;
            BackRightWheel.brakeTorque = brakevaue;
        }
        else
        {
            leftBrakeLight.GetComponent<Renderer>().enabled = false;
            rightBrakeLight.GetComponent<Renderer>().enabled = false;
            FrontLeftWheel.brakeTorque = 0;
            FrontRightWheel.brakeTorque = 0;
            BackLeftWheel.brakeTorque = 0;
            BackRightWheel.brakeTorque = 0;
        }

        // Drag grows with speed. At 25 m/s it becomes 25 / 250 = 0.1.
        GetComponent<Rigidbody>().drag = GetComponent<Rigidbody>().velocity.magnitude / 250;
        // Takes the mean front-wheel rpm times the current gear ratio. For example, rpm values of
        // 100 and 120 with a ratio of 2 give 110 * 2 = 220.
        EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2 * GearRatio[CurrentGear];
        ShiftGears();
        // Pitch is 1 plus the fraction of MaxEngineRPM, capped at 2. For example, 150 / 300 gives
        // 1.5, and anything at or above MaxEngineRPM in magnitude gives 2.
        GetComponent<AudioSource>().pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1;
        if (GetComponent<AudioSource>().pitch <= 2)
        {
        }
        else
        {
            GetComponent<AudioSource>().pitch = 2;
        }

        // The level completes when the truck is within 3 units of the parking area on both x and
        // z, with the bounds inclusive and height ignored. For example, with the area at x = 10,
        // the truck passes at x = 7 through 13. Once levelCompleted is set, this code never clears
        // it.
        if (trailerTruck.transform.position.x > parkingArea.transform.position.x + 3)
        {
        }
        else
        {
            if (trailerTruck.transform.position.x < parkingArea.transform.position.x - 3)
            {
            }
            else
            {
                if (trailerTruck.transform.position.z > parkingArea.transform.position.z + 3)
                {
                }
                else
                {
                    if (trailerTruck.transform.position.z < parkingArea.transform.position.z - 3)
                    {
                    }
                    else
                    {
                        MonoBehaviour.print("level completed");
                        levelCompleted = true;
                    }
                }
            }
        }

        GetComponent<dumpertuchsteering>().enabled = true;
        // Torque is divided by the gear ratio. With EngineTorque 50, a ratio of 2 and simplevaue
        // 1, each front wheel gets 25.
        FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * simplevaue;
        FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * simplevaue;
        FrontLeftWheel.steerAngle = 10 * xAxis;
        FrontRightWheel.steerAngle = 10 * xAxis;
        // This overwrites the front wheels' brake torque set above with brakevaue itself; the rear
        // wheels keep the values from the brake block.
        FrontLeftWheel.brakeTorque = brakevaue;
        FrontRightWheel.brakeTorque = brakevaue;
        // Clean runs on every tracker before this frame's touches are matched. Touches with a
        // known fingerId update their tracker, and unknown ones start a new tracker.
        foreach (dumperTouchTracker tracker in trackers)
        {
            tracker.Clean();
        }

        foreach (Touch touch in Input.touches)
        {
            dumperTouchTracker tracker = (dumperTouchTracker)trackerLookup[touch.fingerId];
            if (tracker != null)
            {
                tracker.Update(touch);
            }
            else
            {
                BeginTracking(touch);
            }
        }

        // Trackers whose isDirty is false after the matching step are gathered first and ended
        // afterward, because EndTracking removes items from trackers, and an ArrayList cannot be
        // changed while it is being enumerated.
        System.Collections.ArrayList endedTrackers = new System.Collections.ArrayList();
        foreach (dumperTouchTracker tracker in trackers)
        {
            if (! tracker.isDirty)
            {
                endedTrackers.Add(tracker);
            }
        }

        foreach (dumperTouchTracker tracker in endedTrackers)
        {
            EndTracking(tracker);
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        // A contact with any collider tagged "Aicar" sets the shared crash flag, which showgui
        // turns into the crashed dialog.
        foreach (ContactPoint contact in collision.contacts)
        {
            if (contact.otherCollider.tag.Equals("Aicar"))
            {
                isCrashed = true;
            }
        }
    }

    /// <summary>
    /// Registers the tracker in both the list and the fingerId lookup, so the next Update finds it
    /// instead of creating another.
    /// </summary>
    public virtual dumperTouchTracker BeginTracking(Touch touch)
    {
        dumperTouchTracker tracker = new dumperTouchTracker(touch);
        trackers.Add(tracker);
        trackerLookup[touch.fingerId] = tracker;
        return tracker;
    }

    public virtual void EndTracking(dumperTouchTracker tracker)
    {
        tracker.End();
        trackers.Remove(tracker);
        // The lookup entry is nulled instead of removed, and Update treats a null entry as an
        // unknown finger, so a reused fingerId starts a new tracker.
        trackerLookup[tracker.fingerId] = null;
    }

    public virtual void OnGUI()
    {
        showgui();
        // Etimer is computed after showgui has drawn it, so the label uses the value from the
        // previous OnGUI call. OnGUI runs several times per frame, so the lag is small.
        Etimer = (int)(timeDuration - startTime);
    }

    public virtual void showgui()
    {
        // While in play, every GUI pass restores a time scale of 1 and enables the steering
        // component, undoing any freeze from an earlier pass.
        if (gmstate == gamestate.play)
        {
            playstate();
            Time.timeScale = 1;
            GetComponent<dumpertuchsteering>().enabled = true;
        }

        // Completion wins over a crash only if no crash happened first, and either result is
        // ignored while paused.
        if (levelCompleted && ! isCrashed && ! isPaused)
        {
            GetComponent<Rigidbody>().Sleep();
            // This block runs on every GUI pass while completed, so these writes repeat. The first
            // pass stores score's earlier value, and later passes store the value assigned below.
            PlayerPrefs.SetInt(Application.loadedLevelName, score);
            // Unlocks the next scene index. For example, completing index 3 writes "LockedLevel4"
            // = 4.
            PlayerPrefs.SetInt("LockedLevel" + (Application.loadedLevel + 1), Application.loadedLevel + 1);
            PlayerPrefs.Save();
            GameObject.Find("Camera").GetComponent<AudioSource>().enabled = false;
            score = (int)(timeDuration - startTime);
            GetComponent<AudioSource>().Pause();
            GetComponent<dumpertuchsteering>().enabled = false;
            gmstate = gamestate.nonplay;
            // isleadAds makes the "completedd" and "admobads" broadcasts and the time freeze
            // happen once per level.
            if (isleadAds)
            {
                PlayerPrefs.SetInt("complethogya", 10);
                Debug.Log("Ads Placed  complete");
                GameObject.Find("complete").gameObject.BroadcastMessage("completedd", SendMessageOptions.DontRequireReceiver);
                GameObject.Find("AllAdsCallings").gameObject.BroadcastMessage("admobads", SendMessageOptions.DontRequireReceiver);
                isleadAds = false;
                Time.timeScale = 0;
            }

            ShowDialog(Dialogs.Success);
        }
        else
        {
            if (isCrashed && ! isPaused && ! levelCompleted)
            {
                GetComponent<Rigidbody>().Sleep();
                GetComponent<AudioSource>().Pause();
                gmstate = gamestate.nonplay;
                ShowDialog(Dialogs.Crashed);
                GetComponent<dumpertuchsteering>().enabled = false;
                // isDeathAds is shared by the crash and time-over paths, so only the first of them
                // sends "admobads".
                if (isDeathAds)
                {
                    Debug.Log("Ads Placed crashed22222222222222222222222222222222");
                    GameObject.Find("AllAdsCallings").gameObject.BroadcastMessage("admobads", SendMessageOptions.DontRequireReceiver);
                    isDeathAds = false;
                }

                Time.timeScale = 0;
            }
        }

        // startTime tracks time only during live play. For example, 12.4 seconds since load gives
        // 13, and the value stays fixed while paused or after an end state.
        if (! isCrashed && ! isPaused && ! levelCompleted)
        {
            startTime = (int)(Time.timeSinceLevelLoad + 1);
        }

        // With timeDuration 160, the label shows until startTime reaches 160. A crash also takes
        // the else branch and sets timeOver, which afterward keeps the paused dialog from showing.
        if (startTime < timeDuration && ! isCrashed)
        {
            labels.fontSize = TimerFormat.getFontSize(22);
            GUI.Box(new Rect(0.75f * w, 0.02f * h, 200, 40), "Time : " + TimerFormat.FormatTime(Etimer), labels);
        }
        else
        {
            timeOver = true;
        }

        if (timeOver && ! isCrashed)
        {
            GetComponent<AudioSource>().Pause();
            GetComponent<Rigidbody>().Sleep();
            GetComponent<dumpertuchsteering>().enabled = false;
            gmstate = gamestate.nonplay;
            if (isDeathAds)
            {
                Debug.Log("Ads Placed Game overrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrr");
                GameObject.Find("AllAdsCallings").gameObject.BroadcastMessage("admobads", SendMessageOptions.DontRequireReceiver);
                isDeathAds = false;
            }

            Time.timeScale = 0;
            ShowDialog(Dialogs.TimeOver);
        }

        // Pausing freezes time and shows the pause dialog each pass until Resume clears isPaused.
        if (isPaused && ! timeOver && ! isCrashed)
        {
            GetComponent<AudioSource>().Pause();
            GetComponent<Rigidbody>().Sleep();
            GetComponent<dumpertuchsteering>().enabled = false;
            gmstate = gamestate.nonplay;
            ShowDialog(Dialogs.Paused);
            Time.timeScale = 0;
        }
    }

    public virtual void playstate()
    {
        // Restarts engine audio that was paused earlier, for example after resuming.
        if (! GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().Play();
        }

        // These lines only draw textures. Pressed-state flags come from outside this class, and
        // the pressed variants use the shorter rectangles to look pushed in.
        if (ForwardButtonPressed)
        {
            GUI.DrawTexture(btnForwardRect1, ForwardButtonActiveText);
        }
        else
        {
            GUI.DrawTexture(btnForwardRect, ForwardButtonNormalText);
        }

        if (isParkingGear)
        {
            GUI.DrawTexture(tglbtnParkingRect, ParkingToggleBtn);
        }
        else
        {
            GUI.DrawTexture(tglbtnParkingRect, ReverseToggleBtn);
        }

        if (BrakeButtonPressed)
        {
            GUI.DrawTexture(btnBrakeRect1, BrakeButtonActiveText);
        }
        else
        {
            GUI.DrawTexture(btnBrakeRect, BrakeButtonNormalText);
        }

        if (GUI.Button(pauseRect, string.Empty, PausedButtonStyle))
        {
            isPaused = true;
            GetComponent<AudioSource>().Pause();
            timer = startTime;
            GetComponent<Rigidbody>().Sleep();
            GameObject.Find("Camera").GetComponent<AudioSource>().enabled = false;
            // isMenuAds limits the "admobads" broadcast to once per pause. The Resume, Restart and
            // Main Menu buttons set it back to true.
            if (isMenuAds)
            {
                GameObject.Find("AllAdsCallings").gameObject.BroadcastMessage("admobads", SendMessageOptions.DontRequireReceiver);
                Debug.Log("Ads Placed Paused 333333");
                isMenuAds = false;
            }
        }

        if (GUI.Button(CameraRect, string.Empty, CameraButtonStyle))
        {
            setCameraView();
        }

        // The skin is assigned after this method's controls are drawn, so it affects GUI calls
        // made later.
        GUI.skin = mainskin;
    }

    /// <summary>
    /// Each dialog is drawn inside GroupRect, so button rectangles are relative to the group's
    /// top-left corner. All sizes come from the 800x480 reference layout.
    /// </summary>
    public virtual void ShowDialog(Dialogs dialog)
    {
        if (dialog == Dialogs.Success)
        {
            GUI.BeginGroup(GroupRect);
            GUI.DrawTexture(new Rect(GetWidth(50), GetHeight(50), GetWidth(700), GetHeight(370)), TitleTexture);
            if (GUI.Button(new Rect(GetWidth(320), GetHeight(290), GetWidth(130), GetHeight(50)), string.Empty, LevelsButtonStyle))
            {
                Application.LoadLevel("manue");
            }

            if (GUI.Button(new Rect(GetWidth(320), GetHeight(230), GetWidth(130), GetHeight(50)), string.Empty, RestartButtonStyle))
            {
                Application.LoadLevel(Application.loadedLevelName);
                GameObject.Find("AllAdsCallings").gameObject.BroadcastMessage("hideadss", SendMessageOptions.DontRequireReceiver);
            }

            if (GUI.Button(new Rect(GetWidth(320), GetHeight(170), GetWidth(130), GetHeight(50)), string.Empty, NextButtonStyle))
            {
                // Loads scene index 1 asynchronously. Restart and Main Menu reload by name
                // instead.
                Application.LoadLevelAsync(1);
                GameObject.Find("AllAdsCallings").gameObject.BroadcastMessage("hideadss", SendMessageOptions.DontRequireReceiver);
            }

            GUI.EndGroup();
        }
        else
        {
            if (dialog == Dialogs.Crashed)
            {
                // The crashed and time-over dialogs share the failed-frame texture and button
                // layout. Only the crashed Restart also clears the static isCrashed and re-enables
                // the camera audio.
                GUI.BeginGroup(GroupRect);
                GUI.DrawTexture(new Rect(GetWidth(50), GetHeight(50), GetWidth(700), GetHeight(370)), levelfailedtxture);
                GameObject.Find("Camera").GetComponent<AudioSource>().enabled = false;
                if (GUI.Button(new Rect(GetWidth(320), GetHeight(250), GetWidth(130), GetHeight(50)), string.Empty, RestartButtonStyle))
                {
                    Application.LoadLevel(Application.loadedLevelName);
                    isCrashed = false;
                    GameObject.Find("Camera").GetComponent<AudioSource>().enabled = true;
                    GameObject.Find("AllAdsCallings").gameObject.BroadcastMessage("hideadss", SendMessageOptions.DontRequireReceiver);
                }

                if (GUI.Button(new Rect(GetWidth(320), GetHeight(180), GetWidth(130), GetHeight(50)), string.Empty, LevelsButtonStyle))
                {
                    Application.LoadLevel("manue");
                }

                GUI.EndGroup();
            }
            else
            {
                if (dialog == Dialogs.TimeOver)
                {
                    GUI.BeginGroup(GroupRect);
                    GUI.DrawTexture(new Rect(GetWidth(50), GetHeight(50), GetWidth(700), GetHeight(370)), levelfailedtxture);
                    GameObject.Find("Camera").GetComponent<AudioSource>().enabled = false;
                    if (GUI.Button(new Rect(GetWidth(320), GetHeight(250), GetWidth(130), GetHeight(50)), string.Empty, RestartButtonStyle))
                    {
                        Application.LoadLevel(Application.loadedLevelName);
                        GameObject.Find("AllAdsCallings").gameObject.BroadcastMessage("hideadss", SendMessageOptions.DontRequireReceiver);
                    }

                    if (GUI.Button(new Rect(GetWidth(320), GetHeight(180), GetWidth(130), GetHeight(50)), string.Empty, LevelsButtonStyle))
                    {
                        Application.LoadLevel("manue");
                    }

                    GUI.EndGroup();
                }
                else
                {
                    if (dialog == Dialogs.Paused)
                    {
                        GUI.BeginGroup(GroupRect);
                        GUI.DrawTexture(new Rect(GetWidth(50), GetHeight(50), GetWidth(700), GetHeight(370)), LevelPausedTexture);
                        // The pause buttons run from top to bottom: Resume at 170, Restart at 230
                        // and Main Menu at 290.
                        if (GUI.Button(new Rect(GetWidth(320), GetHeight(170), GetWidth(130), GetHeight(50)), string.Empty, ResumeButtonStyle))
                        {
                            isPaused = false;
                            isMenuAds = true;
                            gmstate = gamestate.play;
                            GameObject.Find("Camera").GetComponent<AudioSource>().enabled = true;
                            // Extends the countdown by the level time that passed while it was
                            // frozen: startTime's whole-second value now minus the one saved in
                            // timer when the pause began, since Etimer is timeDuration minus
                            // startTime.
                            timeDuration += (int)(Time.timeSinceLevelLoad + 1) - timer;
                            GameObject.Find("AllAdsCallings").gameObject.BroadcastMessage("hideadss", SendMessageOptions.DontRequireReceiver);
                        }

                        if (GUI.Button(new Rect(GetWidth(320), GetHeight(230), GetWidth(130), GetHeight(50)), string.Empty, RestartButtonStyle))
                        {
                            Application.LoadLevel(Application.loadedLevelName);
                            isMenuAds = true;
                            GameObject.Find("AllAdsCallings").gameObject.BroadcastMessage("hideadss", SendMessageOptions.DontRequireReceiver);
                        }

                        if (GUI.Button(new Rect(GetWidth(320), GetHeight(290), GetWidth(130), GetHeight(50)), string.Empty, LevelsButtonStyle))
                        {
                            Application.LoadLevel("manue");
                            isMenuAds = true;
                        }

                        GUI.EndGroup();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each call moves the child named "Camera" to the next view in the cycle Normal, BackView,
    /// topview, steeringview and back to Normal. The first two steps rebuild the camera pose from
    /// the vehicle's current position and rotation. The last two apply moves relative to the
    /// camera's pose at that moment, so their result depends on the previous step.
    /// </summary>
    public virtual void setCameraView()
    {
        if (cameraCurrentView == CameraAngles.Normal)
        {
            // CameraViewChanged stays true from BackView through steeringview. cemratuch is true
            // only while in BackView.
            CameraViewChanged = true;
            cemratuch = true;
            transform.FindChild("Camera").transform.position = transform.position;
            transform.FindChild("Camera").transform.rotation = Quaternion.identity;
            transform.FindChild("Camera").transform.rotation = transform.rotation;
            transform.FindChild("Camera").transform.Rotate(new Vector3(26.1409f, 369.7499f, 2.52682f));
            // Places the camera 15 units behind and 12 units above the vehicle along its own axes.
            transform.FindChild("Camera").transform.position = transform.FindChild("Camera").transform.position + transform.forward * (-15) + transform.up * (12);
            cameraCurrentView = CameraAngles.BackView;
        }
        else
        {
            if (cameraCurrentView == CameraAngles.BackView)
            {
                cemratuch = false;
                transform.FindChild("Camera").transform.position = transform.position;
                transform.FindChild("Camera").transform.rotation = Quaternion.identity;
                transform.FindChild("Camera").transform.rotation = transform.rotation;
                transform.FindChild("Camera").transform.Rotate(new Vector3(13.1409f, 369.7499f, 1.52682f));
                // Places the camera 20 units behind and 8 units above the vehicle, with a
                // shallower pitch than BackView.
                transform.FindChild("Camera").transform.position = transform.FindChild("Camera").transform.position + transform.forward * (-20) + transform.up * (8);
                cameraCurrentView = CameraAngles.topview;
            }
            else
            {
                if (cameraCurrentView == CameraAngles.topview)
                {
                    cemratuch = false;
                    // These are local rotate and translate steps from the topview pose, so the
                    // result depends on that pose having just been set.
                    transform.FindChild("Camera").transform.Rotate(new Vector3(-21.80141f, 0, 0));
                    transform.FindChild("Camera").transform.Translate(new Vector3(0, 14, 8));
                    transform.FindChild("Camera").transform.Rotate(new Vector3(70, 0, 0));
                    cameraCurrentView = CameraAngles.steeringview;
                }
                else
                {
                    if (cameraCurrentView == CameraAngles.steeringview)
                    {
                        cemratuch = false;
                        // These local moves return from the steering view. The resulting pose
                        // depends on the camera's pose before this call.
                        transform.FindChild("Camera").transform.Translate(new Vector3(-5.8f, 20, 20.08f));
                        transform.FindChild("Camera").transform.Rotate(new Vector3(75.7f, 177.5075f, -4.945145E-06f));
                        cameraCurrentView = CameraAngles.Normal;
                        CameraViewChanged = false;
                        cameraCurrentView = CameraAngles.Normal;
                    }
                }
            }
        }
    }

    public virtual void loadDisplayAd()
    {
    }

    /// <summary>
    /// Above MaxEngineRPM, the lowest gear whose front-left rpm times ratio falls below the maximum
    /// is chosen. For example, with ratios [4, 2, 1], rpm 100 and a maximum of 300, 400 fails and
    /// 200 passes, so gear 1 is chosen. At or below MinEngineRPM, the search runs from the highest
    /// index down for a product above the minimum. If no gear qualifies, the current gear is kept.
    /// Only the front-left wheel is checked here, while EngineRPM averages both front wheels.
    /// </summary>
    public virtual void ShiftGears()
    {
        int appropriateGear;
        if (EngineRPM >= MaxEngineRPM)
        {
            appropriateGear = CurrentGear;
            for (int i = 0; i < GearRatio.Length; i++)
            {
                if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM)
                {
                    appropriateGear = i;
                    break;
                }
            }

            CurrentGear = appropriateGear;
        }

        if (EngineRPM <= MinEngineRPM)
        {
            appropriateGear = CurrentGear;
            for (int j = GearRatio.Length - 1; j >= 0; --j)
            {
                if (FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM)
                {
                    appropriateGear = j;
                    break;
                }
            }

            CurrentGear = appropriateGear;
        }
    }

    /// <summary>
    /// Scales from a 480-pixel reference height and truncates. For example, 240 on a 1080-pixel
    /// screen gives 540.
    /// </summary>
    public virtual int GetHeight(float value)
    {
        float ratio = value * 100 / 480;
        return (int)(Screen.height * ratio / 100);
    }

    /// <summary>
    /// Scales from an 800-pixel reference width and truncates. For example, 400 on a 1920-pixel
    /// screen gives 960.
    /// </summary>
    public virtual int GetWidth(float value)
    {
        float ratio = value * 100 / 800;
        return (int)(Screen.width * ratio / 100);
    }

    public virtual void leadboltwall()
    {
    }
}
