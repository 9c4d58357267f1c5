/*
 * Drives the game the way the console host does and checks what it leaves behind. The constructor
 * sends Console output to a StringWriter and calls Host.Start, so each test begins in a freshly
 * built Splash with time, prefs, volume and Ads reset. Commands go in as text through Host.Do. The
 * checks then read the active scene, objects' active states and components from Engine.objects,
 * PlayerPrefs, and the printed lines. Timing is checked in 0.1-second frames: AssertLoads waits
 * one frame short of a delay and then one frame more.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-ins hold static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the program does, then gives the host the player's commands.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Console.SetOut in the constructor points output at this writer, so it only holds what this
    /// test prints.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        Host.Start();
    }

    static void Do(params string[] commands)
    {
        foreach (string command in commands)
            Host.Do(command);
    }

    /// <summary>
    /// Unlike GameObject.Find, this also finds objects that are off, which the checks need for
    /// hidden panels.
    /// </summary>
    static GameObject Obj(string name) => Engine.objects.Find(o => o.name == name);

    /// <summary>
    /// The host prints and the checks read the same active scene, so a name compared here is the
    /// scene Build last built.
    /// </summary>
    static string Scene => SceneManager.GetActiveScene().name;

    // The scene stays until the delay has passed, then the next one loads.
    static void AssertLoads(string next, double delay)
    {
        string before = Scene;
        // For a delay of 3.5 this sends wait 3.4, which is 34 frames, and then one more frame. The
        // scene must change on exactly that last frame. The invariant culture keeps the decimal
        // point that Host.Do parses.
        Do("wait " + (delay - 0.1).ToString(CultureInfo.InvariantCulture));
        Assert.Equal(before, Scene);
        Do("wait 0.1");
        Assert.Equal(next, Scene);
    }

    /// <summary>
    /// Splitting on part gives one piece more than the number of times it occurs.
    /// </summary>
    static int Count(string text, string part) => text.Split(part).Length - 1;

    // Straight to a play scene, skipping the Splash frames, so Unity Ads is never initialised.
    static void Play(string levelStart = "level_start1 0")
    {
        // Each call runs outside a frame, so a scene load it starts directly takes effect at once.
        // The last wait runs one frame, so the play scene's Start methods run. The default starts
        // level 0 through level_start1, which is Scene1.
        Do("call Splash Menu", "call Menu Missions", "call Level " + levelStart, "wait 0.1");
    }

    [Fact]
    public void SplashShowsTheBannerThenLoadsMainMenuAfterThreeAndAHalfSeconds()
    {
        AssertLoads("MainMenu", 3.5);
        Assert.Contains("AdMob banner shows, ADMOB_BANNER_ID", output.ToString());
    }

    [Fact]
    public void UnityAdsShowWhenReadyAndTheInterstitialAsMainMenuLoads()
    {
        Do("wait 3.5");
        Assert.Contains("AdMob interstitial shows, ADMOB_INTERSTITIAL_ID", output.ToString());
        Do("call Menu Missions", "call Level level_start1 0", "call Pause Pausebtn");
        // Ads were initialised because wait 3.5 ran the Splash frames, so the pause shows one
        // Unity ad. The crash below brings the second once GameOver loads 1.5 seconds later.
        Assert.Equal(1, Count(output.ToString(), "Unity ad shows, game UNITY_GAME_ID"));
        Do("call Pause Resume", "hit Limo Green2 collide", "wait 1.6");
        Assert.Equal("GameOver", Scene);
        Assert.Equal(2, Count(output.ToString(), "Unity ad shows"));
    }

    [Fact]
    public void MenuMissionShowsLoadingThenLoadsMissionAfterOneAndAHalfSeconds()
    {
        Do("call Splash Menu", "call Menu Mission");
        Assert.True(Obj("Loading").activeSelf);
        AssertLoads("Mission", 1.5);
    }

    [Fact]
    public void OptionsShowsTheSoundPopupAndBackHidesIt()
    {
        Do("call Splash Menu", "call Menu Options");
        Assert.True(Obj("Sound_popup").activeSelf);
        Do("call Menu Back");
        Assert.False(Obj("Sound_popup").activeSelf);
    }

    [Fact]
    public void SoundOffAndOnSetTheVolumeAndTheTicks()
    {
        Do("call Splash Menu", "call Menu SoundOff");
        Assert.Equal(0, AudioListener.volume);
        Assert.False(Obj("Ontick").activeSelf);
        Assert.True(Obj("Offtick").activeSelf);
        Do("call Menu SoundOn");
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Obj("Ontick").activeSelf);
        Assert.False(Obj("Offtick").activeSelf);
    }

    [Fact]
    public void LinksOpenTheirUrls()
    {
        Do("call Splash Menu", "call Menu Facebook", "call Menu Promotion");
        Play();
        Do("call Pause Facebook");
        // Called outside a frame, so GameComplete is built before the next call.
        SceneManager.LoadScene("GameComplete");
        Do("call GameComplete Facebook");
        string printed = output.ToString();
        // The trailing newline counts only lines that end with this address: the main menu's and
        // the pause menu's.
        Assert.Equal(2, Count(printed, "open https://web.facebook.com/ExampleGameStudio/\n"));
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.driftgame&hl=en", printed);
        Assert.Contains("open https://web.facebook.com/SampleGamesStudio/", printed);
    }

    [Fact]
    public void ExitQuitsTheApplication()
    {
        Do("call Splash Menu", "call Menu Exit");
        Assert.True(Engine.quit);
        Assert.Contains("application quits", output.ToString());
    }

    [Fact]
    public void ModeSelectionShowsOnePanelAndBackLoadsMainMenu()
    {
        Do("call Splash Menu", "call Menu Missions", "call ModeSelection Des", "call ModeSelection High");
        // Assert.Equal compares the two sequences item by item: only the last panel chosen stays
        // on.
        Assert.Equal(new[] { false, false, true }, new[] { "Desert", "City", "Highway" }.Select(n => Obj(n).activeSelf));
        Do("call ModeSelection Cit");
        Assert.Equal(new[] { false, true, false }, new[] { "Desert", "City", "Highway" }.Select(n => Obj(n).activeSelf));
        Do("call ModeSelection Back");
        Assert.True(Obj("Loading").activeSelf);
        AssertLoads("MainMenu", 1.5);
    }

    [Theory]
    [InlineData("Levels")]
    [InlineData("LevelsCity")]
    [InlineData("LevelsHighway")]
    public void LevelPanelsPage(string script)
    {
        // Three pages with one arrow holder each. Next1 then Next2 reach the third page, and each
        // Previous steps one page back.
        string[] panels = { "Level1", "Level2", "Level3", "ArrowHolder1", "ArrowHolder2", "ArrowHolder3" };
        Do("call Splash Menu", "call Menu Missions", $"call {script} Next1", $"call {script} Next2");
        Assert.Equal(new[] { false, false, true, false, false, true }, panels.Select(n => Obj(n).activeSelf));
        Do($"call {script} Previous1");
        Assert.Equal(new[] { false, true, false, false, true, false }, panels.Select(n => Obj(n).activeSelf));
        Do($"call {script} Previous2");
        Assert.Equal(new[] { true, false, false, true, false, false }, panels.Select(n => Obj(n).activeSelf));
    }

    [Fact]
    public void LevelsUnlockOnTheirScores()
    {
        // With these saved scores, Level2 to Level4 open and Level5 stays locked. The wait runs
        // the Mission scripts' Start, which sets the buttons, since Build locks Level2 to Level24
        // first.
        PlayerPrefs.SetInt("ScoreValue", 500);
        PlayerPrefs.SetInt("TotalScore", 1500);
        Do("call Splash Menu", "call Menu Missions", "wait 0.1");
        Assert.Equal(new[] { true, true, true, false }, new[] { 2, 3, 4, 5 }.Select(i => Obj("Level" + i).GetComponent<Button>().interactable));
        PlayerPrefs.SetInt("TotalScore", 11500);
        // Reloading rebuilds the scene, so Start runs again with the higher total.
        SceneManager.LoadScene("Mission");
        Do("wait 0.1");
        Assert.True(Obj("Level24").GetComponent<Button>().interactable);
    }

    [Fact]
    public void LevelsBelowTheirThresholdOrWithMissingKeysStayLocked()
    {
        // One below the 500 that opened Level2 above. TotalScore is never set, so it reads as 0.
        PlayerPrefs.SetInt("ScoreValue", 499);
        Do("call Splash Menu", "call Menu Missions", "wait 0.1");
        Assert.False(Obj("Level2").GetComponent<Button>().interactable);
        Assert.False(Obj("Level3").GetComponent<Button>().interactable);
    }

    [Theory]
    [InlineData("level_start", "Levelnumber", "Scene2")]
    [InlineData("level_start1", "Levelnumber2", "Scene1")]
    [InlineData("level_start2", "Levelnumber3", "Scene3")]
    public void LevelStartSavesTheLevelAndItsSceneShowsOnlyThatLevel(string method, string key, string scene)
    {
        Play(method + " 2");
        Assert.Equal(scene, Scene);
        Assert.Equal(2, PlayerPrefs.GetInt(key));
        // Fill named the array's objects levels0 to levels7, and only the saved index, 2, is left
        // on.
        Assert.Equal(Enumerable.Range(0, 8).Select(i => i == 2), Enumerable.Range(0, 8).Select(i => Obj("levels" + i).activeSelf));
    }

    [Theory]
    [InlineData("OnTrigger", "truck", "Level8Cam")]
    [InlineData("OnTrigger2", "limored", "LimoStatic1")]
    [InlineData("OnTrigger3", "limogreen", "TruckStatic")]
    [InlineData("OnTrigger4", "any", "Truck2")]
    [InlineData("OnTrigger5", "any", "LimoRed2")]
    public void TriggerHidesEffectThenSwapsOneSecondLater(string script, string tag, string swapped)
    {
        Play();
        // The trigger's target is the object named after its script, and the tag is the one the
        // script checks. For OnTrigger4 and OnTrigger5 the theory passes any.
        Do($"enter {script} {tag}");
        Assert.False(Obj("Effect").activeSelf);
        Do("wait 0.9");
        // The swapped object is still on after 0.9 seconds and turns off on the tenth frame, one
        // second after the enter.
        Assert.True(Obj(swapped).activeSelf);
        Do("wait 0.1");
        Assert.False(Obj(swapped).activeSelf);
    }

    [Fact]
    public void WrongTagsChangeNothing()
    {
        Play();
        // Every tag here is car, which none of these handlers takes. After two seconds the scene,
        // effect, health bar and score are as they started.
        Do("enter OnTrigger car", "enter OnTrigger2 car", "enter OnTrigger3 car", "hit Limo Green2 car", "enter Limo Green2 car", "wait 2");
        Assert.Equal("Scene1", Scene);
        Assert.True(Obj("Effect").activeSelf);
        Assert.True(Obj("car").activeSelf);
        Assert.Equal(1, Obj("currentHealthbar").transform.localScale.x);
        Assert.Equal("0", Obj("ScoreManager").GetComponent<Text>().text);
    }

    [Fact]
    public void ArrowFacesItsTargetOnlyWhileTargetobjIsActive()
    {
        Play();
        Do("move target 3 0 4", "wait 0.1");
        // The Arrow sits at the origin, so facing (3, 0, 4) gives that vector divided by its
        // length 5: (0.6, 0, 0.8).
        Assert.Equal("(0.60, 0.00, 0.80)", Obj("Arrow").transform.forward.ToString());
        // With targetobj off, moving the target behind the arrow no longer turns it.
        Obj("targetobj").SetActive(false);
        Do("move target 0 0 -1", "wait 0.1");
        Assert.Equal("(0.60, 0.00, 0.80)", Obj("Arrow").transform.forward.ToString());
    }

    [Theory]
    [InlineData("hit Limo Green2 collide", 1.5)]
    [InlineData("hit Limo Green2 traffic", 1.5)]
    [InlineData("leave Exit car", 2)]
    public void CrashesLoadGameOverAfterTheirDelay(string crash, double delay)
    {
        Play();
        Do(crash);
        AssertLoads("GameOver", delay);
    }

    [Fact]
    public void EachBarsHitTakesTenHealthAndNoneLeftLoadsGameOver()
    {
        Play();
        Do("hit Limo Green2 bars");
        // Each bars hit takes 0.1 off the health bar's x scale; the checks compare to three
        // decimal places. Ten hits bring it to 0.
        Assert.Equal(0.9f, Obj("currentHealthbar").transform.localScale.x, 3);
        for (int i = 0; i < 9; i++)
            Do("hit Limo Green2 bars");
        Assert.Equal(0, Obj("currentHealthbar").transform.localScale.x, 3);
        AssertLoads("GameOver", 0.5);
    }

    [Fact]
    public void TheCountdownWarnsThenTimesUpThenLoadsGameOver()
    {
        Play();
        Assert.Equal("200", Obj("text").GetComponent<Text>().text);
        // Play already ran 0.1 seconds. The warning is still off here and on one second later, and
        // timeup follows within the next 15.
        Do("wait 179.5");
        Assert.False(Obj("Warning").activeSelf);
        Do("wait 1");
        Assert.True(Obj("Warning").activeSelf);
        Assert.False(Obj("timeup").activeSelf);
        Do("wait 15");
        Assert.True(Obj("timeup").activeSelf);
        Do("wait 5");
        Assert.Equal("GameOver", Scene);
    }

    [Fact]
    public void TimeStandsStillWhilePaused()
    {
        Play();
        // Pausing sets timeScale to 0, so deltaTime and Engine.time stop. The swap due in a second
        // and the game over due in 1.5 never fall due, and the countdown text stays at 200.
        Do("enter OnTrigger4 any", "hit Limo Green2 collide", "call Pause Pausebtn", "wait 5");
        Assert.Equal("Scene1", Scene);
        Assert.Equal("200", Obj("text").GetComponent<Text>().text);
        Assert.True(Obj("Truck2").activeSelf);
    }

    [Fact]
    public void ACheckpointScores500ThenLoadsGameComplete()
    {
        Play();
        // One frame after the enter, the checkpoint is off and 500 is saved and shown.
        // GameComplete then loads 0.9 seconds later, a second after the enter.
        Do("enter Limo Green2 checkpoint", "wait 0.1");
        Assert.False(Obj("checkpoint").activeSelf);
        Assert.Equal(500, PlayerPrefs.GetInt("ScoreValue"));
        Assert.Equal("500", Obj("ScoreManager").GetComponent<Text>().text);
        Assert.Contains("completecheck123", output.ToString());
        AssertLoads("GameComplete", 0.9);
    }

    [Fact]
    public void PauseResumeRestartAndHome()
    {
        Play();
        Do("call Pause Pausebtn");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Obj("pause").activeSelf);
        // LevelOff0 to LevelOff7 are off while the game is paused and on again after Resume.
        Assert.All(Enumerable.Range(0, 8), i => Assert.False(Obj("LevelOff" + i).activeSelf));
        Do("call Pause Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Obj("pause").activeSelf);
        Assert.All(Enumerable.Range(0, 8), i => Assert.True(Obj("LevelOff" + i).activeSelf));
        Do("call Pause Pausebtn", "call Pause Restart", "wait 0.1");
        // Build prints the scene name each time it builds, so two lines mean Restart rebuilt
        // Scene1. The time scale and countdown are back at their start.
        Assert.Equal(2, Count(output.ToString(), "scene Scene1"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("200", Obj("text").GetComponent<Text>().text);
        Do("call Pause Pausebtn", "call Pause Home");
        Assert.True(Obj("Loading").activeSelf);
        AssertLoads("MainMenu", 1.5);
    }

    [Theory]
    [InlineData("GameOver", "Home", "MainMenu")]
    [InlineData("GameOver", "Mission", "Mission")]
    [InlineData("GameComplete", "Home", "MainMenu")]
    [InlineData("GameComplete", "Mission", "Mission")]
    public void EndScreensShowAnAdThenLoadAfterLoading(string scene, string button, string next)
    {
        // Three and a half seconds of Splash frames initialise Ads, so the end screen's first
        // frame can show one.
        Do("wait 3.5");
        SceneManager.LoadScene(scene);
        Do("wait 0.1");
        Assert.Contains("Unity ad shows", output.ToString());
        Do($"call {scene} {button}");
        Assert.True(Obj("Loading").activeSelf);
        AssertLoads(next, 1.5);
    }

    [Fact]
    public void CompleteScoreTotalsTheScoreAndShowAddAdds250WhenAnAdIsReady()
    {
        Do("wait 3.5");
        PlayerPrefs.SetInt("ScoreValue", 500);
        PlayerPrefs.SetInt("TotalScore", 1000);
        SceneManager.LoadScene("GameComplete");
        // Two frames let CompleteScore's Start total the score. The 500 from the level plus the
        // saved 1000 gives 1500.
        Do("wait 0.2");
        Assert.Equal("Score = $500", Obj("scoreText").GetComponent<Text>().text);
        Assert.Equal("Total = $1500", Obj("totalScore").GetComponent<Text>().text);
        // With Ads ready, ShowAdd adds 250 to the 1500, giving 1750.
        Do("call CompleteScore ShowAdd", "wait 0.1");
        Assert.Equal(1750, PlayerPrefs.GetInt("TotalScore"));
    }

    [Fact]
    public void ShowAddAddsNothingWhenNoAdIsReady()
    {
        Play();
        // Play skips Splash, so Ads were never initialised. The checkpoint loads GameComplete
        // within 1.1 seconds, and the 500 total is the level's score alone.
        Do("enter Limo Green2 checkpoint", "wait 1.1", "call CompleteScore ShowAdd", "wait 0.1");
        Assert.Equal("GameComplete", Scene);
        Assert.Equal(500, PlayerPrefs.GetInt("TotalScore"));
        // Removing AdMob from the output keeps its banner and interstitial lines from matching, so
        // any match left would be a Unity ad.
        Assert.DoesNotContain("ad shows", output.ToString().Replace("AdMob", ""));
    }

    [Fact]
    public void UnknownCommandsScriptsMethodsAndObjectsSaySoAndChangeNothing()
    {
        // The calls fail as follows: MainMenu has no Level script, and Menu.Mission takes no
        // number. Nowhere exists nowhere, so enter and move each report it. The two-second wait
        // shows that no failed command started a load.
        Do("call Splash Menu", "fly away", "call Level Next1", "call Menu Mission 3", "enter Nowhere truck", "move Nowhere 1 2 3", "wait 2");
        Assert.Equal(new[] { "unknown command: fly away", "no script Level", "no method Menu.Mission taking 1 number(s)", "no active object Nowhere", "no active object Nowhere" },
            output.ToString().Split('\n').Where(l => l.StartsWith("unknown") || l.StartsWith("no ")));
        Assert.Equal("MainMenu", Scene);
        Assert.False(Obj("Loading").activeSelf);
    }
}
