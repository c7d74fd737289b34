using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected Play()
    {
        Scenes.Register();
        Engine.PrefsPath = prefs;
        Engine.QuitRequested = false;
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
        EventSystem.current.currentSelectedGameObject = Obj(button) ?? new GameObject(button);
    }

    protected static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 60); i++) { Engine.Step(); }
    }

    protected static void NewGame()
    {
        Select("BNew");
        Script<GameScriptMenu>().ClickButton();
        Engine.Step();
        Engine.Step();
    }

    protected static void StartPlaying()
    {
        NewGame();
        Script<GameScript>().StartTipOK();
        Engine.Step();
    }
}
