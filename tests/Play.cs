using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the host as a player would and reads what its objects show.</summary>
static class Play
{
    static StringWriter output;

    public static string Log => output.ToString();

    /// <summary>A fresh start in "Menu" with only the given prefs saved.</summary>
    public static void Start(string packageType = "WHITE", params (string key, int value)[] prefs)
    {
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "game-tests.prefs.txt");
        File.WriteAllLines(PlayerPrefs.path, prefs.Select(p => p.key + "=" + p.value));
        AndroidAgent.packageType = packageType;
        output = new StringWriter();
        System.Console.SetOut(output);
        Game.Start();
    }

    /// <summary>From the menu through level selection into level n, its intro still up.</summary>
    public static void Level(int n, string packageType = "WHITE", params (string key, int value)[] prefs)
    {
        Start(packageType, prefs.Append(("ULockLevel", n)).ToArray());
        Do("click Play", "click Level" + n, "click play", "wait 2.1");
        Assert.Equal("GamePlay 3", Engine.sceneName);
    }

    public static void Do(params string[] lines)
    {
        foreach (string line in lines) Game.Run(line);
    }

    public static GameObject Obj(string name) => Engine.FindAny(name);
    public static bool Active(string name) => Obj(name).activeInHierarchy;
    public static string Text(string name) => Obj(name).GetComponent<Text>().text;
    public static float Value(string name) => Obj(name).GetComponent<Slider>().value;
    public static int Pref(string key) => PlayerPrefs.GetInt(key);
    public static int Count(string line) => Log.Split('\n').Count(l => l.TrimEnd() == line);
}
