/*
 * Sets up every test: a private prefs file, released mouse buttons, a seeded Random and scene 0
 * loaded and stepped once. Helpers find objects by name, press buttons through the EventSystem
 * selection, advance time, spawn and approach enemies, and start a game. Engine and nVar state is
 * static, so tests run one at a time.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    /// <summary>
    /// A unique temp file per instance keeps one test's saves out of the next; Dispose deletes it.
    /// </summary>
    readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected Play()
    {
        Scenes.Register();
        Engine.PrefsPath = prefs;
        Engine.QuitRequested = false;
        Engine.SetMouseButton(0, false);
        Engine.SetMouseButton(1, false);
        Engine.MousePosition = new Vector3(0, 0, 0);
        // A fixed seed gives UnityEngine.Random the same sequence in every test.
        UnityEngine.Random.InitState(7);
        Engine.LoadScene(0);
        Engine.Step();
    }

    public void Dispose() { File.Delete(prefs); }

    protected static T Script<T>() where T : MonoBehaviour { return Scenes.Script<T>(); }

    protected static GameObject Obj(string name) { return Scenes.Find(name); }

    protected static string TextOf(string name) { return Obj(name).GetComponent<Text>().text; }

    protected static bool Active(string name) { return Obj(name).activeInHierarchy; }

    protected static void Select(string button)
    {
        // A name not in the scene still yields a selected object carrying that name.
        EventSystem.current.currentSelectedGameObject = Obj(button) ?? new GameObject(button);
    }

    protected static void Wait(float seconds)
    {
        // Counts 60 steps per second, rounded: Wait(0.1f) runs 6.
        for (int i = 0; i < Math.Round(seconds * 60); i++) { Engine.Step(); }
    }

    protected static void NewGame()
    {
        Select("BNew");
        Script<GameScriptMenu>().ClickButton();
        Engine.Step();
        Engine.Step();
    }

    protected static EnemyScript Spawn(string enemyName)
    {
        // CreateEnemy is private, so it is invoked through reflection with the name and 1000; the
        // last child under Enemy with an EnemyScript is returned.
        typeof(Enemy).GetMethod("CreateEnemy", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Script<Enemy>(), new object[] { enemyName, 1000 });
        EnemyScript spawned = null;
        foreach (Transform child in Obj("Enemy").transform) { spawned = child.GetComponent<EnemyScript>() ?? spawned; }
        return spawned;
    }

    protected static void Approach(EnemyScript enemy)
    {
        // Steps up to 1200 times until the enemy is at x 600 or less, then aims 20 right and 75
        // above it: an enemy at (580, 200) puts the mouse at (600, 275).
        for (int i = 0; i < 1200 && enemy.transform.position.x > 600; i++) { Engine.Step(); }
        Engine.MousePosition = new Vector3(enemy.transform.position.x + 20, enemy.transform.position.y + 75, 0);
    }

    protected static void Rich()
    {
        nVar.Wood = 5000;
        nVar.Food = 5000;
        nVar.Ore = 5000;
        nVar.Gold = 5000;
    }

    protected static void StartPlaying()
    {
        NewGame();
        Script<GameScript>().StartTipOK();
        Engine.Step();
    }
}
