/*
 * Drives the app's scene flow, audio, menu, screen and helper components one frame at a time and
 * checks what they leave behind: the audio source's state, the active scene's name, Animator
 * triggers, FSM events, opened URLs and the screen's orientation and resolution. Each test builds
 * its objects with Make, sets preferences or fields, then calls methods directly or through
 * SendMessage. Read together, the scene assertions give the flow from the splash to Main or
 * Intro2, from Intro2 to AfterIntro, and from AfterIntro to WhoIs.
 */
using System;
using System.Collections.Generic;
using RenderHeads.Media.AVProVideo;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AppTests : EngineTest
{
    /// <summary>
    /// The controller, the radio and the AudioSource share one GameObject, because tests reach the
    /// controller through source.GetComponent. The clip is named so its name can be checked after
    /// playback starts.
    /// </summary>
    private static AudioSource MakeRadio()
    {
        AudioController audio = Make<AudioController>("Audio");
        RadioController radio = audio.gameObject.AddComponent<RadioController>();
        radio.TheFisherman = new AudioClip { name = "The Fisherman" };
        return audio.gameObject.AddComponent<AudioSource>();
    }

    /// <summary>
    /// The name is null while no scene has been loaded, and tests rely on that to show that nothing
    /// was loaded.
    /// </summary>
    private static Scene LoadedScene
    {
        get { return SceneManager.GetActiveScene(); }
    }

    /// <summary>
    /// A "Music On" value of 1 must start the radio's clip. A value of 0 must leave the source
    /// silent with no clip at all.
    /// </summary>
    [Theory]
    [InlineData(1, true)]
    [InlineData(0, false)]
    public void PlayAudioClipPlaysTheSongOnlyWithMusicOn(int musicOn, bool isPlaying)
    {
        PlayerPrefs.SetInt("Music On", musicOn);
        AudioSource source = MakeRadio();
        // One 0.5 s frame passes before the call, so the components have been through a frame
        // first.
        Frames(1);

        source.GetComponent<AudioController>().PlayAudioClip();

        Assert.Equal(isPlaying, source.isPlaying);
        // The null-conditional is needed in the off case, where no clip was ever assigned.
        Assert.Equal(isPlaying ? "The Fisherman" : null, source.clip?.name);
    }

    [Fact]
    public void SplashStartPlaysMusicTurnsToLandscapeAndContinues()
    {
        PlayerPrefs.SetInt("Music On", 1);
        // Starting from 1920 x 1080, turning to landscape is expected to swap the two sides,
        // giving the "1080 x 1920" checked below.
        Screen.currentResolution = new Resolution { width = 1920, height = 1080 };
        AudioSource source = MakeRadio();
        SplashController splash = Make<SplashController>("Splash");
        splash.SplashAnimatorController = splash.gameObject.AddComponent<Animator>();

        // A single frame must be enough for the splash to start the music, rotate the screen and
        // set ContinueIntro on its animator.
        Frames(1);

        Assert.True(source.isPlaying);
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
        Assert.Equal("1080 x 1920", Screen.currentResolution.ToString());
        Assert.True(splash.SplashAnimatorController.GetBool("ContinueIntro"));
    }

    /// <summary>
    /// LoadMain loads Main only when the documentary flag is 1. With 0 nothing loads and the name
    /// stays null. LoadNextScene goes to Intro2 in both cases.
    /// </summary>
    [Theory]
    [InlineData(1, "Main")]
    [InlineData(0, null)]
    public void SplashLoadsMainOnlyOnceTheDocumentaryWasShown(int hasBeenDisplayed, string scene)
    {
        PlayerPrefs.SetInt("HasDocumentaryBeenDisplayedAsIntro", hasBeenDisplayed);
        MakeRadio();
        SplashController splash = Make<SplashController>("Splash");
        splash.SplashAnimatorController = splash.gameObject.AddComponent<Animator>();
        Frames(1);

        // SendMessage calls the method by name, the way an animation event would, so the method
        // need not be public.
        splash.gameObject.SendMessage("LoadMain");
        Assert.Equal(scene, LoadedScene.name);

        // A fresh splash object is made because Main may already have loaded.
        Make<SplashController>("Splash").gameObject.SendMessage("LoadNextScene");
        Assert.Equal("Intro2", LoadedScene.name);
    }

    /// <summary>
    /// In scene_intro only ReadyToPlay has an effect: it sends "Video Loaded", and neither Started
    /// nor FinishedPlaying changes the scene. In Intro2 the roles swap: ReadyToPlay sends nothing,
    /// and FinishedPlaying loads AfterIntro.
    /// </summary>
    [Fact]
    public void VideoEventsActOnlyInTheirScenes()
    {
        SceneManager.LoadScene("scene_intro");
        MediaController media = Make<MediaController>("Video");
        media.PlayMakerFsm = media.gameObject.AddComponent<PlayMakerFSM>();
        MediaPlayer player = media.gameObject.AddComponent<MediaPlayer>();

        media.OnVideoEvent(player, MediaPlayerEvent.EventType.FinishedPlaying, ErrorCode.None);
        media.OnVideoEvent(player, MediaPlayerEvent.EventType.Started, ErrorCode.None);
        media.OnVideoEvent(player, MediaPlayerEvent.EventType.ReadyToPlay, ErrorCode.None);
        Assert.Equal(new[] { "Video Loaded" }, media.PlayMakerFsm.Fsm.Events);
        Assert.Equal("scene_intro", LoadedScene.name);

        SceneManager.LoadScene("Intro2");
        // A new controller and FSM are made for Intro2, while the player made earlier is passed
        // again as the event's sender.
        media = Make<MediaController>("Video");
        media.PlayMakerFsm = media.gameObject.AddComponent<PlayMakerFSM>();
        media.OnVideoEvent(player, MediaPlayerEvent.EventType.ReadyToPlay, ErrorCode.None);
        Assert.Empty(media.PlayMakerFsm.Fsm.Events);
        media.OnVideoEvent(player, MediaPlayerEvent.EventType.FinishedPlaying, ErrorCode.None);
        Assert.Equal("AfterIntro", LoadedScene.name);
    }

    [Fact]
    public void IntroCoroutineLoadsAfterIntroOnceTheLoadIsDone()
    {
        IntroController intro = Make<IntroController>("Intro");
        // The coroutine needs two frames. After the first, AfterIntro is not loaded yet. After the
        // second, it is loaded and the intro component is gone.
        intro.StartCoroutine("LoadNextScene");
        Frames(1);
        Assert.NotEqual("AfterIntro", LoadedScene.name);

        Frames(1);
        Assert.Equal("AfterIntro", LoadedScene.name);
        // A destroyed Unity object converts to false, so this checks the intro was destroyed by
        // the time the load finished.
        Assert.False(intro);
    }

    [Fact]
    public void AfterIntroAnimationEventLoadsWhoIs()
    {
        Make<AfterIntroController>("AfterIntro").gameObject.SendMessage("LoadNextScene");

        Assert.Equal("WhoIs", LoadedScene.name);
    }

    /// <summary>
    /// Both fields are private serialized fields, so they are set through Host.SetSerializedField.
    /// The Animator lives on the menu's own object, which is where Triggers reads from.
    /// </summary>
    private static MenuController MakeMenu(bool displayOnStart)
    {
        MenuController menu = Make<MenuController>("Menu");
        Host.SetSerializedField(menu, "_menuAnimator", menu.gameObject.AddComponent<Animator>());
        Host.SetSerializedField(menu, "_displayMenuOnStart", displayOnStart);
        return menu;
    }

    private static List<string> Triggers(MenuController menu)
    {
        // The Animator keeps every trigger it was sent, in order.
        return menu.GetComponent<Animator>().Triggers;
    }

    [Fact]
    public void MenuShowsTogglesAndLoadsThePickedScene()
    {
        MenuController menu = MakeMenu(true);
        // DisableMenuButton must make the menu button non-interactable after the first frame.
        menu.DisableMenuButton = true;
        menu.MenuButton = menu.gameObject.AddComponent<UnityEngine.UI.Button>();
        // With display-on-start true, the first frame sends "MenuIn". The two toggles then add
        // "MenuOut" and "MenuIn".
        Frames(1);
        menu.DisplayHideMenu();
        menu.DisplayHideMenu();
        // No scene has been picked yet, so LoadSelectedScene loads nothing and the scene name
        // stays null.
        menu.gameObject.SendMessage("LoadSelectedScene");

        Assert.False(menu.MenuButton.interactable);
        Assert.Equal(new[] { "MenuIn", "MenuOut", "MenuIn" }, Triggers(menu));
        Assert.Null(LoadedScene.name);

        // The flag is set to 1 before the picks. Running them, LoadDocumentary included, must
        // leave it at 0, as the last assertion checks.
        PlayerPrefs.SetInt("HasDocumentaryBeenDisplayedAsIntro", 1);
        var picks = new Dictionary<Action<MenuController>, string>
        {
            { item => item.LoadWhoIs(), "WhoIs" },
            { item => item.LoadDocumentary(), "SplashScene_001" },
            { item => item.LoadVinyls(), "Vinyls" },
            { item => item.LoadGigs(), "Gigs" },
            { item => item.LoadLinks(), "Links" },
            { item => item.LoadPhotos(), "Photos" }
        };
        foreach (KeyValuePair<Action<MenuController>, string> pick in picks)
        {
            // Each pick gets a new menu with display-on-start off, so its only trigger is the
            // pick's own "MenuOut". Picking only stages the scene, and LoadSelectedScene then
            // loads the mapped name.
            menu = MakeMenu(false);
            Frames(1);
            pick.Key(menu);
            Assert.Equal(new[] { "MenuOut" }, Triggers(menu));
            menu.gameObject.SendMessage("LoadSelectedScene");
            Assert.Equal(pick.Value, LoadedScene.name);
        }

        Assert.Equal(0, PlayerPrefs.GetInt("HasDocumentaryBeenDisplayedAsIntro"));
    }

    [Fact]
    public void MainScreenOpensTheBiographyAndTurnsToPortrait()
    {
        // Starting in LandscapeLeft at 1920 x 1080, switching must give Portrait at 1080 x 1920
        // and send "RotationCompleted" to the FSM it is given.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        Screen.currentResolution = new Resolution { width = 1920, height = 1080 };
        MainController main = Make<MainController>("Main");
        PlayMakerFSM fsm = main.gameObject.AddComponent<PlayMakerFSM>();

        // OpenUrl takes no argument here, so the address checked below comes from the controller
        // itself.
        main.OpenUrl();
        main.SwitchOrientation(fsm);

        Assert.Equal(new[] { "http://www.musician-biography.example/" }, Application.OpenedUrls);
        Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
        Assert.Equal("1080 x 1920", Screen.currentResolution.ToString());
        Assert.Equal(new[] { "RotationCompleted" }, fsm.Fsm.Events);
    }

    [Fact]
    public void LinkOpensTheAddressItIsGiven()
    {
        Make<OpenBrowserLink>("Link").OpenUrl("https://band.example/gigs");

        Assert.Equal(new[] { "https://band.example/gigs" }, Application.OpenedUrls);
    }

    /// <summary>
    /// The same swap in the other direction: 1080 x 1920 with LandscapeRight becomes 1920 x 1080.
    /// </summary>
    [Fact]
    public void SwitchAspectRatioSetsOrientationAndSwapsTheSize()
    {
        Screen.currentResolution = new Resolution { width = 1080, height = 1920 };

        Make<ResolutionController>("Resolution").SwitchAspectRatio(ScreenOrientation.LandscapeRight);

        Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
        Assert.Equal("1920 x 1080", Screen.currentResolution.ToString());
    }

    [Fact]
    public void LevelLoadShowsProgressAndTellsTheFsmWhenDone()
    {
        LevelHelper helper = Make<LevelHelper>("Loader");
        // DontDestroyOnLoad keeps the helper, its FSM and its text alive through the Gigs load.
        UnityEngine.Object.DontDestroyOnLoad(helper);
        PlayMakerFSM fsm = helper.gameObject.AddComponent<PlayMakerFSM>();
        TextMeshProUGUI text = helper.gameObject.AddComponent<TextMeshProUGUI>();

        // An empty scene name must do nothing: after two frames the text is still null.
        helper.LoadLevelAsync(fsm, string.Empty, text);
        Frames(2);
        Assert.Null(text.text);

        helper.LoadLevelAsync(fsm, "Gigs", text);
        // The load reports progress across two frames. The first shows "50%" and sends no event.
        // The second shows "100%", activates Gigs and sends "Level Loaded".
        Frames(1);
        Assert.Equal("50%", text.text);
        Assert.Empty(fsm.Fsm.Events);

        Frames(1);
        Assert.Equal("100%", text.text);
        Assert.Equal("Gigs", LoadedScene.name);
        Assert.Contains("Level Loaded", fsm.Fsm.Events);
    }

    [Fact]
    public void SingletonKeepsTheFirstAndDestroysLaterCopies()
    {
        // The first instance survives the load of Main. A later instance with the same name has
        // its whole GameObject destroyed, so Find returns the first one.
        SingletonComponent first = Make<SingletonComponent>("Kept");
        SceneManager.LoadScene("Main");
        SingletonComponent copy = Make<SingletonComponent>("Kept");

        Assert.True(first);
        Assert.False(copy.gameObject);
        Assert.Same(first.gameObject, GameObject.Find("Kept"));
    }
}
