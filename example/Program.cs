// Plays the Unity engine's part for the menus: stores KEY=VALUE arguments in PlayerPrefs, builds the "Home"
// scene, then runs one frame for each line of standard input and prints what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

foreach (var argument in args)
{
    // Splitting at the first '=' only keeps any later '=' in the value, so "Name=a=b" stores "a=b"
    // under "Name".
    var parts = argument.Split('=', 2);
    // Values that parse as whole numbers are stored as int and the rest as string, so
    // "TotalGoals=45" is read by GetInt while "Season1=Unlocked" is read by GetString. Each getter
    // returns its default, 0 or "", for a value stored as the other type.
    if (int.TryParse(parts[1], out var number))
    {
        PlayerPrefs.SetInt(parts[0], number);
    }
    else
    {
        PlayerPrefs.SetString(parts[0], parts[1]);
    }
}

// Load runs the behaviour's Start, so the arguments are stored before this line to be in
// PlayerPrefs when Start runs.
var behaviour = Scenes.Load("Home");
Show("Home");
string line;
// At the end of input ReadLine returns null and the null-conditional Trim passes it on, which ends
// the loop.
while ((line = Console.ReadLine()?.Trim()) != null)
{
    Scenes.Frame(behaviour, line);
    Show(line);
    if (Application.quitRequested)
    {
        Console.WriteLine("Quit asked for: the program ends.");
        break;
    }
    var scene = Application.loadedLevelName;
    // The request is cleared so that a scene is loaded only once, in the frame that asked for it;
    // null means the scene stays.
    Application.loadedLevelName = null;
    // Load builds the Levels scene for any name other than "Home", so this name has to be caught
    // before Load is called.
    if (scene == "MyLevel")
    {
        Console.WriteLine("Scene \"MyLevel\", the match, is not part of this project: the program ends.");
        break;
    }
    if (scene != null)
    {
        behaviour = Scenes.Load(scene);
        Show(scene);
    }
}

static void Show(string heading)
{
    Console.WriteLine($"== {heading}");
    // A child whose own flag is set is still skipped while any parent is inactive.
    foreach (var shown in GameObject.Scene.Where(o => o.activeInHierarchy))
    {
        var text = shown.GetComponent<Text>();
        var slider = shown.GetComponent<Slider>();
        var button = shown.GetComponent<Button>();
        var image = shown.GetComponent<Image>();
        Console.WriteLine("  " + shown.name
            + (text != null ? $" \"{text.text.Replace("\n", "\\n")}\"" : "")
            + (slider != null ? " value " + Number(slider.value) : "")
            + (button != null ? (button.enabled ? " enabled" : " disabled") : "")
            + (image != null ? (image.color == Color.white ? " white" : " gray") : ""));
    }
    Console.WriteLine("  volume " + Number(AudioListener.volume));
    Console.WriteLine("  PlayerPrefs: " + string.Join(", ", PlayerPrefs.All.Select(p => $"{p.Key}={p.Value}")));
}

// The invariant culture keeps '.' in every locale, and "0.###" gives 0.3f as "0.3", 0.35f as
// "0.35" and 1f as "1".
static string Number(float value) => value.ToString("0.###", CultureInfo.InvariantCulture);
