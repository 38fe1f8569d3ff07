// The engine's part for the example and the tests: builds the "Home" and "Levels" scenes in code and runs frames.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>Drops the old scene's objects, builds the scene of that name, wires and starts its behaviour.</summary>
    public static MonoBehaviour Load(string scene)
    {
        GameObject.Scene.Clear();
        MonoBehaviour behaviour = scene == "Home" ? BuildHome() : BuildLevels();
        // As the inspector would: each public GameObject field gets the object of the same name.
        foreach (var field in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            field.SetValue(behaviour, GameObject.Scene.Find(o => o.name == field.Name));
        }
        Log(() => behaviour.gameObject.SendMessage("Start"));
        return behaviour;
    }

    /// <summary>
    /// One frame: "Escape" presses that key, any other line calls the behaviour's public method of that name, as a
    /// click on that button would; then Update runs. Returns the last exception logged, or null.
    /// </summary>
    public static Exception Frame(MonoBehaviour behaviour, string line)
    {
        Exception logged = null;
        if (line == "Escape")
        {
            Input.Press(KeyCode.Escape);
        }
        else
        {
            var method = behaviour.GetType().GetMethod(line, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method == null)
            {
                Console.WriteLine($"No button of this scene calls '{line}'.");
            }
            else
            {
                logged = Log(() => method.Invoke(behaviour, null));
            }
        }
        logged = Log(() => behaviour.gameObject.SendMessage("Update")) ?? logged;
        Input.ReleaseAll();
        return logged;
    }

    static Exception Log(Action call)
    {
        try
        {
            call();
            return null;
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine($"{e.InnerException.GetType().Name}: {e.InnerException.Message}");
            return e.InnerException;
        }
    }

    static MonoBehaviour BuildHome()
    {
        var menu = new GameObject("MainMenu").AddComponent<MainMenu>();
        new GameObject("MainScreen");
        var settings = Inactive("SettingScreen");
        Inactive("ExitScreen");
        new GameObject("VolumeSlider", settings).AddComponent<Slider>().value = 0.3f;
        BuildChooser(Inactive("OpponentsPanel"), "Team", "txtGoalTarget", "btnSelect");
        BuildChooser(Inactive("BallPanel"), "Ball", "txtBallTarget", "btnSelectBall");
        return menu;
    }

    static void BuildChooser(GameObject panel, string item, string target, string select)
    {
        for (int i = 1; i <= 10; i++)
        {
            new GameObject(item + i, panel);
        }
        new GameObject(target, panel).AddComponent<Text>();
        new GameObject("txtTotalGoals", panel).AddComponent<Text>();
        var button = new GameObject(select, panel);
        button.AddComponent<Button>();
        button.AddComponent<Image>();
    }

    static MonoBehaviour BuildLevels()
    {
        var select = new GameObject("SelectLevel").AddComponent<SelectLevel>();
        var seasons = new GameObject("SeasonPanel");
        for (int season = 2; season <= 6; season++)
        {
            new GameObject($"Season{season}Lock", seasons);
        }
        for (int season = 1; season <= 5; season++)
        {
            var levels = Inactive($"Season{season}LevelsPanel");
            for (int level = 1; level <= 10; level++)
            {
                new GameObject($"S{season}L{level}Lock", levels);
            }
        }
        return select;
    }

    static GameObject Inactive(string name)
    {
        var screen = new GameObject(name);
        screen.SetActive(false);
        return screen;
    }
}
