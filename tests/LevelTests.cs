/*
 * Each test builds a fresh level through the constructor, drives it with command strings passed to
 * K, and checks the scene's state: the canvas clone's components and texts, which objects are
 * active, saved prefs, energy amounts and the log. Covered areas are spraying and refilling the
 * tank, the quick fill after an ad, the joystick-driven nozzle, the bystanders and the stone, the
 * timer and touch count, mission failure and success with their ads and rewards, pause and replay
 * options, language and settings, and the fog and post-processing toggles. Ads are counted from
 * the log lines written by the Advertisement service.
 */
using System.Text.RegularExpressions;
using EnergySuite;
using UnityEngine;
using UnityEngine.PostProcessing;
using Xunit;

public class LevelTests : OyunTesti
{
    /// <summary>
    /// The quoted target is the canvas clone: its name gets the "(Clone)" suffix from Instantiate,
    /// so it has to be quoted along with the rest of the name.
    /// </summary>
    const string Kanvas = "click \"RCCCanvas(Clone)\" ";
    const string Kod = "click \"Kod Obje\" ";

    /// <summary>
    /// xUnit creates a new instance of the class for every Fact, so Bolum runs before each test.
    /// </summary>
    public LevelTests() => Bolum();

    /// <summary>
    /// As properties these call Bul again at every use, so a level built again by Bolum within a
    /// test is read from the new canvas clone and not from the old one.
    /// </summary>
    static su_deposu Depo => Bul<su_deposu>("RCCCanvas(Clone)");
    static oyun_bitti Bitis => Bul<oyun_bitti>("RCCCanvas(Clone)");
    /// <summary>
    /// Advertisement.Show logs "Advertisement " plus the placement id; the word boundary keeps
    /// "video" from also counting a longer id that starts with it, and "rewardedVideo" never
    /// matches "video" because of the space before the id.
    /// </summary>
    static int Reklamlar(string log, string yer) => Regex.Matches(log, "Advertisement " + yer + "\\b").Count;

    [Fact]
    public void The_level_starts_with_its_canvas_and_every_part_found()
    {
        // The hose starts out hidden and only shows while spraying; the nozzle must hold the very
        // joystick component of the scene, not a copy.
        Assert.Equal("fire hose", Depo.su_objesi.name);
        Assert.True(Acik("sehir(Clone)"));
        Assert.Same(GameObject.Find("joystick").GetComponent<joystick>(), Bul<noozle_kontrol>("noozle").Joystick);
        Assert.Equal("Time : 99", Yazi("sure_yaz"));
        Assert.Equal("Touch : 3", Yazi("can_yaz"));
        Assert.Equal("7000 LT", Yazi("ton_yaz"));
        Assert.False(Acik("fire hose"));
        Assert.Equal("pause_panel_en", Bul<bolumler_ceviri>("RCCCanvas(Clone)").pause_panel.overrideSprite.name);
    }

    [Fact]
    public void Spraying_drains_the_tank_and_stops_when_it_is_empty()
    {
        K(Kanvas + "su_deposu su_butonu");
        K("wait 10");
        // After 10 s of spraying the tank is expected near 130. Out of a full 140 (see the
        // quick-fill test) that is 130 / 140 = 92.857 %, so the text reads about "% 92.86"; both
        // the range and the pattern allow for the step size of the frames.
        Assert.InRange(Depo.depo_orani, 129.5f, 130.5f);
        Assert.Matches(@"^% 92\.[89]\d$", Yazi("yuzdelik_yaz"));
        Assert.True(Acik("fire hose"));
        K(Kanvas + "su_deposu su_butonu");
        Assert.False(Acik("fire hose"));
        // A nearly empty tank must end at zero and not below: the texts read zero, the button
        // state is reset and the hose is hidden again.
        K("set \"RCCCanvas(Clone)\" su_deposu depo_orani 1.5");
        K(Kanvas + "su_deposu su_butonu");
        K("wait 1");
        Assert.Equal("% 0.00", Yazi("yuzdelik_yaz"));
        Assert.Equal("0 LT", Yazi("ton_yaz"));
        Assert.False(Depo.butona_basildi);
        Assert.False(Acik("fire hose"));
    }

    [Fact]
    public void The_station_stops_spraying_and_refills_unless_cancelled()
    {
        // Starting at 100, the 5 s inside the station bring the tank to about 110. Entering the
        // station also turns the spraying off.
        K("set \"RCCCanvas(Clone)\" su_deposu depo_orani 100");
        K(Kanvas + "su_deposu su_butonu");
        K("touch arac \"Su Deposu\"");
        Assert.False(Depo.butona_basildi);
        Assert.True(Acik("dolum_panel"));
        K("wait 5");
        Assert.InRange(Depo.depo_orani, 109.5f, 110.5f);
        K(Kanvas + "su_deposu doldurma_iptal");
        Assert.False(Acik("dolum_panel"));
        // After a cancel the level holds still for at least 3.5 s and starts filling again within
        // the next second, while the truck is still inside the station; leaving the station then
        // closes the fill panel.
        float iptal = Depo.depo_orani;
        K("wait 3.5");
        Assert.Equal(iptal, Depo.depo_orani);
        K("wait 1");
        Assert.True(Depo.depo_orani > iptal);
        K("leave arac \"Su Deposu\"");
        Assert.False(Acik("dolum_panel"));
    }

    [Fact]
    public void Quick_fill_fills_the_tank_after_the_ad()
    {
        K("set \"RCCCanvas(Clone)\" su_deposu depo_orani 20");
        K("click \"Reklam Obje\" hizli_doldur ShowAd");
        // The ad service answers Finished inside Show, so the fill to the full 140 has already
        // happened when the click returns.
        Assert.Equal(140, Depo.depo_orani);
        Assert.Equal("% 100.00", Yazi("yuzdelik_yaz"));
        Assert.Contains("Advertisement rewardedVideo", log.ToString());
    }

    [Fact]
    public void The_joystick_turns_the_nozzle_with_the_saved_sensitivity()
    {
        // The sensitivity is saved as a string. Going to the main menu and running Bolum again
        // makes the new level read it at its start.
        ZPlayerPrefs.SetString("nozzle_hassasiyet", "2.00");
        K(Kanvas + "oyun_bitti anamenu");
        Bolum();
        K("drag joystick 150 100");
        K("wait 0.5");
        K("release joystick");
        float yaw = GameObject.Find("noozle").transform.eulerAngles.y;
        K("wait 0.5");
        // Releasing the joystick must stop the turn, so the yaw stays the same for the next 0.5 s.
        Assert.Equal(yaw, GameObject.Find("noozle").transform.eulerAngles.y);
        Assert.Equal(11, yaw);
        K("drag joystick 100 0");
        K("wait 3");
        // The exact angles after 3 s of holding expect the pitch to stop at a bound in each
        // direction, and these are the two bounds.
        Assert.Equal(30, GameObject.Find("noozle").transform.eulerAngles.x);
        K("drag joystick 100 200");
        K("wait 3");
        Assert.Equal(320, GameObject.Find("noozle").transform.eulerAngles.x);
    }

    [Fact]
    public void Bystanders_pick_an_action_run_their_way_and_fall_when_touched()
    {
        Zar(1, 4, 1);
        K("wait 4.2");
        Assert.True(Bul<karakter_animasyon>("karakter1").bagirma);
        Assert.Equal("bagirma", Bul<Animator>("karakter1").playing);
        // A touch makes the bystander fall and costs one of the three touches, so the count goes
        // from 3 to 2.
        K("touch arac karakter1");
        Assert.Equal("dusme", Bul<Animator>("karakter1").playing);
        Assert.Equal("Touch : 2", Yazi("can_yaz"));
        K("wait 3");
        // Three more seconds leave the count at 2, so the fallen bystander is not counted again;
        // karakter2 is no longer active after the wait.
        Assert.Equal("Touch : 2", Yazi("can_yaz"));
        Assert.False(Acik("karakter2"));
    }

    [Fact]
    public void A_bystander_is_kept_at_the_end_of_its_run_when_the_mission_keeps_it()
    {
        // With karakteri_kaybet off, the same bystander stays active after its run and stops
        // running, unlike in the test above.
        K("set \"Kod Obje\" puskurtme_gorevleri karakteri_kaybet false");
        K("wait 6");
        Assert.True(Acik("karakter2"));
        Assert.False(Bul<karakter_animasyon>("karakter2").kosma);
    }

    [Fact]
    public void A_stone_flies_forward_with_gravity()
    {
        K("set karakter3 karakter_animasyon tas_at true");
        K("wait 1.5");
        var tas = GameObject.Find("tas");
        var y = tas.transform.position.y;
        // The stone is found only after karakter3's throw has had 1.5 s. Within 0.3 s of its
        // launch it must have moved past z 15 and dropped below its launch height, which needs
        // gravity to be on.
        K("set tas tas_firlama tas_at true");
        K("wait 0.3");
        Assert.True(tas.GetComponent<Rigidbody>().useGravity);
        Assert.True(tas.transform.position.z > 15);
        Assert.True(tas.transform.position.y < y);
    }

    [Fact]
    public void Running_out_of_touches_fails_the_mission_once()
    {
        K("set \"Kod Obje\" puan_sistemi can 0");
        K("wait 1");
        // Setting the touch count to zero fails the mission, and although 1 s spans many frames,
        // only one "video" ad may be logged.
        Assert.Equal("TASK FAILED!. TRY AGAIN!", Yazi("aciklama"));
        Assert.Equal(1, Reklamlar(log.ToString(), "video"));
    }

    [Fact]
    public void The_timer_counts_down_and_fails_the_mission_once()
    {
        K("wait 50");
        // 50 s taken from the starting 99 leave 49.
        Assert.Equal("Time : 49", Yazi("sure_yaz"));
        // Another 60 s run the timer past zero, so the mission fails with no points or diamonds,
        // one ad of each kind, the HUD hidden and retry available.
        K("wait 60");
        Assert.Equal("ACQUIRED POINTS: 0", Yazi("puan_yaz"));
        Assert.Equal("ACQUIRED Diamond: 0", Yazi("elmas_yaz"));
        Assert.Equal(1, Reklamlar(log.ToString(), "video"));
        Assert.Equal(1, Reklamlar(log.ToString(), "rewardedVideo"));
        Assert.False(Acik("HudSystem"));
        Assert.True(Bitis.yeniden_butonu.interactable);
    }

    [Fact]
    public void No_ads_after_they_were_removed()
    {
        ZPlayerPrefs.SetInt("reklam", 1);
        // With the "reklam" pref at 1, a failed mission shows neither kind of ad.
        K(Kod + "oyun_bitti_tetik oyunu_bitir false");
        Assert.Equal(0, Reklamlar(log.ToString(), "video") + Reklamlar(log.ToString(), "rewardedVideo"));
    }

    [Fact]
    public void Success_tallies_the_points_saves_them_and_unlocks_the_buttons()
    {
        EnergySuiteManager.Use(TimeValue.elmas, 5);
        K("set \"Kod Obje\" oyun_bitti_tetik elmas_yuzdesi 100");
        K(Kod + "oyun_bitti_tetik oyunu_bitir true");
        Assert.Equal("CONGRATULATIONS SUCCESSFUL! RETURN TO THE MAIN MENU FOR THE NEXT TASK!", Yazi("aciklama"));
        // The main-menu button stays locked while the points are tallied, and unlocks once the 15
        // s tally has reached the 50 points, which are also saved under "puan".
        Assert.False(Bitis.anamenu_butonu.interactable);
        K("wait 15");
        Assert.Equal("ACQUIRED POINTS : 50", Yazi("puan_yaz"));
        Assert.Equal(50, ZPlayerPrefs.GetInt("puan"));
        Assert.Matches("^ACQUIRED Diamond : [12]$", Yazi("elmas_yaz"));
        // With elmas_yuzdesi at 100 the tally gives 1 or 2 diamonds, so after the 5 spent first
        // the balance is expected at 6 or 7.
        Assert.InRange(EnergySuiteManager.GetAmount(TimeValue.elmas), 6, 7);
        Assert.True(Bitis.anamenu_butonu.interactable);
        K(Kanvas + "oyun_bitti anamenu");
        Assert.Equal("anamenu", Application.loadedLevelName);
    }

    [Fact]
    public void A_small_success_ends_its_tally()
    {
        // A tally of only 8 points with no chance of diamonds must still finish: 8 is saved, the
        // diamond text stays empty and retry unlocks.
        K("set \"Kod Obje\" oyun_bitti_tetik kazanilan_puan 8");
        K("set \"Kod Obje\" oyun_bitti_tetik elmas_yuzdesi 0");
        K(Kod + "oyun_bitti_tetik oyunu_bitir true");
        K("wait 15");
        Assert.Equal(8, ZPlayerPrefs.GetInt("puan"));
        Assert.Equal("", Yazi("elmas_yaz"));
        Assert.True(Bitis.yeniden_butonu.interactable);
    }

    [Fact]
    public void Retry_costs_a_life_or_says_there_is_none()
    {
        K(Kod + "oyun_bitti_tetik oyunu_bitir false");
        // A retry costs one life, taking the count from 9 to 8, and restarts the timer at 99.
        K(Kanvas + "oyun_bitti yeniden_bt");
        Assert.Equal(8, EnergySuiteManager.GetAmount(TimeValue.Life));
        Assert.Equal("Time : 99", Yazi("sure_yaz"));
        // Using the remaining 8 lives leaves none, so the next retry shows the warning instead.
        EnergySuiteManager.Use(TimeValue.Life, 8);
        K(Kod + "oyun_bitti_tetik oyunu_bitir false");
        K(Kanvas + "oyun_bitti yeniden_bt");
        Assert.Equal("INSUFFICIENT ENERGY.!", Yazi("aciklama"));
    }

    [Fact]
    public void Pause_stops_time_and_resuming_brings_the_hud_back()
    {
        K(Kanvas + "pause_menu pause_ac_kapa");
        // With timeScale at 0 the mission time must not change during the 5 s wait, and after
        // resuming the timer still shows 99.
        Assert.Equal(0, Time.timeScale);
        Assert.False(Acik("HudSystem"));
        float kalan = Bul<oyun_bitti_tetik>("Kod Obje").gorev_suresi;
        K("wait 5");
        Assert.Equal(kalan, Bul<oyun_bitti_tetik>("Kod Obje").gorev_suresi);
        K(Kanvas + "pause_menu pause_ac_kapa");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Acik("HudSystem"));
        Assert.Equal("Time : 99", Yazi("sure_yaz"));
    }

    [Fact]
    public void Pause_options_replay_go_to_the_menu_or_quit()
    {
        K(Kanvas + "pause_menu pause_ac_kapa");
        // Option 1 asks about replaying, 2 about going to the main menu and 3 about quitting;
        // evet_bt confirms the option last asked about and hayır_bt closes the question panel.
        K(Kanvas + "pause_menu secenekler 1");
        Assert.Equal("YOU MAKE SURE YOU WANT TO PLAY AGAIN?", Yazi("evet_hayir_text"));
        Assert.Equal("Energy : 9/10", Yazi("enerji_yaz"));
        K(Kanvas + "pause_menu hayır_bt");
        Assert.False(Acik("evet_hayir_panel"));
        K(Kanvas + "pause_menu secenekler 1");
        K(Kanvas + "pause_menu evet_bt");
        // Confirming the replay costs one life, from 9 to 8, and sets the time running again.
        Assert.Equal(8, EnergySuiteManager.GetAmount(TimeValue.Life));
        Assert.Equal(1, Time.timeScale);
        K(Kanvas + "pause_menu secenekler 3");
        K(Kanvas + "pause_menu evet_bt");
        Assert.True(Player.quitRequested);
        K(Kanvas + "pause_menu secenekler 2");
        K(Kanvas + "pause_menu evet_bt");
        Assert.Equal("anamenu", Application.loadedLevelName);
    }

    [Fact]
    public void Replay_without_energy_warns_and_stays()
    {
        // Using 9 lives leaves none. The replay then only warns, and the level goes on running:
        // the timer shows 98 after 1 s.
        EnergySuiteManager.Use(TimeValue.Life, 9);
        K(Kanvas + "pause_menu secenekler 1");
        K(Kanvas + "pause_menu evet_bt");
        Assert.Equal("INSUFFICIENT ENERGY.!", Yazi("evet_hayir_text"));
        K("wait 1");
        Assert.Equal("Time : 98", Yazi("sure_yaz"));
        K(Kanvas + "pause_menu pause_ac_kapa");
        // After the warning, confirming while paused does not replay, so time stays stopped.
        K(Kanvas + "pause_menu evet_bt");
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Level_language_and_settings_save_pause_again()
    {
        ZPlayerPrefs.SetInt("dil", 2);
        // With "dil" set to 2 the panels switch to their "_zh" sprites; without it the start shows
        // the "_en" ones.
        K(Kanvas + "bolumler_ceviri dil_degisti");
        Assert.Equal("evet_hayir_panel_zh", Bul<bolumler_ceviri>("RCCCanvas(Clone)").evet_hayir_panel.overrideSprite.name);
        K(Kanvas + "pause_menu pause_ac_kapa");
        K(Kanvas + "ayarlar ayar_ac_kapa");
        K(Kanvas + "ayarlar kaydet_bt");
        // Saving the settings sets time running again at once, and after about 4.2 s the game is
        // paused again.
        Assert.Equal(1, Time.timeScale);
        K("wait 4.2");
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Fog_and_post_processing_toggle()
    {
        // Each call of sis_ak flips the fog object, off and then on again; ps_ak turns the
        // camera's post-processing off.
        K(Kod + "TEST sis_ak");
        Assert.False(Acik("Sis"));
        K(Kod + "TEST sis_ak");
        Assert.True(Acik("Sis"));
        K(Kod + "TEST ps_ak");
        Assert.False(Bul<PostProcessingBehaviour>("Main Camera").enabled);
    }
}
