using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-ins hold static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the program does, then gives the host the player's commands.
/// </summary>
public class GameTests
{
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

    static GameObject Obj(string name) => Engine.objects.Find(o => o.name == name);

    static string Scene => SceneManager.GetActiveScene().name;

    [Fact]
    public void SplashShowsTheBannerThenLoadsMainMenuAfterThreeAndAHalfSeconds()
    {
        Do("wait 3.4");
        Assert.Equal("Splash", Scene);
        Assert.Contains("AdMob banner shows, ADMOB_BANNER_ID", output.ToString());
        Do("wait 0.1");
        Assert.Equal("MainMenu", Scene);
    }
}
