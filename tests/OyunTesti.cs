using System;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game on the main menu with a fresh PlayerPrefs file, a network and an unpaying store.
public abstract class OyunTesti : IDisposable
{
    readonly TextWriter konsol = Console.Out;
    readonly string prefs = Path.Combine(Path.GetTempPath(), "oyun_test_" + Guid.NewGuid() + ".json");
    protected readonly StringWriter log = new StringWriter();

    protected OyunTesti()
    {
        Console.SetOut(log);
        Store.paysForTest = false;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Komutlar.Baslat(prefs);
    }

    public void Dispose()
    {
        Console.SetOut(konsol);
        File.Delete(prefs);
    }

    // The game closed and started again, with the same PlayerPrefs.
    protected void Yeniden_baslat() => Komutlar.Baslat(prefs);

    // A line of the start program's commands.
    protected static void K(string komut) => Komutlar.Calistir(komut);

    protected static T Bul<T>(string nesne) => GameObject.Find(nesne).GetComponent<T>();

    // The text of an active Text, or null when it is hidden.
    protected static string Yazi(string nesne) => GameObject.Find(nesne)?.GetComponent<Text>().text;

    protected static bool Acik(string nesne) => GameObject.Find(nesne) != null;

    // Opens level n from the menu as an unlocked level.
    protected static void Bolum(int n = 1)
    {
        ZPlayerPrefs.SetInt("bolum" + n, 1);
        K("click \"Kod Obje\" bolum_manager sahne_ac bolum" + n);
    }

    // Seeds Random so that its next Range(min, max) gives deger.
    protected static void Zar(int min, int max, int deger)
    {
        for (int s = 0; ; s++)
        {
            UnityEngine.Random.InitState(s);
            if (UnityEngine.Random.Range(min, max) != deger) continue;
            UnityEngine.Random.InitState(s);
            return;
        }
    }
}
