/*
 * Maps each purchase to a store product id and a reward; satin_al hands both to Store.Buy, which
 * runs the reward from its callback.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using EnergySuite;

/// <summary>
/// In-app purchases: each buys its store product and grants it only once the store says it was
/// paid for.
/// </summary>
public class satin_alma_islemleri : MonoBehaviour
{
    public static satin_alma_islemleri Instance;
    elmas_sistemi els;

    void Awake()
    {
        Instance = this;
        // The elmas_sistemi on the same GameObject; the diamond rewards use it, so Awake must run
        // before any diamond purchase.
        els = GetComponent<elmas_sistemi>();
    }

    public void elmas_genislet(int miktar)
    {
        // The product id carries the amount, e.g. 50 gives "elmas_genislet_50".
        satin_al("elmas_genislet_" + miktar, () => els.genislet(miktar));
    }

    public void enerji_doldurr()
    {
        // Adds the gap up to the cap: with a cap of 10 and 3 left, it adds 7.
        satin_al("enerji_doldur", () => EnergySuiteManager.Add(TimeValue.Life, EnergySuiteManager.GetMaxAmount(TimeValue.Life) - EnergySuiteManager.GetAmount(TimeValue.Life)));
    }

    public void elmas_doldurr()
    {
        satin_al("elmas_doldur", () => els.elmas_doldur());
    }

    public void reklamlari_kaldir()
    {
        satin_al("reklam_kaldir", () => ZPlayerPrefs.SetInt("reklam", 1));
    }

    public void puan_ekle(int puan)
    {
        // A missing "puan" reads 0, so a first purchase of 100 stores 100.
        satin_al("puan_" + puan, () => ZPlayerPrefs.SetInt("puan", ZPlayerPrefs.GetInt("puan") + puan));
    }

    // Unpaid, nothing is granted.
    void satin_al(string urun, System.Action odul)
    {
        Store.Buy(urun, odendi =>
        {
            if (odendi)
            {
                odul();
            }
        });
    }
}
