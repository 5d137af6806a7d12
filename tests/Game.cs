using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game as the host does: Scene.Build, the frame loop and Program's commands.</summary>
static class Game
{
    public static string Saves;

    /// <summary>A fresh scene on the start screen, saving to the given folder (else a new one).</summary>
    public static void Launch(string saves = null, int seed = 7)
    {
        Saves = saves ?? Directory.CreateTempSubdirectory("cat-tests-").FullName;
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Saves);
        Engine.Reset();
        UnityEngine.Random.InitState(seed);
        Scene.Build();
        Engine.Step();
    }

    /// <summary>Launches and presses 开始: the main scene is loaded and the start screen gone.</summary>
    public static void Start(string saves = null, int seed = 7)
    {
        Launch(saves, seed);
        Do("click 开始");
        Do("wait 200");
        Engine.Events.Clear();
    }

    public static void Do(string command) => Program.Run(command.Split(' '));

    public static Main_Jumao Jumao => GameObject.Find("jumao").GetComponent<Main_Jumao>();
    public static MaoMoudle Moudle => GameObject.Find("jumao").GetComponent<MaoMoudle>();
    public static GameMain Gm => GameObject.Find("bg_map").GetComponent<GameMain>();
    public static mUIScript Ui => GameObject.Find("shezhi").GetComponent<mUIScript>();

    /// <summary>An object under the main canvas (inactive ones too), by path.</summary>
    public static GameObject Canvas(string path) => GameObject.Find("Main").transform.Find("Canvas/" + path).gameObject;

    public static string Text(string path) => Canvas(path).GetComponent<Text>().text;

    public static bool Played(string clip) => Engine.Events.Contains("♪ " + clip);

    /// <summary>Food to spend, as a loaded save would give it.</summary>
    public static void Food(long food)
    {
        Moudle.food = food;
        Moudle.lockfood = food * 7;
        Moudle.lockfood1 = food / 7;
        Jumao.mZhi.ziyuan = food;
    }

    public static GameObject[] Cats => GameObject.Find("maoguanli").transform.Cast<Transform>().Select(t => t.gameObject).Where(g => g).ToArray();

    public static string Saved(string file) => JsonConfig.ReadFile(file);
}
