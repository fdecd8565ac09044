using System;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh on the main menu, with a new PlayerPrefs store, a network and an unpaying store.
public abstract class OyunTesti : IDisposable
{
    readonly TextWriter konsol = Console.Out;
    protected readonly StringWriter log = new StringWriter();

    protected OyunTesti()
    {
        Console.SetOut(log);
        Store.paysForTest = false;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Komutlar.Baslat(null);
    }

    public void Dispose() => Console.SetOut(konsol);

    // A line of the start program's commands.
    protected static void K(string komut) => Komutlar.Calistir(komut);

    protected static T Bul<T>(string nesne) => GameObject.Find(nesne).GetComponent<T>();

    // The text of an active Text, or null when it is hidden.
    protected static string Yazi(string nesne) => GameObject.Find(nesne)?.GetComponent<Text>().text;

    protected static bool Acik(string nesne) => GameObject.Find(nesne) != null;
}
