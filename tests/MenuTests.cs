/*
 * Drives the main menu through text commands that click named objects and their members, then
 * reads PlayerPrefs, the energy manager and visible UI to check the results. Every test starts on
 * a fresh menu from the base class. Tests cover language and settings saving, level unlocking and
 * buying, the exit dialog, energy and diamond counters, links, push registration and the spinning
 * title. Yeniden_baslat restarts the game with the same PlayerPrefs, so a test can check that a
 * value persists across restarts.
 */
using System;
using EnergySuite;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : OyunTesti
{
    /// <summary>
    /// Every menu command goes to the components on the "Kod Obje" object; the rest of the line
    /// names the component, the member and any argument.
    /// </summary>
    const string Kod = "click \"Kod Obje\" ";

    [Fact]
    public void Saving_a_language_relabels_the_menu_store_boxes_and_levels()
    {
        K(Kod + "ayarlar ayar_ac_kapa");
        K(Kod + "ayarlar dil_butonlari 1");
        K(Kod + "ayarlar kaydet_bt");
        // Saving does not write the language at once: right after the click the stored value is
        // still 0, and it becomes 1 only after the two-second wait.
        Assert.Equal(0, ZPlayerPrefs.GetInt("dil"));
        K("wait 2");
        Assert.Equal(1, ZPlayerPrefs.GetInt("dil"));
        var ac = Bul<anamenu_ceviri>("ceviri");
        Assert.Equal("BÖLÜM 1", ac.bolum.bolum1.text);
        Assert.Equal("Reklamları Kaldır", ac.satin.sat8.text);
        Assert.Equal("yazi_tr", Bul<kasa_ac>("Kod Obje").cevir.kasalardaki_yazi[0].overrideSprite.name);
        Assert.Equal("Level Kilitli. Kilidi açmak için tıkla.", Bul<bolum_manager>("Kod Obje").aciklama.bolum1.text);
        Assert.Equal("kayit_edildi", Bul<ayarlar>("Kod Obje").kayit_onay.overrideSprite.name);
        // The saving panel stays up for about two seconds, so waiting 2.1 lets it close.
        K("wait 2.1");
        Assert.False(Acik("kayitediliyor_panel"));
    }

    [Fact]
    public void Settings_are_kept_across_a_restart_and_reach_the_level()
    {
        K(Kod + "ayarlar kontrol_butonlari 2");
        K(Kod + "ayarlar kalite_butonlari 1");
        var ay = Bul<ayarlar>("Kod Obje");
        ay.hassasiyet.value = 2.5f;
        ay.fps_toogle.isOn = true;
        K(Kod + "ayarlar kaydet_bt");
        K("wait 2.1");
        // The restart keeps PlayerPrefs, so every check below reads restored settings rather than
        // values still held in memory.
        Yeniden_baslat();
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Assert.False(Bul<ayarlar>("Kod Obje").kontrol.direksiyon.interactable);
        // The chosen control scheme, joystick speed and FPS toggle are checked only after a level
        // loads, inside that level's objects.
        Bolum();
        Assert.Equal(2, Bul<RCC_MobileButtons>("RCCCanvas(Clone)").controller);
        Assert.Equal(2.5f, Bul<joystick>("joystick").speed);
        Assert.True(Acik("fps_yaz"));
    }

    [Fact]
    public void Level_list_pages_and_labels()
    {
        ZPlayerPrefs.SetInt("bolum7", 1);
        K(Kod + "bolum_manager ac_kapa");
        // With no saved language the labels are in English, and only locked levels show the lock
        // text; bolum7 was unlocked above, so its label is hidden.
        Assert.Equal("Level Locked. Click to open the lock.", Yazi("bolum1_aciklama"));
        Assert.False(Acik("bolum7_aciklama"));
        // Moving to page 2 hides page 1 and disables page 2's own button, so the current page
        // cannot be chosen again.
        K(Kod + "bolum_manager numara_butonlari 2");
        Assert.False(Acik("sayfa1"));
        Assert.False(Bul<Button>("sayfa2_bt").interactable);
        K(Kod + "bolum_manager kontrol");
        Assert.Equal("1 ENERGY REQUIRED.", Yazi("bolum7_aciklama"));
    }

    [Fact]
    public void An_unlocked_level_costs_one_life_and_none_loads_nothing()
    {
        ZPlayerPrefs.SetInt("bolum3", 1);
        // Using 9 of the 10 lives leaves exactly one, so opening the unlocked level spends the
        // last one and the second attempt has none.
        EnergySuiteManager.Use(TimeValue.Life, 9);
        K(Kod + "bolum_manager sahne_ac bolum3");
        Assert.Equal("bolum3", Application.loadedLevelName);
        Assert.Equal(0, EnergySuiteManager.GetAmount(TimeValue.Life));
        // The game-over menu button in the level's RCCCanvas returns to the main menu before the
        // retry.
        K("click \"RCCCanvas(Clone)\" oyun_bitti anamenu");
        K(Kod + "bolum_manager sahne_ac bolum3");
        Assert.Equal("anamenu", Application.loadedLevelName);
    }

    [Fact]
    public void Buying_a_level_spends_diamonds_and_energy_unlocks_and_loads_it()
    {
        // The buy price is set to 2 energy and 3 diamonds; from 10 of each, buying leaves 7
        // diamonds and 8 energy.
        K(Kod + "bolum_manager enerji_kullan 2");
        K(Kod + "bolum_manager elmas_kullan 3");
        K(Kod + "bolum_manager sahne_ac bolum1");
        Assert.StartsWith("'2' Energy and '3' Diamonds", Yazi("satin_al_aciklama"));
        K(Kod + "bolum_manager satin_al_bt");
        Assert.Equal(7, EnergySuiteManager.GetAmount(TimeValue.elmas));
        Assert.Equal(8, EnergySuiteManager.GetAmount(TimeValue.Life));
        Assert.Equal(1, ZPlayerPrefs.GetInt("bolum1"));
        Assert.Equal("bolum1", Application.loadedLevelName);
    }

    [Fact]
    public void A_level_is_offered_only_after_the_previous_one()
    {
        // With bolum2 not owned, bolum3 can't be bought and the buy button stays hidden.
        K(Kod + "bolum_manager sahne_ac bolum3");
        Assert.Equal("PLEASE PLEASE 'CHAPTER 2'.", Yazi("satin_al_aciklama"));
        Assert.False(Acik("satin_al_butonu"));
        ZPlayerPrefs.SetInt("bolum2", 1);
        K(Kod + "bolum_manager sahne_ac bolum3");
        Assert.True(Acik("satin_al_butonu"));
    }

    [Fact]
    public void Buying_checks_diamonds_then_energy_and_spends_nothing_short()
    {
        // A diamond price of 11 exceeds the 10 held, so the diamond check fails first. Lowering it
        // to 4 then reaches the energy check, which also fails at 11.
        K(Kod + "bolum_manager elmas_kullan 11");
        K(Kod + "bolum_manager enerji_kullan 11");
        K(Kod + "bolum_manager sahne_ac bolum1");
        K(Kod + "bolum_manager satin_al_bt");
        Assert.Equal("Insufficient Diamond.!", Yazi("uyari_text"));
        K(Kod + "bolum_manager elmas_kullan 4");
        K(Kod + "bolum_manager satin_al_bt");
        Assert.Equal("Insufficient Energy!", Yazi("uyari_text"));
        // Neither failed attempt spends anything or unlocks the level.
        Assert.Equal(10, EnergySuiteManager.GetAmount(TimeValue.elmas));
        Assert.Equal(10, EnergySuiteManager.GetAmount(TimeValue.Life));
        Assert.Equal(0, ZPlayerPrefs.GetInt("bolum1"));
        K(Kod + "bolum_manager satin_al_kapat");
        Assert.False(Acik("bolum_satin_al_panel"));
        // Closing the buy panel also clears the warning text.
        Assert.Equal("", Bul<bolum_manager>("Kod Obje").uyari_text.text);
    }

    [Fact]
    public void Exit_dialog_toggles_and_quits()
    {
        K(Kod + "bolum_manager cikis_ac_kapa");
        Assert.Equal("Are you sure you want to get out?", Yazi("cikis_text"));
        K(Kod + "bolum_manager cikis_ac_kapa");
        Assert.False(Acik("cikis_panel"));
        K(Kod + "bolum_manager cikis_evet");
        Assert.True(Player.quitRequested);
    }

    [Fact]
    public void Energy_counter_and_countdown_follow_use_and_add()
    {
        Assert.False(Acik("enerji_kalan_zaman"));
        K(Kod + "enerji_sistemi enerji_kullan");
        K(Kod + "enerji_sistemi enerji_kullan");
        Assert.Equal("8/10", Yazi("enerji_durumu"));
        // The countdown starts at ten minutes once energy drops below the cap, and the pattern
        // allows for up to ten seconds passing before the read.
        Assert.Matches("^(10:00|09:5[0-9])$", Yazi("enerji_kalan_zaman"));
        Assert.True(Bul<Slider>("enerji_slider").value < 0.01f);
        // Adding 5 to 8 would give 13, but the counter stops at the cap of 10 and the slider goes
        // full.
        K(Kod + "enerji_sistemi enerji_ekle 5");
        Assert.Equal("10/10", Yazi("enerji_durumu"));
        Assert.Equal(1, Bul<Slider>("enerji_slider").value);
    }

    [Fact]
    public void Energy_refills_only_when_the_day_changes()
    {
        EnergySuiteManager.Use(TimeValue.Life, 7);
        Yeniden_baslat();
        Assert.Equal("3/10", Yazi("enerji_durumu"));
        // Day % 28 + 1 is always a valid day from 1 to 28 and never today's day; on the 28th it
        // gives 1. The stored day therefore differs from today, which triggers the refill.
        ZPlayerPrefs.SetInt("last_day", DateTime.Now.Day % 28 + 1);
        Yeniden_baslat();
        Assert.Equal("10/10", Yazi("enerji_durumu"));
    }

    [Fact]
    public void Diamonds_count_down_fill_and_toggle_the_shop()
    {
        K(Kod + "elmas_sistemi elmas_kullan 4");
        Assert.Equal("6/10", Yazi("elmas_durumu"));
        // Diamonds count down six hours per step, and the pattern allows for a few seconds passing
        // before the read.
        Assert.Matches("^(06:00:00|05:59:5[0-9])$", Yazi("elmas_kalan_zaman"));
        K(Kod + "elmas_sistemi elmas_doldur");
        Assert.Equal("10/10", Yazi("elmas_durumu"));
        K(Kod + "elmas_sistemi satinal_ac_kapa");
        Assert.True(Acik("magaza"));
        K(Kod + "elmas_sistemi satinal_ac_kapa");
        Assert.False(Acik("magaza"));
    }

    [Fact]
    public void Diamond_expansion_raises_the_cap_for_good()
    {
        // Expanding by 3 raises both the cap and the amount to 13, and the restart shows the
        // larger cap is stored.
        K(Kod + "elmas_sistemi genislet 3");
        Assert.Equal("13/13", Yazi("elmas_durumu"));
        Yeniden_baslat();
        Assert.Equal("13/13", Yazi("elmas_durumu"));
    }

    [Theory]
    [InlineData(800, 2)]
    [InlineData(359, 0)]
    public void One_diamond_per_full_six_hours_away(int dakika, int kazanilan)
    {
        EnergySuiteManager.Use(TimeValue.elmas, 5);
        ZPlayerPrefs.SetString("son_giris_tarihi", DateTime.Now.AddMinutes(-dakika).ToString());
        Yeniden_baslat();
        Assert.Equal(5 + kazanilan, EnergySuiteManager.GetAmount(TimeValue.elmas));
    }

    [Fact]
    public void Links_open_only_with_a_network()
    {
        K(Kod + "link_yonlendirme url_ac https://example.org/a");
        // Reachability is switched off between the two calls, so only the first link reaches the
        // captured console log.
        Application.internetReachability = NetworkReachability.NotReachable;
        K(Kod + "link_yonlendirme url_ac https://example.org/b");
        Assert.Contains("OpenURL https://example.org/a", log.ToString());
        Assert.DoesNotContain("example.org/b", log.ToString());
    }

    [Fact]
    public void Push_service_is_registered_at_start()
    {
        Assert.Contains("OneSignal registered", log.ToString());
        Assert.Equal(OneSignal.OSInFocusDisplayOption.Notification, OneSignal.inFocusDisplayType);
    }

    [Fact]
    public void The_title_spins()
    {
        float y = GameObject.Find("Baslik").transform.eulerAngles.y;
        K("wait 0.1");
        Assert.NotEqual(y, GameObject.Find("Baslik").transform.eulerAngles.y);
    }
}
