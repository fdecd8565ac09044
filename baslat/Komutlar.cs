// The player's commands, as the engine would deliver them: button presses, Inspector edits, time passing,
// trigger contacts, pointer drags, and a look at the screen or at one object of the world.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Komutlar
{
    // One frame's step of real time, in seconds.
    public const float Adim = 0.05f;

    // A fresh start with PlayerPrefs in prefsFile (none: in memory), on the main menu after its first frame.
    public static void Baslat(string prefsFile)
    {
        Player.Start(prefsFile);
        Sahneler.Kaydet();
        Player.Load("anamenu");
        Player.Frame(Adim);
    }

    public static void Calistir(string satir)
    {
        var p = Regex.Matches(satir, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
        if (p.Length == 0) return;
        try
        {
            switch (p[0])
            {
                case "click" when p.Length >= 4: Tikla(p[1], p[2], p[3], p.Length > 4 ? p[4] : null); break;
                case "set" when p.Length == 5: Ayarla(p[1], p[2], p[3], p[4]); break;
                case "wait" when p.Length == 2: Bekle(float.Parse(p[1], CultureInfo.InvariantCulture)); break;
                case "touch" when p.Length == 3: Temas(p[1], p[2], "OnTriggerEnter"); break;
                case "leave" when p.Length == 3: Temas(p[1], p[2], "OnTriggerExit"); break;
                case "drag" when p.Length == 4:
                    Isaretci<IDragHandler>(p[1]).OnDrag(Isaret(p[2], p[3]));
                    Player.Frame(Adim);
                    break;
                case "release" when p.Length == 2:
                    Isaretci<IPointerUpHandler>(p[1]).OnPointerUp(Isaret("0", "0"));
                    Player.Frame(Adim);
                    break;
                case "screen": Ekran(); break;
                case "look" when p.Length == 2: Bak(p[1]); break;
                default: Console.WriteLine("unknown command: " + satir); break;
            }
        }
        catch (Bilinmeyen e) { Console.WriteLine(e.Message); }
        catch (TargetInvocationException e) { Player.LogException(e.InnerException); }
        catch (FormatException) { Console.WriteLine("bad value in: " + satir); }
        // Unity draws a newly loaded scene only after its first frame.
        if (Player.sceneUnstarted && !Player.quitRequested) Player.Frame(Adim);
    }

    // Runs frames for the given seconds of real time; game time follows Time.timeScale.
    public static void Bekle(float saniye)
    {
        for (int i = 0, n = Math.Max(1, (int)Math.Round(saniye / Adim)); i < n && !Player.quitRequested; i++) Player.Frame(Adim);
    }

    class Bilinmeyen : Exception { public Bilinmeyen(string m) : base(m) { } }

    static GameObject Nesne(string ad) => GameObject.Find(ad) ?? throw new Bilinmeyen("unknown object: " + ad);

    static Component Bilesen(string nesne, string bilesen)
    {
        var go = Nesne(nesne);
        var tur = typeof(Player).Assembly.GetTypes().FirstOrDefault(t => t.Name == bilesen && typeof(Component).IsAssignableFrom(t));
        return (tur == null ? null : go.GetComponent(tur)) ?? throw new Bilinmeyen("unknown component: " + bilesen + " on " + nesne);
    }

    static object Deger(string deger, Type tur) => Convert.ChangeType(deger, tur, CultureInfo.InvariantCulture);

    // A button's On Click: calls the public method, then the frame goes on.
    static void Tikla(string nesne, string bilesen, string metot, string arguman)
    {
        var c = Bilesen(nesne, bilesen);
        var m = c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .FirstOrDefault(x => x.Name == metot && x.GetParameters().Length == (arguman == null ? 0 : 1))
            ?? throw new Bilinmeyen("unknown method: " + bilesen + "." + metot);
        m.Invoke(c, arguman == null ? null : new[] { Deger(arguman, m.GetParameters()[0].ParameterType) });
        Player.Frame(Adim);
    }

    // What the Inspector does: sets a public field.
    static void Ayarla(string nesne, string bilesen, string alan, string deger)
    {
        var c = Bilesen(nesne, bilesen);
        var f = c.GetType().GetField(alan, BindingFlags.Public | BindingFlags.Instance);
        if (f == null || !(f.FieldType.IsPrimitive || f.FieldType == typeof(string))) throw new Bilinmeyen("unknown field: " + bilesen + "." + alan);
        f.SetValue(c, Deger(deger, f.FieldType));
    }

    // Trigger contact between two objects, delivered to both, as physics would.
    static void Temas(string a, string b, string mesaj)
    {
        GameObject ga = Nesne(a), gb = Nesne(b);
        Collider ca = ga.GetComponent<Collider>() ?? throw new Bilinmeyen("no collider on " + a);
        Collider cb = gb.GetComponent<Collider>() ?? throw new Bilinmeyen("no collider on " + b);
        ga.SendMessage(mesaj, cb);
        gb.SendMessage(mesaj, ca);
        Player.Frame(Adim);
    }

    static T Isaretci<T>(string nesne) => Nesne(nesne).GetComponent<T>() ?? throw new Bilinmeyen("no " + typeof(T).Name + " on " + nesne);

    static PointerEventData Isaret(string x, string y) => new PointerEventData
    {
        position = new Vector2(float.Parse(x, CultureInfo.InvariantCulture), float.Parse(y, CultureInfo.InvariantCulture))
    };

    // Every active Text, each active Image's sprite and each active Button's state, in scene order.
    static void Ekran()
    {
        foreach (var c in UnityEngine.Object.FindObjectsOfType<Component>())
        {
            if (c is Text t) Console.WriteLine(t.name + ": " + t.text.Replace("\n", "\\n"));
            else if (c is Image i && i.overrideSprite != null) Console.WriteLine(i.name + " [" + i.overrideSprite.name + "]");
            else if (c is Button b) Console.WriteLine(b.name + " <" + (b.interactable ? "button" : "button, locked") + ">");
        }
    }

    // What the camera shows of one object: place, turn, animation, motion and disabled behaviours.
    static void Bak(string ad)
    {
        var go = Nesne(ad);
        static string Uc(Vector3 v) => string.Format(CultureInfo.InvariantCulture, "{0:0.00}, {1:0.00}, {2:0.00}", v.x, v.y, v.z);
        var satir = ad + ": position " + Uc(go.transform.position) + "; rotation " + Uc(go.transform.eulerAngles);
        if (go.GetComponent<Animator>()?.playing is string durum) satir += "; playing " + durum;
        if (go.GetComponent<Rigidbody>() is Rigidbody r) satir += "; velocity " + Uc(r.velocity) + (r.useGravity ? "; gravity" : "");
        foreach (var b in go.components.OfType<Behaviour>().Where(b => !b.enabled)) satir += "; disabled " + b.GetType().Name;
        Console.WriteLine(satir);
    }
}
