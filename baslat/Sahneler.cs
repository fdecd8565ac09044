// The scenes, built as the Unity scene files would hold them: "anamenu" and "bolum1".."bolum10" (one level
// layout). Art is blank placeholder sprites; every object, component and Inspector field that the scripts use is set.
using System;
using EnergySuite;
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.UI;

/// <summary>
/// Holds the scene builders; Komutlar calls Kaydet once at start, before Player.Load("anamenu"),
/// and the object names given here are the names the player's commands look up.
/// </summary>
public static class Sahneler
{
    /// <summary>
    /// Builds no objects itself: it hands each builder to Player under the scene's name as a
    /// delegate, so a scene's objects are created only when Player invokes that builder.
    /// </summary>
    public static void Kaydet()
    {
        Player.AddScene("anamenu", Anamenu);
        for (int n = 1; n <= 10; n++)
        {
            // A fresh copy for each pass. Capturing n would let all ten lambdas share the one loop
            // variable, which is 11 once the loop ends, so every level would be built as
            // Bolum(11).
            int bolum = n;
            Player.AddScene("bolum" + n, () => Bolum(bolum));
        }
    }

    static GameObject Obje(string ad, GameObject ust = null)
    {
        // With no ust, the object stays at the root of the scene.
        var go = new GameObject(ad);
        if (ust != null) go.transform.parent = ust.transform;
        return go;
    }

    /// <summary>
    /// Returns the component, not its object, so callers reach the new object through .gameObject,
    /// as the slider and the shop tabs do.
    /// </summary>
    static T Parca<T>(string ad, GameObject ust) where T : Component => Obje(ad, ust).AddComponent<T>();
    static Text Yazi(string ad, GameObject ust) => Parca<Text>(ad, ust);
    static Button Buton(string ad, GameObject ust) => Parca<Button>(ad, ust);
    static Image Resim(string ad, GameObject ust, Sprite sprite = null) { var i = Parca<Image>(ad, ust); i.sprite = sprite; return i; }
    /// <summary>
    /// An empty sprite that carries only a name, so the screen command can tell which placeholder
    /// an Image shows.
    /// </summary>
    static Sprite Bos(string ad) => new Sprite { name = ad };

    // Sets every field of type T in a serializable group: a blank sprite, or a new UI object under ust.
    static void Doldur<T>(object grup, Func<string, T> yap)
    {
        // GetFields() with no flags returns the public fields. Only a field whose declared type is
        // exactly T is set, and it is named after that field: in Doldur(a.kontrol, ...), a Button
        // field X becomes the object "kontrol_X". grup must already exist, because GetType on null
        // throws.
        foreach (var f in grup.GetType().GetFields())
            if (f.FieldType == typeof(T)) f.SetValue(grup, yap(f.Name));
    }

    /// <summary>
    /// Example: a Sprite field F in the "en" set gets a blank sprite named "F_en".
    /// </summary>
    static void Sprites(object grup, string dil) => Doldur(grup, ad => Bos(ad + "_" + dil));

    // The settings panel; the menu and the level canvas both hold one.
    static void Ayar_paneli(ayarlar a, GameObject ust, joystick joy)
    {
        // Must come before the three Doldur calls, whose lambdas read a.ayar_panel as the parent
        // of each new button.
        a.ayar_panel = Obje("ayar_panel", ust);
        Doldur(a.kontrol, ad => Buton("kontrol_" + ad, a.ayar_panel));
        Doldur(a.kalite, ad => Buton("kalite_" + ad, a.ayar_panel));
        Doldur(a.dil_bt, ad => Buton(ad, a.ayar_panel));
        a.hassasiyet = Parca<Slider>("hassasiyet", a.ayar_panel);
        // The slider's label is a child of the slider's own object, not of the panel.
        Yazi("hassasiyet_yaz", a.hassasiyet.gameObject);
        a.fps_toogle = Parca<Toggle>("fps_toogle", a.ayar_panel);
        // The menu passes null because it has no joystick; the level passes the joystick component
        // it creates.
        a.joy = joy;
        // This panel sits under ust, beside the settings panel and not inside it.
        a.kayitediliyor_panel = Obje("kayitediliyor_panel", ust);
        a.kayit_edildi = Bos("kayit_edildi");
        a.kayit_ediliyor = Bos("kayit_ediliyor");
        // The check image starts on the "saving" sprite; kayit_edildi is only held for later.
        a.kayit_onay = Resim("kayit_onay", a.kayitediliyor_panel, a.kayit_ediliyor);
    }

    static void Anamenu()
    {
        // Each scene gets its own manager so that the countdowns tick there.
        Obje("EnergySuite").AddComponent<EnergySuiteManager>();
        Obje("Baslik").AddComponent<yazi_dondur>();
        Obje("OneSignal").AddComponent<onlinebildirim>();
        var sc = Obje("SceneLoader").AddComponent<bl_SceneLoader>();
        var canvas = Obje("Canvas");
        // Most menu scripts share this one object and reach one another through the fields set
        // below.
        var kod = Obje("Kod Obje");
        var es = kod.AddComponent<enerji_sistemi>();
        var els = kod.AddComponent<elmas_sistemi>();
        kod.AddComponent<link_yonlendirme>();
        var bm = kod.AddComponent<bolum_manager>();
        var ka = kod.AddComponent<kasa_ac>();
        var gb = kod.AddComponent<gunluk_bonus>();
        kod.AddComponent<satin_al>();
        kod.AddComponent<satin_alma_islemleri>();
        var ay = kod.AddComponent<ayarlar>();
        var ac = Obje("ceviri").AddComponent<anamenu_ceviri>();

        // Top bar: energy, diamonds, points.
        var ust = Obje("ust_panel", canvas);
        es.enerji_durumu = Yazi("enerji_durumu", ust);
        es.enerji_kalan_zaman = Yazi("enerji_kalan_zaman", ust);
        es.kalan_zaman_slider = Parca<Slider>("enerji_slider", ust);
        els.elmas_durumu = Yazi("elmas_durumu", ust);
        els.elmas_kalan_zaman = Yazi("elmas_kalan_zaman", ust);
        els.kalan_zaman_slider = Parca<Slider>("elmas_slider", ust);
        gb.mevcut_puan_yaz = Yazi("puan", ust);
        var alt = Obje("alt_panel", canvas);
        // The bonus button sits straight on the canvas, outside both bars.
        gb.gunluk_bonus_bt = Buton("gunluk_bonus_bt", canvas);
        gb.bonus_yaz = Yazi("bonus_yaz", canvas);

        // Level list: two pages of five levels, each with its name and its state.
        bm.sc = sc;
        bm.bolum_panel = Obje("bolum_panel", canvas);
        bm.panel.paneller = new GameObject[2];
        bm.panel.butonlar = new Button[2];
        for (int s = 0; s < 2; s++)
        {
            bm.panel.paneller[s] = Obje("sayfa" + (s + 1), bm.bolum_panel);
            bm.panel.butonlar[s] = Buton("sayfa" + (s + 1) + "_bt", bm.bolum_panel);
        }
        // Pages are chosen from the digits after the field name's first five characters, so every
        // Text field in the group must be named that way. "bolum7" gives 7 > 5, so page index 1
        // (sayfa2); "bolum3" gives page 0. A field without digits makes int.Parse throw.
        Doldur(ac.bolum, ad => Yazi(ad, bm.panel.paneller[int.Parse(ad.Substring(5)) > 5 ? 1 : 0]));
        Doldur(bm.aciklama, ad => Yazi(ad + "_aciklama", bm.panel.paneller[int.Parse(ad.Substring(5)) > 5 ? 1 : 0]));
        bm.satin_al_panel = Obje("bolum_satin_al_panel", canvas);
        bm.satin_al_aciklama = Yazi("satin_al_aciklama", bm.satin_al_panel);
        bm.uyari_text = Yazi("uyari_text", bm.satin_al_panel);
        bm.satin_al_butonu = Buton("satin_al_butonu", bm.satin_al_panel);
        bm.cikis_panel = Obje("cikis_panel", canvas);
        // This label is owned by the translation script but lives in the level list's exit panel.
        ac.cikis_text = Yazi("cikis_text", bm.cikis_panel);

        // Shop: store and box tabs, box details, the buy-points prompt and the prize.
        els.satin_al_panel = Obje("magaza", canvas);
        ka.market_bt = Buton("market_bt", els.satin_al_panel);
        ka.kasa_bt = Buton("kasa_bt", els.satin_al_panel);
        ka.internet_yok_uyari = Yazi("internet_yok_uyari", els.satin_al_panel);
        ka.market_panel = Obje("market_panel", els.satin_al_panel);
        Doldur(ac.satin, ad => Yazi(ad, ka.market_panel));
        ka.kasa_panel = Obje("kasa_panel", els.satin_al_panel);
        Doldur(ka.fiyat, ad => Yazi(ad + "_fiyat", ka.kasa_panel));
        // Box k (0..3) gets the sprite "kasa(k+1)" and the caption image "kasa(k+1)_yazi"; both
        // arrays must stay four long together.
        ka.kasa_sprite = new Sprite[4];
        ka.cevir.kasalardaki_yazi = new Image[4];
        for (int k = 0; k < 4; k++)
        {
            ka.kasa_sprite[k] = Bos("kasa" + (k + 1));
            ka.cevir.kasalardaki_yazi[k] = Resim("kasa" + (k + 1) + "_yazi", ka.kasa_panel);
        }
        // One caption sprite per language, tr, en and zh.
        ka.cevir.tr_yazi = Bos("yazi_tr");
        ka.cevir.en_yazi = Bos("yazi_en");
        ka.cevir.zh_yazi = Bos("yazi_zh");
        ka.kasa_detay = Obje("kasa_detay", els.satin_al_panel);
        ka.detay_kasa_resim = Resim("detay_kasa_resim", ka.kasa_detay);
        ka.cevir.detay_yazi = Resim("detay_yazi", ka.kasa_detay);
        ka.kasa_icindekiler = Yazi("kasa_icindekiler", ka.kasa_detay);
        ka.detay_kasa_fiyati = Yazi("detay_kasa_fiyati", ka.kasa_detay);
        ac.kasa.satin_al = Yazi("satin_al", ka.kasa_detay);
        ac.kasa.kapat = Yazi("kapat", ka.kasa_detay);
        // The tab labels are children of the tab buttons themselves.
        ac.kasa.market = Yazi("market", ka.market_bt.gameObject);
        ac.kasa.kasa_txt = Yazi("kasa_txt", ka.kasa_bt.gameObject);
        ka.puan_satin_al_panel = Obje("puan_satin_al_panel", els.satin_al_panel);
        ac.kasa.puan_satin_al_text = Yazi("puan_satin_al_text", ka.puan_satin_al_panel);
        ac.kasa.satin_al1 = Yazi("satin_al1", ka.puan_satin_al_panel);
        ac.kasa.kapat1 = Yazi("kapat1", ka.puan_satin_al_panel);
        ka.kazanilan_item_panel = Obje("kazanilan_item_panel", els.satin_al_panel);
        ka.kazanilan_kasa_resim = Resim("kazanilan_kasa_resim", ka.kazanilan_item_panel);
        ka.cevir.kazanilan_yazi = Resim("kazanilan_yazi", ka.kazanilan_item_panel);
        ka.kazanilan_text = Yazi("kazanilan_text", ka.kazanilan_item_panel);
        ka.tamamlandi_ses = new AudioClip { name = "tamamlandi" };

        // The menu's settings panel has no joystick.
        Ayar_paneli(ay, canvas, null);

        // Language: the panels whose sprites change, and the sprite sets.
        ac.bm = bm;
        ac.ka = ka;
        // These panels get an Image on their existing object so that a language change can swap
        // their sprite.
        ac.degistir.alt_panel = alt.AddComponent<Image>();
        ac.degistir.ust_panel = ust.AddComponent<Image>();
        // Relies on Ayar_paneli having set ay.ayar_panel above; called earlier, AddComponent would
        // run on null.
        ac.degistir.ayar_dis = ay.ayar_panel.AddComponent<Image>();
        ac.degistir.ayar_ic = Resim("ayar_ic", ay.ayar_panel);
        ac.degistir.evet_hayir_panel = bm.cikis_panel.AddComponent<Image>();
        ac.degistir.gunluk_bonus = gb.gunluk_bonus_bt.gameObject.AddComponent<Image>();
        Sprites(ac.en, "en");
        Sprites(ac.tr, "tr");
        Sprites(ac.zh, "zh");
    }

    static void Bolum(int n)
    {
        Obje("EnergySuite").AddComponent<EnergySuiteManager>();
        var ps = Obje("Main Camera").AddComponent<PostProcessingBehaviour>();
        var sis = Obje("Sis");
        var arac = Obje("arac");
        // depo_dokunma_kontrol reacts only to colliders on objects tagged "arac". The Collider is
        // needed because a touch command fails with "no collider" without one.
        arac.tag = "arac";
        arac.AddComponent<Collider>();
        Obje("fire hose");
        var noozle = Obje("noozle").AddComponent<noozle_kontrol>();
        noozle.arac = arac.transform;
        noozle.max_x = 30;
        var depo = Obje("Su Deposu");
        // The water station stands 20 units along x from the vehicle's start.
        depo.transform.position = new Vector3(20, 0, 0);
        depo.AddComponent<depo_dokunma_kontrol>();
        // A "touch arac Su Deposu" sends OnTriggerEnter to both objects with the other's collider.
        // The depot sees the "arac" tag and sets arac_dokundu, and a "leave" clears it.
        depo.AddComponent<Collider>();

        // Bystanders: one standing, one running along waypoints, one holding a stone.
        var duran = Karakter("karakter1", new Vector3(5, 0, 10));
        var kosan = Karakter("karakter2", new Vector3(-10, 0, 10));
        kosan.kosma = true;
        kosan.kosma_icin.hiz = 3;
        kosan.kosma_icin.uzaklik = 0.5f;
        kosan.kosma_icin.yol = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            kosan.kosma_icin.yol[i] = Obje("yol" + (i + 1));
            // The waypoints lie at x = -10, -4 and 2 with z 16, six units apart, starting level
            // with the runner, who stands at (-10, 0, 10).
            kosan.kosma_icin.yol[i].transform.position = new Vector3(-10 + 6 * i, 0, 16);
        }
        var atan = Karakter("karakter3", new Vector3(0, 0, 15));
        atan.tas = Obje("tas", atan.gameObject);
        // Set after parenting, so this is the stone's world position, 1.5 above its thrower.
        atan.tas.transform.position = new Vector3(0, 1.5f, 15);
        // With gravity off, the stone hangs in place until it is thrown.
        atan.tas.AddComponent<Rigidbody>().useGravity = false;
        atan.tas.AddComponent<tas_firlama>().power = 1000;

        var reklam = Obje("Reklam Obje");
        reklam.AddComponent<tamekran>();
        reklam.AddComponent<hizli_doldur>();
        reklam.AddComponent<video_reklam>();

        // The mission: time, points and diamond chance grow with the level.
        var kod = Obje("Kod Obje");
        var pg = kod.AddComponent<prefab_getir>();
        kod.AddComponent<puan_sistemi>().can = 3;
        var obt = kod.AddComponent<oyun_bitti_tetik>();
        // Level 1 gives 100 s, 50 points and a 10 diamond chance; level 10 gives 190 s, 500 points
        // and a 100 chance.
        obt.gorev_suresi = 90 + 10 * n;
        obt.kazanilan_puan = 50 * n;
        obt.elmas_yuzdesi = 10 * n;
        kod.AddComponent<arac_sec>().arac = arac.transform;
        kod.AddComponent<puskurtme_gorevleri>().karakteri_kaybet = true;
        var test = kod.AddComponent<TEST>();
        test.ps = ps;
        test.sis = sis;

        pg.sehir = Obje("sehir");
        Obje("bina1", pg.sehir);
        Obje("bina2", pg.sehir);
        // The city and the level canvas are built in full, then passed to Player.MakePrefab and
        // kept in prefab_getir's fields.
        Player.MakePrefab(pg.sehir);
        pg.canvas = RCCCanvas();
        Player.MakePrefab(pg.canvas);
    }

    static karakter_animasyon Karakter(string ad, Vector3 yer)
    {
        var go = Obje(ad);
        go.transform.position = yer;
        go.AddComponent<Animator>();
        // The Collider lets touch and leave commands reach each bystander.
        go.AddComponent<Collider>();
        var k = go.AddComponent<karakter_animasyon>();
        k.rastgele_icin_sayac = 3;
        k.idle = true;
        return k;
    }

    // The level canvas prefab: HUD, fill, pause, yes/no, end and settings panels.
    static GameObject RCCCanvas()
    {
        // hizli_doldur finds the level canvas by the name "RCCCanvas(Clone)", which is Unity's
        // name for a copy of a prefab called "RCCCanvas". That lookup depends on this name.
        var canvas = Obje("RCCCanvas");
        canvas.AddComponent<RCC_MobileButtons>();
        var kk = canvas.AddComponent<kamera_kontrol>();
        var sd = canvas.AddComponent<su_deposu>();
        var ob = canvas.AddComponent<oyun_bitti>();
        var pm = canvas.AddComponent<pause_menu>();
        var bc = canvas.AddComponent<bolumler_ceviri>();
        var ay = canvas.AddComponent<ayarlar>();
        // One scene loader, shared by the pause menu and the end panel.
        var sc = Obje("SceneLoader", canvas).AddComponent<bl_SceneLoader>();

        var hud = Obje("HudSystem", canvas);
        sd.nozzle_acik = Bos("nozzle_acik");
        sd.nozzle_kapali = Bos("nozzle_kapali");
        // The spray icon starts on the closed-nozzle sprite.
        sd.su_puskurt_image = Resim("su_puskurt", hud, sd.nozzle_kapali);
        sd.su_bar = Resim("su_bar", hud, Bos("su_bar"));
        sd.yuzdelik_yaz = Yazi("yuzdelik_yaz", hud);
        sd.ton_yaz = Yazi("ton_yaz", hud);
        // These texts and the pause button are created by name only; no field here points to them.
        Yazi("can_yaz", hud);
        Yazi("sure_yaz", hud);
        Yazi("fps_yaz", hud);
        Buton("pause_bt", hud);
        var joy = Obje("joystick", hud);
        // joystick.OnDrag measures the pointer against this point with a reach of 100. A drag to
        // (150, 100) gives joy_pozisyon (0.5, 0, 0); a drag to (300, 0) is clamped to (1, 0, -1).
        joy.transform.position = new Vector3(100, 100, 0);
        kk.yok_et.joystick = joy;
        sd.dolum_panel = Obje("dolum_panel", canvas);
        Buton("doldurma_iptal_bt", sd.dolum_panel);
        Buton("hizli_doldur_bt", sd.dolum_panel);

        pm.sc = sc;
        pm.pause_panel = Obje("pause_panel", canvas);
        pm.evet_hayir_panel = Obje("evet_hayir_panel", canvas);
        pm.evet_hayir_text = Yazi("evet_hayir_text", pm.evet_hayir_panel);
        pm.enerji_yaz = Yazi("enerji_yaz", pm.evet_hayir_panel);
        pm.kalan_zaman_yaz = Yazi("kalan_zaman_yaz", pm.evet_hayir_panel);

        ob.sc = sc;
        ob.oyun_bitti_panel = Obje("oyun_bitti_panel", canvas);
        ob.aciklama = Yazi("aciklama", ob.oyun_bitti_panel);
        ob.puan_yaz = Yazi("puan_yaz", ob.oyun_bitti_panel);
        ob.elmas_yaz = Yazi("elmas_yaz", ob.oyun_bitti_panel);
        // Named apart from the yes/no panel's "enerji_yaz", so the two texts can be told apart by
        // name.
        ob.enerji_yaz = Yazi("bitis_enerji_yaz", ob.oyun_bitti_panel);
        ob.yeniden_butonu = Buton("yeniden_butonu", ob.oyun_bitti_panel);
        ob.anamenu_butonu = Buton("anamenu_butonu", ob.oyun_bitti_panel);
        ob.sayma_sesi = new AudioClip { name = "sayma" };
        ob.tamamlandi = new AudioClip { name = "tamamlandi" };

        // The joystick component is created here on the HUD object and handed to the settings
        // panel, which sets its speed.
        Ayar_paneli(ay, canvas, joy.AddComponent<joystick>());

        bc.pause_panel = pm.pause_panel.AddComponent<Image>();
        bc.evet_hayir_panel = pm.evet_hayir_panel.AddComponent<Image>();
        bc.ayar_dis_panel = ay.ayar_panel.AddComponent<Image>();
        // Shares the name "ayar_ic" with the menu's inner settings image.
        bc.ayar_ic_panel = Resim("ayar_ic", ay.ayar_panel);
        Sprites(bc.en, "en");
        Sprites(bc.tr, "tr");
        Sprites(bc.zh, "zh");
        return canvas;
    }
}
