/*
 * Drives the Home and Levels scenes through Scenes.Load and Scenes.Frame, line by line as the
 * example does, and asserts what the objects show afterwards. The shared static state is reset
 * before each test, Open builds a fresh scene, and Click runs one frame per line and fails on any
 * exception that frame logs. Shown looks at activity in the hierarchy, while Locked reads only an
 * object's own flag. Choose and Reach step through the settings choosers for teams and balls,
 * which unlock by the goals stored in TotalGoals.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// PlayerPrefs, Input, Application and AudioListener are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test builds its scene as the example does and clicks through it frame by frame.</summary>
public class MenuTests
{
    MonoBehaviour scene;

    /// <summary>
    /// xUnit makes a new instance for each test, so this resets the shared state every time. Input
    /// needs no reset here because every frame releases all keys.
    /// </summary>
    public MenuTests()
    {
        PlayerPrefs.DeleteAll();
        Application.loadedLevelName = null;
        Application.quitRequested = false;
    }

    void Open(string name) => scene = Scenes.Load(name);

    void Click(params string[] lines)
    {
        foreach (var line in lines)
        {
            // Frame also returns null when no method has that name, because it only prints a
            // message then.
            Assert.Null(Scenes.Frame(scene, line));
        }
    }

    void ClickTimes(string line, int times)
    {
        for (int i = 0; i < times; i++)
        {
            Click(line);
        }
    }

    static bool Shown(string name) => GameObject.Find(name) != null;

    static void AssertSwitched(string shown, string hidden)
    {
        Assert.True(Shown(shown));
        Assert.False(Shown(hidden));
    }

    /// <summary>
    /// Unlike Shown, this ignores the parents, so a level lock inside a hidden levels panel still
    /// reports its own flag; true means the lock object is active.
    /// </summary>
    static bool Locked(string name) => GameObject.Scene.Find(o => o.name == name).activeSelf;

    /// <summary>
    /// An open number has an enabled button and a white image and hides the goal target. A locked
    /// number has a disabled, gray button and shows the target. Only item number `shown` of the ten
    /// items is visible.
    /// </summary>
    static void AssertChooser(string item, int shown, string button, string target, bool open)
    {
        for (int i = 1; i <= 10; i++)
        {
            Assert.Equal(i == shown, Shown(item + i));
        }
        // Find needs the select button to be active in the hierarchy, so this also checks that the
        // panel is open.
        Assert.Equal(open, GameObject.Find(button).GetComponent<Button>().enabled);
        Assert.Equal(open ? Color.white : Color.gray, GameObject.Find(button).GetComponent<Image>().color);
        Assert.Equal(!open, Shown(target));
    }

    /// <summary>
    /// With 45 goals: number `open` is white and selectable, the next one needs `locked` goals, Next stops at 10,
    /// Back at 1, and select stores the number shown and returns to settings.
    /// </summary>
    void Choose(string panel, string next, string back, string select, string item, string button, string target, string key, int open, int locked)
    {
        Reach(45, panel, next, 1);
        Assert.Equal("Goals: 45", GameObject.Find("txtTotalGoals").GetComponent<Text>().text);
        AssertChooser(item, 1, button, target, true);
        // For teams, where open is 3, two Next clicks land on Team3.
        ClickTimes(next, open - 1);
        AssertChooser(item, open, button, target, true);
        Click(next);
        AssertChooser(item, open + 1, button, target, false);
        Assert.Equal($"You need {locked} Goals \n to unlock this team", GameObject.Find(target).GetComponent<Text>().text);
        // Twelve clicks from any number go past 10, so these check that Next stops at 10 and that
        // Back stops at 1.
        ClickTimes(next, 12);
        AssertChooser(item, 10, button, target, false);
        ClickTimes(back, 12);
        AssertChooser(item, 1, button, target, true);
        ClickTimes(next, open - 1);
        Click(select);
        Assert.Equal(open, PlayerPrefs.GetInt(key));
        Assert.True(Shown("SettingScreen"));
        // The item is hidden because select closed its panel, not because its own flag changed.
        Assert.False(Shown(item + open));
    }

    /// <summary>Opens a chooser in a new Home scene with these goals and steps to that number.</summary>
    void Reach(int goals, string panel, string next, int number)
    {
        // The goals are stored before the new scene is loaded and started.
        PlayerPrefs.SetInt("TotalGoals", goals);
        Open("Home");
        Click("btnSetting", panel);
        ClickTimes(next, number - 1);
    }

    [Fact]
    public void ScreensOpenAndBackReturnsOneStep()
    {
        Open("Home");
        Click("btnSetting");
        AssertSwitched("SettingScreen", "MainScreen");
        Click("btnBack");
        AssertSwitched("MainScreen", "SettingScreen");
        Click("Escape");
        AssertSwitched("ExitScreen", "MainScreen");
        Click("btnBack");
        AssertSwitched("MainScreen", "ExitScreen");
        // Back from a chooser returns one step, to settings, not to the main screen.
        Click("btnSetting", "btnOpponents", "btnBack");
        AssertSwitched("SettingScreen", "OpponentsPanel");
        Assert.False(Shown("MainScreen"));
        Click("btnOpponents", "Escape", "btnBack");
        AssertSwitched("MainScreen", "SettingScreen");
        Assert.False(Shown("OpponentsPanel"));
    }

    [Fact]
    public void YesAsksToQuit()
    {
        Open("Home");
        Click("Escape", "btnYes");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void PlayAsksForTheLevels()
    {
        Open("Home");
        Click("btnPlay");
        Assert.Equal("Levels", Application.loadedLevelName);
    }

    [Fact]
    public void VolumeFollowsTheSliderWithinItsEnds()
    {
        Open("Home");
        var slider = ((MainMenu)scene).VolumeSlider.GetComponent<Slider>();
        Click("btnSetting", "VolumeUp");
        // The slider starts at 0.3, so one step up gives 0.35. Twenty more would give 1.35, which
        // the slider clamps to 1. Thirty steps down from 1 would give -0.5, which is clamped to 0.
        Assert.Equal(0.35f, AudioListener.volume, 0.0001f);
        ClickTimes("VolumeUp", 20);
        Assert.Equal(1f, slider.value);
        ClickTimes("VolumeDown", 30);
        Assert.Equal(0f, slider.value);
        Assert.Equal(0f, AudioListener.volume);
        Click("btnSoundOn");
        // Sound on is expected to give 0.3 even though the slider stands at 0, and sound off is
        // expected to hold 0 across two openings of settings.
        Assert.Equal(0.3f, AudioListener.volume, 0.0001f);
        Click("btnSoundOff", "btnSetting", "btnSetting");
        Assert.Equal(0f, AudioListener.volume);
    }

    [Fact]
    public void TeamsUnlockByGoals()
    {
        // With 45 goals, team 3 is the last open one and team 4 needs 60. The Reach call below
        // checks that 60 goals open team 4.
        Choose("btnOpponents", "btnTeamNext", "btnTeamBack", "btnSelectTeam", "Team", "btnSelect", "txtGoalTarget", "TeamNumber", 3, 60);
        Reach(60, "btnOpponents", "btnTeamNext", 4);
        AssertChooser("Team", 4, "btnSelect", "txtGoalTarget", true);
    }

    [Fact]
    public void BallsUnlockByGoals()
    {
        // With 45 goals, ball 8 is the last open one and ball 9 needs 50. Ball 10 needs 55, so 54
        // goals keep it locked and 55 goals open it.
        Choose("btnBall", "btnBallNext", "btnBallBack", "btnSelectBallCall", "Ball", "btnSelectBall", "txtBallTarget", "BallNumber", 8, 50);
        Reach(54, "btnBall", "btnBallNext", 10);
        AssertChooser("Ball", 10, "btnSelectBall", "txtBallTarget", false);
        Assert.Equal("You need 55 Goals \n to unlock this team", GameObject.Find("txtBallTarget").GetComponent<Text>().text);
        Reach(55, "btnBall", "btnBallNext", 10);
        AssertChooser("Ball", 10, "btnSelectBall", "txtBallTarget", true);
    }

    [Fact]
    public void ReopenedChoosersStillFollowNextAndLocks()
    {
        Open("Home");
        // TotalGoals is never set here, so GetInt reads 0 and number 2 must be locked after a
        // panel is closed and reopened.
        Click("btnSetting", "btnOpponents", "btnBack", "btnOpponents", "btnTeamNext");
        AssertChooser("Team", 2, "btnSelect", "txtGoalTarget", false);
        Click("btnBack", "btnBall", "btnBack", "btnBall", "btnBallNext");
        AssertChooser("Ball", 2, "btnSelectBall", "txtBallTarget", false);
    }

    [Fact]
    public void OnlyExactlyUnlockedHidesALock()
    {
        // Every other key holds "Unlocked", the rest "unlocked", then the other way round, so each lock shows
        // whether it reads its own key.
        for (int parity = 0; parity <= 1; parity++)
        {
            for (int season = 1; season <= 6; season++)
            {
                PlayerPrefs.SetString($"Season{season}", season % 2 == parity ? "Unlocked" : "unlocked");
                for (int level = 1; level <= 10; level++)
                {
                    PlayerPrefs.SetString($"Season{season}Level{level}", (season + level) % 2 == parity ? "Unlocked" : "unlocked");
                }
            }
            Open("Levels");
            for (int season = 1; season <= 6; season++)
            {
                if (season > 1)
                {
                    // Season 1 has no lock object, and season 6 has a lock but no levels panel, so
                    // the level loop below stops at season 5. Only the exact "Unlocked" counts, so
                    // a lowercase "unlocked" leaves the lock shown.
                    Assert.Equal(season % 2 != parity, Locked($"Season{season}Lock"));
                }
                for (int level = 1; level <= 10 && season <= 5; level++)
                {
                    Assert.Equal((season + level) % 2 != parity, Locked($"S{season}L{level}Lock"));
                }
            }
        }
    }

    [Fact]
    public void SeasonShowsItsLevelsAndBackLeavesInTwoSteps()
    {
        Open("Levels");
        Click("btnSeason3");
        Assert.Equal(3, PlayerPrefs.GetInt("CurrentSeason"));
        Assert.True(Shown("Season3LevelsPanel"));
        Assert.False(Shown("SeasonPanel"));
        Click("btnBack");
        Assert.True(Shown("SeasonPanel"));
        Assert.False(Shown("Season3LevelsPanel"));
        // The first Back stays inside this scene and asks for no load; only the second one asks
        // for Home.
        Assert.Null(Application.loadedLevelName);
        Click("btnBack");
        Assert.Equal("Home", Application.loadedLevelName);
    }

    [Fact]
    public void LevelStoresItsNumberAndAsksForTheMatch()
    {
        Open("Levels");
        Click("btnSeason1", "btnLevel7");
        Assert.Equal(7, PlayerPrefs.GetInt("CurrentLevel"));
        // This is the scene name at which the example program stops.
        Assert.Equal("MyLevel", Application.loadedLevelName);
    }
}
