// The start: does Unity's part for the app's scripts. It builds, in code, the objects that each
// scene would hold, with the project's classes and the stand-ins in stubs/, plays frames and prints
// what came back.
using System;
using System.Collections.Generic;
using RenderHeads.Media.AVProVideo;
using UnityEngine;
using UnityEngine.SceneManagement;
using WhiteCat.Paths;

public static class Program
{
    /// <summary>
    /// Each played frame advances Time.time by this many seconds, so Play(2) moves the clock one
    /// second and a WaitForSeconds(1) resumes on the second frame after it starts.
    /// </summary>
    private const float FrameTime = 0.5f;

    /// <summary>
    /// BuildScene fills these fields as each scene loads; LoadScene destroys every object not kept,
    /// so a field from an earlier scene then reads as null.
    /// </summary>
    private static AudioSource _radio;
    private static SplashController _splash;
    private static MediaController _media;
    private static MenuController _menu;
    private static KombiController _kombi;
    private static PlayMakerFSM _otherBandFsm;
    private static Light _sun;

    public static void Main()
    {
        // GetInt gives 0 for a key never set; this is set before any component exists because
        // AddComponent runs Awake at once.
        PlayerPrefs.SetInt("Music On", 1);
        Screen.currentResolution = new Resolution { width = 1920, height = 1080 };
        // The kept object comes before the first load, and the handler must be attached before
        // LoadScene, which raises sceneLoaded inside the call and so builds the scene's objects
        // before it returns.
        BuildKeptObject();
        SceneManager.sceneLoaded += (scene, mode) => BuildScene(scene.name);

        SceneManager.LoadScene("SplashScene_001");
        // The first frame runs Start on the new components, then Update; two frames move the clock
        // to 1.0 s.
        Play(2);
        Print("splash started", $"clip {_radio.clip?.name} playing {_radio.isPlaying}, {Screen.orientation} {Screen.currentResolution}, ContinueIntro {_splash.SplashAnimatorController.GetBool("ContinueIntro")}");
        // SendMessage calls LoadNextScene on each component of the splash object that has a method
        // of that name with no arguments, as an animation event would.
        _splash.gameObject.SendMessage("LoadNextScene");
        Print("splash animation event LoadNextScene", string.Empty);

        _media.OnVideoEvent(_media.MediaPlayerComponent, MediaPlayerEvent.EventType.FinishedPlaying, ErrorCode.None);
        Print("video FinishedPlaying", string.Empty);

        // If the video step did not load AfterIntro, FindObjectOfType gives null and this line
        // throws.
        UnityEngine.Object.FindObjectOfType<AfterIntroController>().gameObject.SendMessage("LoadNextScene");
        Play(1);
        Print("after intro animation event", $"menu triggers {Join(Triggers(_menu))}");

        DriveTheRoad();

        _menu.DisplayHideMenu();
        _menu.LoadVinyls();
        Print("menu DisplayHideMenu, LoadVinyls", $"menu triggers {Join(Triggers(_menu))}");
        _menu.gameObject.SendMessage("LoadSelectedScene");
        Print("MenuOut animation event", $"clip {_radio.clip?.name} playing {_radio.isPlaying}");
    }

    private static void DriveTheRoad()
    {
        // Keys and mouse flags last one frame, because Host.Frame clears them at its end, so each
        // is set just before the Play that should see it.
        Input.KeysDown.Add("a");
        Play(1);
        Print("key a", Van());

        // The press and release land on separate frames: the pointer moves 400 pixels right (400
        // to 800) and 10 down, so the horizontal part dominates.
        Input.mousePosition = new Vector3(400, 500, 0);
        Input.MouseButtonDown = true;
        Play(1);
        Input.mousePosition = new Vector3(800, 510, 0);
        Input.MouseButtonUp = true;
        Play(1);
        Print("right swipe", Van());

        int frames = 0;
        // The cap of 200 frames, 100 s of game time, ends the loop even if a stop is never
        // cleared; frames counts what was played.
        while ((_kombi.StoppingPoints.Count > 0 || _kombi.IsInputDisabled) && frames < 200)
        {
            Play(1);
            frames++;
        }

        Print($"{frames} frames, both stops over", Van());
        Print("rival", $"FSM events {Join(_otherBandFsm.Fsm.Events)}");
        Print("lighting", $"sun {_sun.color}, ambient {RenderSettings.ambientSkyColor}");
    }

    private static void BuildKeptObject()
    {
        GameObject kept = new GameObject("Kept");
        kept.AddComponent<SingletonComponent>();
        kept.AddComponent<AudioController>();
        kept.AddComponent<RadioController>().TheFisherman = new AudioClip { name = "The Fisherman" };
        _radio = kept.AddComponent<AudioSource>();
    }

    private static void BuildScene(string sceneName)
    {
        // A scene name not listed here builds no objects.
        switch (sceneName)
        {
            case "SplashScene_001":
                _splash = new GameObject("Splash").AddComponent<SplashController>();
                _splash.SplashAnimatorController = _splash.gameObject.AddComponent<Animator>();
                break;
            case "Intro2":
                _media = new GameObject("Video").AddComponent<MediaController>();
                _media.MediaPlayerComponent = _media.gameObject.AddComponent<MediaPlayer>();
                _media.PlayMakerFsm = _media.gameObject.AddComponent<PlayMakerFSM>();
                break;
            case "AfterIntro":
                new GameObject("AfterIntro").AddComponent<AfterIntroController>();
                break;
            case "WhoIs":
                _menu = new GameObject("Menu").AddComponent<MenuController>();
                // SetSerializedField finds the field by reflection; a name MenuController lacks
                // gives null from GetField and this line throws.
                Host.SetSerializedField(_menu, "_menuAnimator", _menu.gameObject.AddComponent<Animator>());
                Host.SetSerializedField(_menu, "_displayMenuOnStart", true);
                BuildRoad();
                break;
        }
    }

    private static void BuildRoad()
    {
        // FindGameObjectWithTag matches on this tag, and gives the first live object that carries
        // it.
        GameObject van = new GameObject("Kombi") { tag = "Kombi" };
        van.AddComponent<MoveAlongPathWithSpeed>();
        // Van() reads triggers through this Animator; without one, Triggers() would throw.
        van.AddComponent<Animator>();
        _kombi = van.AddComponent<KombiController>();
        _kombi.SpeedRatio = 1;
        // Stops sit at path distances 400 and 1500, one at each curb.
        _kombi.StoppingPoints = new List<KombiController.StoppingPoint>
        {
            StoppingPoint(400, MeshManipulator.Position.LeftCurb),
            StoppingPoint(1500, MeshManipulator.Position.RightCurb)
        };

        GameObject otherBand = new GameObject("OtherBand");
        // The rival moves at speed 50 and switches lanes at distances 300 and 900.
        otherBand.AddComponent<MoveAlongPathWithSpeed>().speed = 50;
        _otherBandFsm = otherBand.AddComponent<PlayMakerFSM>();
        otherBand.AddComponent<OtherBandController>().MovementStoryboardItems = new List<OtherBandController.MovementStoryboard>
        {
            new OtherBandController.MovementStoryboard { MoveTo = OtherBandController.Movement.MoveLeft, AtDistance = 300 },
            new OtherBandController.MovementStoryboard { MoveTo = OtherBandController.Movement.MoveRight, AtDistance = 900 }
        };
        otherBand.AddComponent<OtherbandSpeedController>();

        GameObject sun = new GameObject("Sun") { tag = "Main Directional Light" };
        _sun = sun.AddComponent<Light>();
        _sun.color = new Color(1, 0.95f, 0.85f);
        LightingController lighting = sun.AddComponent<LightingController>();
        // The lighting change is set to trigger at distance 1200, between the two stops.
        lighting.TriggerDistance = 1200;
        lighting.MainTargetColor = new Color(1, 0.5f, 0.2f);
        lighting.SceneTargetAmbient = new Color(0.3f, 0.2f, 0.3f);
    }

    private static KombiController.StoppingPoint StoppingPoint(float distance, MeshManipulator.Position position)
    {
        // Each stopping point gets its own object, and only its distance is set.
        MoveAlongPath path = new GameObject("Stopping point").AddComponent<MoveAlongPath>();
        path.distance = distance;
        return new KombiController.StoppingPoint { Path = path, Position = position };
    }

    private static void Play(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Host.Frame(FrameTime);
        }
    }

    private static string Van()
    {
        return $"van {_kombi.KombiRoadPosition} lane at {_kombi.PathReference.distance}, triggers {Join(Triggers(_kombi))}";
    }

    private static List<string> Triggers(Component component)
    {
        // GetComponent gives null when the object has no Animator, and this line then throws.
        return component.GetComponent<Animator>().Triggers;
    }

    private static string Join(IEnumerable<string> items)
    {
        // Two items "a" and "b" give "[a, b]"; an empty list gives "[]".
        return "[" + string.Join(", ", items) + "]";
    }

    private static void Print(string step, string result)
    {
        // The time is right-aligned in five characters with one decimal ("  1.0"), and the step is
        // padded to 38 characters so that results line up.
        Console.WriteLine($"{Time.time,5:0.0}s  {step,-38} scene {SceneManager.GetActiveScene().name}  {result}");
    }
}
