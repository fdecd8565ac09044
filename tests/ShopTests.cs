/*
 * Tests the daily bonus, point-bought boxes with their prize bands, the points prompt, the
 * network-gated store tab and in-app purchases. Zar seeds Random so the next roll gives a chosen
 * value; this fixes which prize a box or the bonus gives. Store.paysForTest decides whether
 * purchases are paid, and the last two tests run the same set of purchases with it off and on.
 */
using System;
using EnergySuite;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests : OyunTesti
{
    const string Kod = "click \"Kod Obje\" ";

    [Fact]
    public void Daily_bonus_grants_once_a_day_and_hides_its_message()
    {
        // A bonus roll of 3 gives 750 points; after granting, the button stays hidden even after a
        // restart on the same day.
        Zar(1, 8, 3);
        K(Kod + "gunluk_bonus bonus_ver");
        Assert.Equal("CONGRATULATIONS.! You won 750 points.", Yazi("bonus_yaz"));
        Assert.Equal("750", Yazi("puan"));
        Assert.False(Acik("gunluk_bonus_bt"));
        K("wait 5.1");
        Assert.False(Acik("bonus_yaz"));
        Yeniden_baslat();
        Assert.False(Acik("gunluk_bonus_bt"));
    }

    [Fact]
    public void Daily_bonus_can_expand_the_diamonds()
    {
        // A bonus roll of 6 expands diamonds by 3, raising both the cap and the amount to 13.
        Zar(1, 8, 6);
        K(Kod + "gunluk_bonus bonus_ver");
        Assert.Equal(13, EnergySuiteManager.GetMaxAmount(TimeValue.elmas));
        Assert.Equal(13, EnergySuiteManager.GetAmount(TimeValue.elmas));
    }

    [Fact]
    public void A_box_takes_the_points_and_grants_a_prize_three_seconds_later()
    {
        // Box 1 costs 1000, so 1200 points drop to 200 at once. Roll 100 then adds 500 after three
        // seconds, giving 700.
        ZPlayerPrefs.SetInt("puan", 1200);
        K(Kod + "kasa_ac butonlar 1");
        K(Kod + "kasa_ac kasalar 1");
        Assert.Equal("1000 POINT", Bul<kasa_ac>("Kod Obje").detay_kasa_fiyati.text);
        Zar(1, 101, 100);
        K(Kod + "kasa_ac satin_al_butonu");
        // Selecting box 4 during the wait charges nothing more, and the prize still follows box 1.
        K(Kod + "kasa_ac kasalar 4");
        Assert.Equal(200, ZPlayerPrefs.GetInt("puan"));
        K("wait 3.1");
        Assert.Equal(700, ZPlayerPrefs.GetInt("puan"));
        Assert.Equal("Congratulations.! You've won +500 points!", Bul<kasa_ac>("Kod Obje").kazanilan_text.text);
        K(Kod + "kasa_ac satin_al_iptal");
        Assert.False(Bul<kasa_ac>("Kod Obje").kasa_detay.activeSelf);
    }

    /// <summary>
    /// Each case rolls a value at a band's edge on a 1–100 roll. Next to it are the prize text, the
    /// points gained, the diamond cap and the energy expected.
    /// </summary>
    [Theory]
    [InlineData(1, 10, "+2 Diamond Extension", 0, 12, 5)]
    [InlineData(1, 11, "+1 Diamond Extension", 0, 11, 5)]
    [InlineData(1, 25, "+4 Energy", 0, 10, 9)]
    [InlineData(1, 35, "+2 Energy", 0, 10, 7)]
    [InlineData(1, 45, "+1500 points", 1500, 10, 5)]
    [InlineData(1, 60, "+750 points", 750, 10, 5)]
    [InlineData(2, 15, "+2 Diamond Extension", 0, 12, 5)]
    [InlineData(2, 16, "+6 Energy", 0, 10, 10)]
    [InlineData(3, 5, "+10 Diamond Extension", 0, 20, 5)]
    [InlineData(3, 15, "full diamond", 0, 10, 5)]
    [InlineData(3, 25, "full energy", 0, 10, 10)]
    [InlineData(3, 40, "+7500 points", 7500, 10, 5)]
    [InlineData(3, 41, "+3500 points", 3500, 10, 5)]
    [InlineData(4, 20, "+5 Diamond Extension", 0, 15, 5)]
    [InlineData(4, 30, "full diamond", 0, 10, 5)]
    [InlineData(4, 50, "+15000 points", 15000, 10, 5)]
    [InlineData(4, 61, "+5000 points", 5000, 10, 5)]
    public void Box_prize_bands_at_their_edges(int kasa, int zar, string odul, int puan, int elmas_siniri, int enerji)
    {
        ZPlayerPrefs.SetInt("puan", 10000);
        EnergySuiteManager.Use(TimeValue.Life, 5);
        EnergySuiteManager.Use(TimeValue.elmas, 5);
        K(Kod + "kasa_ac kasalar " + kasa);
        Zar(1, 101, zar);
        K(Kod + "kasa_ac satin_al_butonu");
        K("wait 3.1");
        Assert.Contains(odul, Bul<kasa_ac>("Kod Obje").kazanilan_text.text);
        // The prices 1000, 2500, 5000 and 10000 are for boxes 1 to 4. For box 3 with roll 40:
        // 10000 − 5000 + 7500 = 12500, and 12500 − (10000 − 5000) = 7500 points gained.
        Assert.Equal(puan, ZPlayerPrefs.GetInt("puan") - (10000 - new[] { 1000, 2500, 5000, 10000 }[kasa - 1]));
        Assert.Equal(elmas_siniri, EnergySuiteManager.GetMaxAmount(TimeValue.elmas));
        Assert.Equal(enerji, EnergySuiteManager.GetAmount(TimeValue.Life));
    }

    [Fact]
    public void Too_few_points_opens_the_buy_points_prompt()
    {
        // A fresh save has 0 points, so box 2 can't be bought and the prompt to buy points opens;
        // answering yes moves to the market.
        K(Kod + "kasa_ac kasalar 2");
        K(Kod + "kasa_ac satin_al_butonu");
        var ka = Bul<kasa_ac>("Kod Obje");
        Assert.Equal("Inadequate points.!", ka.internet_yok_uyari.text);
        Assert.True(ka.puan_satin_al_panel.activeSelf);
        Assert.Equal(0, ZPlayerPrefs.GetInt("puan"));
        K(Kod + "kasa_ac puan_satin_al_evet");
        Assert.True(ka.market_panel.activeSelf);
        Assert.False(ka.puan_satin_al_panel.activeSelf);
        K(Kod + "kasa_ac satin_al_butonu");
        K(Kod + "kasa_ac puan_satin_al_hayir");
        Assert.False(ka.puan_satin_al_panel.activeSelf);
    }

    [Fact]
    public void The_store_tab_needs_a_network()
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        K(Kod + "kasa_ac butonlar 0");
        var ka = Bul<kasa_ac>("Kod Obje");
        Assert.Equal("Internet Required.!", ka.internet_yok_uyari.text);
        Assert.True(ka.kasa_panel.activeSelf);
        Assert.False(ka.market_panel.activeSelf);
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        K(Kod + "kasa_ac butonlar 0");
        Assert.True(ka.market_panel.activeSelf);
        Assert.False(ka.internet_yok_uyari.gameObject.activeSelf);
    }

    /// <summary>
    /// Runs each product once: a diamond expansion of 5, energy refill, diamond refill, ad removal
    /// and 500 points.
    /// </summary>
    static void Hepsini_satin_al()
    {
        K(Kod + "satin_al elmas_genisletme 5");
        K(Kod + "satin_al enerji_doldur");
        K(Kod + "satin_al elmas_doldur");
        K(Kod + "satin_al reklam_kaldir");
        K(Kod + "satin_al puan_ekle 500");
    }

    [Fact]
    public void Unpaid_purchases_grant_nothing()
    {
        EnergySuiteManager.Use(TimeValue.Life, 4);
        EnergySuiteManager.Use(TimeValue.elmas, 3);
        Hepsini_satin_al();
        // Since the store doesn't pay, the lives and diamonds used above stay spent, and no
        // expansion, ad removal or points appear.
        Assert.Equal(6, EnergySuiteManager.GetAmount(TimeValue.Life));
        Assert.Equal(7, EnergySuiteManager.GetAmount(TimeValue.elmas));
        Assert.Equal(10, EnergySuiteManager.GetMaxAmount(TimeValue.elmas));
        Assert.Equal(0, ZPlayerPrefs.GetInt("reklam"));
        Assert.Equal(0, ZPlayerPrefs.GetInt("puan"));
    }

    [Fact]
    public void Paid_purchases_grant_each_product()
    {
        Store.paysForTest = true;
        EnergySuiteManager.Use(TimeValue.Life, 4);
        // A paid expansion of 5 raises 10/10 to 15/15. After 6 diamonds are used, a second
        // expansion brings the cap to 20 and the refill fills it to 20.
        K(Kod + "satin_al elmas_genisletme 5");
        Assert.Equal("15/15", Yazi("elmas_durumu"));
        EnergySuiteManager.Use(TimeValue.elmas, 6);
        Hepsini_satin_al();
        Assert.Equal(10, EnergySuiteManager.GetAmount(TimeValue.Life));
        Assert.Equal(20, EnergySuiteManager.GetAmount(TimeValue.elmas));
        Assert.Equal(1, ZPlayerPrefs.GetInt("reklam"));
        Assert.Equal(500, ZPlayerPrefs.GetInt("puan"));
    }
}
