/*
 * Runs a level-select menu: it shows or hides the level, exit and purchase panels, writes each
 * level's status label, and either starts a level or offers to unlock it. Unlock state lives in
 * ZPlayerPrefs keys bolum1 to bolum10, and the key dil picks the language of every text (0
 * English, 1 Turkish, 2 Chinese). Energy and diamonds are read and spent through
 * EnergySuiteManager under TimeValue.Life and TimeValue.elmas. The unlock price must be stored
 * through enerji_kullan and elmas_kullan before sahne_ac is called with a scene name, because
 * sahne_kontrol and satin_al_bt read those fields. sahne_ac either loads an unlocked level for one
 * energy or opens the purchase panel; satin_al_bt then charges the stored price, records the
 * unlock and loads the scene, and kontrol refreshes the labels after each attempt.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;
using EnergySuite;

/// <summary>
/// Start looks up enerji_sistemi and elmas_sistemi with GetComponent on this same GameObject, so
/// those references stay null unless both components are attached beside this one.
/// </summary>
public class bolum_manager : MonoBehaviour
{
    /// <summary>
    /// Open state of bolum_panel, flipped by ac_kapa; it starts false, which matches the panel
    /// being hidden in Start.
    /// </summary>
    private bool acik;
    public GameObject bolum_panel;

    /// <summary>
    /// Scene loader: Awake and ac_kapa activate its GameObject, and sahne_ac and satin_al_bt hand
    /// it the scene name to load.
    /// </summary>
    public bl_SceneLoader sc;
    private enerji_sistemi es;
    private elmas_sistemi els;
    /// <summary>
    /// Record the outcome of the last balance checks made in sahne_ac and satin_al_bt.
    /// </summary>
    private bool elmas_yeterli, enerji_yeterli;

    /// <summary>
    /// Holds the ten level labels that kontrol rewrites.
    /// </summary>
    public aciklamalar aciklama;

    public GameObject satin_al_panel;
    /// <summary>
    /// satin_al_aciklama holds the price or prerequisite text written by sahne_kontrol; uyari_text
    /// shows the shortage warning from satin_al_bt and is cleared in Start, on a successful
    /// purchase and by satin_al_kapat.
    /// </summary>
    public Text satin_al_aciklama, uyari_text;
    /// <summary>
    /// Unlock price in energy and diamonds, stored by enerji_kullan and elmas_kullan; both stay 0
    /// until those are called, and satin_al_bt charges whatever values are here at that moment.
    /// </summary>
    int enerji, elmas;
    /// <summary>
    /// Scene name from the last sahne_ac call; it doubles as the ZPlayerPrefs key for that level's
    /// unlock flag, so scene names must match the keys bolum1 to bolum10 for sahne_kontrol and
    /// kontrol to cover them.
    /// </summary>
    string sahne_adi;

    public GameObject cikis_panel;
    /// <summary>
    /// Open state of cikis_panel, flipped by cikis_ac_kapa; it starts false, matching the panel
    /// hidden in Start.
    /// </summary>
    private bool cikis_acik;

    /// <summary>
    /// Page and tab pairs switched by Start and numara_butonlari.
    /// </summary>
    public panellerr panel;

    /// <summary>
    /// Serializable so the ten labels can be assigned in the Inspector as one nested group.
    /// </summary>
    [System.Serializable]
    public class aciklamalar
    {
        /// <summary>
        /// One label per level; kontrol writes bolum1 from key bolum1 and so on up to bolum10, and
        /// a label left unassigned throws when kontrol reaches it.
        /// </summary>
        public Text bolum1, bolum2, bolum3, bolum4, bolum5, bolum6, bolum7, bolum8, bolum9, bolum10;
    }

    [System.Serializable]
    public class panellerr
    {
        /// <summary>
        /// Pages and their tab buttons are paired by index: paneller[i] goes with butonlar[i], so
        /// butonlar must be at least as long as paneller or the loops in Start and numara_butonlari
        /// run past its end.
        /// </summary>
        public GameObject[] paneller;
        public Button[] butonlar;
    }

    /// <summary>
    /// Buy button inside the purchase panel; sahne_kontrol shows it when the level can be bought
    /// and hides it while the previous level is still locked.
    /// </summary>
    public Button satin_al_butonu;

    /// <summary>
    /// Language index re-read from key dil each time text is written: 0 English, 1 Turkish, 2
    /// Chinese; any other value leaves the text as it was.
    /// </summary>
    int dil_no;

    // Start is called before the first frame update
    void Start()
    {
        // Hides the exit, level and purchase panels so the toggle flags, which start false, agree
        // with what is on screen.
        cikis_panel.SetActive(false);
        bolum_panel.SetActive(false);

        es = GetComponent<enerji_sistemi>();
        els = GetComponent<elmas_sistemi>();

        satin_al_panel.SetActive(false);

        //! Panelleri acmaya yarar.
        for (int i = 0; i < panel.paneller.Length; i++)
        {
            // Every page is hidden and every tab made clickable before one is chosen.
            panel.paneller[i].SetActive(false);
            panel.butonlar[i].interactable = true;
        }

        // Opens the first page and disables its tab so the selected tab cannot be pressed again;
        // this needs at least one page and one button.
        panel.paneller[0].SetActive(true);
        panel.butonlar[0].interactable = false;

        // Clears any leftover warning, then writes the level labels for the stored language and
        // unlock flags.
        uyari_text.text = string.Empty;

        kontrol();
    }

    public void cikis_ac_kapa()
    {
        // The next press follows this flag alone, so if other code shows or hides cikis_panel the
        // flag and the panel fall out of step.
        cikis_acik = !cikis_acik;

        if(cikis_acik)
        {
            cikis_panel.SetActive(true);
        }
        else
        {
            cikis_panel.SetActive(false);
        }
    }

    /// <summary>
    /// Switches to page sayi, counted from 1: all pages are hidden and all tabs enabled, then page
    /// sayi-1 is shown and its tab disabled. For sayi 3 the third page (index 2) opens; sayi 0 or a
    /// value above the page count throws IndexOutOfRangeException after the loop has already hidden
    /// every page.
    /// </summary>
    public void numara_butonlari(int sayi)
    {

        for (int i = 0; i < panel.paneller.Length; i++)
        {
            panel.paneller[i].SetActive(false);
            panel.butonlar[i].interactable = true;
        }

        panel.paneller[sayi - 1].SetActive(true);
        panel.butonlar[sayi - 1].interactable = false;
    }

    public void cikis_evet()
    {
        // Quits the built player; in the Unity editor this call has no effect.
        Application.Quit();
    }

    /// <summary>
    /// Toggles the level panel; opening also activates the loader's GameObject, while closing
    /// leaves it active.
    /// </summary>
    public void ac_kapa()
    {
        acik = !acik;

        if (acik)
        {
            bolum_panel.SetActive(true);
            sc.gameObject.SetActive(true);
        }
        else
        {
            bolum_panel.SetActive(false);
        }
    }

    /// <summary>
    /// A level whose key reads exactly 1 is started when at least one unit of TimeValue.Life is
    /// available, spending that unit before loading; with no energy only enerji_yeterli is cleared
    /// and no message is written. Any other stored value opens the purchase panel and fills it
    /// through sahne_kontrol.
    /// </summary>
    public void sahne_ac(string sahne_adii)
    {
        // Stored before the branch because sahne_kontrol and a later satin_al_bt read the name
        // from this field rather than from a parameter.
        sahne_adi = sahne_adii;

        //! Kilidi acilmis mi.
        if(ZPlayerPrefs.GetInt(sahne_adii) == 1)
        {
            //! Enerji var mi.
            if (EnergySuiteManager.GetAmount(TimeValue.Life) >= 1)
            {
                enerji_yeterli = true;
                // Spends the energy before handing the scene to the loader.
                EnergySuiteManager.Use(TimeValue.Life, 1);
                sc.LoadLevel(sahne_adii);
            }
            else
            {
                enerji_yeterli = false;
            }
        } 
        else
        {
            // The panel is shown first, then its text and buy button are set for this scene.
            satin_al_panel.SetActive(true);
            sahne_kontrol();
        }       
    }

    /// <summary>
    /// Fills the purchase panel for sahne_adi. bolum1 always gets the price text and a visible buy
    /// button; bolumN for N from 2 to 10 gets the price only when key bolum(N-1) reads 1, and
    /// otherwise a request to open the previous chapter with the buy button hidden. Example:
    /// sahne_adi bolum4, bolum3 stored as 1, enerji 3 and elmas 10 with dil 0 gives text naming '3'
    /// Energy and '10' Diamonds. A name outside bolum1 to bolum10 changes neither the text nor the
    /// button.
    /// </summary>
    void sahne_kontrol()
    {
        // Re-read on every call so a language saved elsewhere shows up the next time the panel
        // opens.
        dil_no = ZPlayerPrefs.GetInt("dil");

        if (sahne_adi == "bolum1")
        {
            if (dil_no == 0)
            {
                // enerji and elmas are whatever enerji_kullan and elmas_kullan stored last; if
                // those were not called the text shows 0 for both.
                satin_al_aciklama.text = "'" + enerji + "' Energy and '" + elmas + "' Diamonds are required to open the department. Do you want to open a department?";
            }

            if (dil_no == 1)
            {
                satin_al_aciklama.text = "Bölümü açmak için '" + enerji + "' Enerji ve '" + elmas + "' Elmas gereklidir. Bölümü açmak istiyor musunuz?";
            }

            if (dil_no == 2)
            {
                satin_al_aciklama.text = "开放该部门需要"+enerji+"个能源和"+elmas+"个钻石。 你想开一个部门吗？";
            }
            // The button is shown after the text for every dil value, including one that has no
            // text.
            satin_al_butonu.gameObject.SetActive(true);
        }

        // From here each block checks the previous level's key, so levels are bought in order: a
        // level's buy button appears only once the one before it is unlocked.
        if (sahne_adi == "bolum2")
        {
            if (ZPlayerPrefs.GetInt("bolum1") == 1)
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "'" + enerji + "' Energy and '" + elmas + "' Diamonds are required to open the department. Do you want to open a department?";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "Bölümü açmak için '" + enerji + "' Enerji ve '" + elmas + "' Elmas gereklidir. Bölümü açmak istiyor musunuz?";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "开放该部门需要" + enerji + "个能源和" + elmas + "个钻石。 你想开一个部门吗？";
                }
                satin_al_butonu.gameObject.SetActive(true);
            }
            else
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "PLEASE PLEASE 'CHAPTER 1'.";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "LÜTFEN ÖNCE 'BÖLÜM1'i açınız.!";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "请请“第1章”。";
                }
                // Hiding the buy button keeps satin_al_bt from being reached through it for this
                // level while the previous one is locked.
                satin_al_butonu.gameObject.SetActive(false);
            }
        }

        if (sahne_adi == "bolum3")
        {
            if (ZPlayerPrefs.GetInt("bolum2") == 1)
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "'" + enerji + "' Energy and '" + elmas + "' Diamonds are required to open the department. Do you want to open a department?";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "Bölümü açmak için '" + enerji + "' Enerji ve '" + elmas + "' Elmas gereklidir. Bölümü açmak istiyor musunuz?";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "开放该部门需要" + enerji + "个能源和" + elmas + "个钻石。 你想开一个部门吗？";
                }
                satin_al_butonu.gameObject.SetActive(true);
            }
            else
            {

                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "PLEASE PLEASE 'CHAPTER 2'.";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "LÜTFEN ÖNCE 'BÖLÜM2'yi açınız.!";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "请请“第2章”。";
                }
                satin_al_butonu.gameObject.SetActive(false);
            }
        }

        if (sahne_adi == "bolum4")
        {
            if (ZPlayerPrefs.GetInt("bolum3") == 1)
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "'" + enerji + "' Energy and '" + elmas + "' Diamonds are required to open the department. Do you want to open a department?";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "Bölümü açmak için '" + enerji + "' Enerji ve '" + elmas + "' Elmas gereklidir. Bölümü açmak istiyor musunuz?";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "开放该部门需要" + enerji + "个能源和" + elmas + "个钻石。 你想开一个部门吗？";
                }
                satin_al_butonu.gameObject.SetActive(true);
            }
            else
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "PLEASE PLEASE 'CHAPTER 3'.";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "LÜTFEN ÖNCE 'BÖLÜM3'ü açınız.!";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "请请“第3章”。";
                }
                satin_al_butonu.gameObject.SetActive(false);
            }
        }

        if (sahne_adi == "bolum5")
        {
            if (ZPlayerPrefs.GetInt("bolum4") == 1)
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "'" + enerji + "' Energy and '" + elmas + "' Diamonds are required to open the department. Do you want to open a department?";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "Bölümü açmak için '" + enerji + "' Enerji ve '" + elmas + "' Elmas gereklidir. Bölümü açmak istiyor musunuz?";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "开放该部门需要" + enerji + "个能源和" + elmas + "个钻石。 你想开一个部门吗？";
                }
                satin_al_butonu.gameObject.SetActive(true);
            }
            else
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "PLEASE PLEASE 'CHAPTER 4'.";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "LÜTFEN ÖNCE 'BÖLÜM4'ü açınız.!";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "请请“第4章”。";
                }
                satin_al_butonu.gameObject.SetActive(false);
            }
        }

        if (sahne_adi == "bolum6")
        {
            if (ZPlayerPrefs.GetInt("bolum5") == 1)
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "'" + enerji + "' Energy and '" + elmas + "' Diamonds are required to open the department. Do you want to open a department?";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "Bölümü açmak için '" + enerji + "' Enerji ve '" + elmas + "' Elmas gereklidir. Bölümü açmak istiyor musunuz?";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "开放该部门需要" + enerji + "个能源和" + elmas + "个钻石。 你想开一个部门吗？";
                }
                satin_al_butonu.gameObject.SetActive(true);
            }
            else
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "PLEASE PLEASE 'CHAPTER 5'.";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "LÜTFEN ÖNCE 'BÖLÜM5'i açınız.!";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "请请“第5章”。";
                }
                satin_al_butonu.gameObject.SetActive(false);
            }
        }

        if (sahne_adi == "bolum7")
        {
            if (ZPlayerPrefs.GetInt("bolum6") == 1)
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "'" + enerji + "' Energy and '" + elmas + "' Diamonds are required to open the department. Do you want to open a department?";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "Bölümü açmak için '" + enerji + "' Enerji ve '" + elmas + "' Elmas gereklidir. Bölümü açmak istiyor musunuz?";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "开放该部门需要" + enerji + "个能源和" + elmas + "个钻石。 你想开一个部门吗？";
                }
                satin_al_butonu.gameObject.SetActive(true);
            }
            else
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "PLEASE PLEASE 'CHAPTER 6'.";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "LÜTFEN ÖNCE 'BÖLÜM6'yı açınız.!";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "请请“第6章”。";
                }
                satin_al_butonu.gameObject.SetActive(false);
            }
        }

        if (sahne_adi == "bolum8")
        {
            if (ZPlayerPrefs.GetInt("bolum7") == 1)
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "'" + enerji + "' Energy and '" + elmas + "' Diamonds are required to open the department. Do you want to open a department?";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "Bölümü açmak için '" + enerji + "' Enerji ve '" + elmas + "' Elmas gereklidir. Bölümü açmak istiyor musunuz?";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "开放该部门需要" + enerji + "个能源和" + elmas + "个钻石。 你想开一个部门吗？";
                }
                satin_al_butonu.gameObject.SetActive(true);
            }
            else
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "PLEASE PLEASE 'CHAPTER 7'.";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "LÜTFEN ÖNCE 'BÖLÜM7'yi açınız.!";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "请请“第7章”。";
                }
                satin_al_butonu.gameObject.SetActive(false);
            }
        }

        if (sahne_adi == "bolum9")
        {
            if (ZPlayerPrefs.GetInt("bolum8") == 1)
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "'" + enerji + "' Energy and '" + elmas + "' Diamonds are required to open the department. Do you want to open a department?";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "Bölümü açmak için '" + enerji + "' Enerji ve '" + elmas + "' Elmas gereklidir. Bölümü açmak istiyor musunuz?";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "开放该部门需要" + enerji + "个能源和" + elmas + "个钻石。 你想开一个部门吗？";
                }
                satin_al_butonu.gameObject.SetActive(true);
            }
            else
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "PLEASE PLEASE 'CHAPTER 8'.";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "LÜTFEN ÖNCE 'BÖLÜM8'i açınız.!";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "请请“第8章”。";
                }
                satin_al_butonu.gameObject.SetActive(false);
            }
        }

        // bolum10 is the last name handled; any higher number falls through every block.
        if (sahne_adi == "bolum10")
        {
            if (ZPlayerPrefs.GetInt("bolum9") == 1)
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "'" + enerji + "' Energy and '" + elmas + "' Diamonds are required to open the department. Do you want to open a department?";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "Bölümü açmak için '" + enerji + "' Enerji ve '" + elmas + "' Elmas gereklidir. Bölümü açmak istiyor musunuz?";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "开放该部门需要" + enerji + "个能源和" + elmas + "个钻石。 你想开一个部门吗？";
                }
                satin_al_butonu.gameObject.SetActive(true);
            }
            else
            {
                if (dil_no == 0)
                {
                    satin_al_aciklama.text = "PLEASE PLEASE 'CHAPTER 9'.";
                }

                if (dil_no == 1)
                {
                    satin_al_aciklama.text = "LÜTFEN ÖNCE 'BÖLÜM9'u açınız.!";
                }

                if (dil_no == 2)
                {
                    satin_al_aciklama.text = "请请“第9章”。";
                }
                satin_al_butonu.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Stores the energy part of the unlock price; it must run before sahne_ac so the panel text
    /// and satin_al_bt use this level's price.
    /// </summary>
    public void enerji_kullan(int enerjii)
    {
        enerji = enerjii;

    }
    /// <summary>
    /// Stores the diamond part of the unlock price, under the same ordering rule as enerji_kullan.
    /// </summary>
    public void elmas_kullan(int elmass)
    {
        elmas = elmass;

    }

    //! Bolumlerin kilitli olup olmamasina gore aciklama yazilarini yazdiriyor.
    public void kontrol()
    {
        // Language is re-read here too, since kontrol also runs after each purchase attempt.
        dil_no = ZPlayerPrefs.GetInt("dil");

        // Each of the ten labels is written from its own key: a stored 0 gives the locked text,
        // any other value gives the one-energy text that matches what sahne_ac charges. Unlike
        // sahne_ac, which needs exactly 1, any non-zero value counts as unlocked here. Example:
        // with dil 1, bolum1 at 1 and bolum2 at 0, the first label gets the Turkish energy text
        // and the second the Turkish locked text.
        if (ZPlayerPrefs.GetInt("bolum1") == 0)
        {
            if (dil_no == 0)
            {
                aciklama.bolum1.text = "Level Locked. Click to open the lock.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum1.text = "Level Kilitli. Kilidi açmak için tıkla.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum1.text = "水平锁定。 单击以打开锁定。";
            }
        }
        else
        {
            if (dil_no == 0)
            {
                aciklama.bolum1.text = "1 ENERGY REQUIRED.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum1.text = "1 ENERJI GEREKTIRIR.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum1.text = "1需要能量。";
            }

        }

        if (ZPlayerPrefs.GetInt("bolum2") == 0)
        {

            if (dil_no == 0)
            {
                aciklama.bolum2.text = "Level Locked. Click to open the lock.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum2.text = "Level Kilitli. Kilidi açmak için tıkla.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum2.text = "水平锁定。 单击以打开锁定。";
            }

        }
        else
        {

            if (dil_no == 0)
            {
                aciklama.bolum2.text = "1 ENERGY REQUIRED.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum2.text = "1 ENERJI GEREKTIRIR.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum2.text = "1需要能量。";
            }

        }

        if (ZPlayerPrefs.GetInt("bolum3") == 0)
        {

            if (dil_no == 0)
            {
                aciklama.bolum3.text = "Level Locked. Click to open the lock.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum3.text = "Level Kilitli. Kilidi açmak için tıkla.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum3.text = "水平锁定。 单击以打开锁定。";
            }

        }
        else
        {

            if (dil_no == 0)
            {
                aciklama.bolum3.text = "1 ENERGY REQUIRED.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum3.text = "1 ENERJI GEREKTIRIR.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum3.text = "1需要能量。";
            }

        }

        if (ZPlayerPrefs.GetInt("bolum4") == 0)
        {

            if (dil_no == 0)
            {
                aciklama.bolum4.text = "Level Locked. Click to open the lock.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum4.text = "Level Kilitli. Kilidi açmak için tıkla.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum4.text = "水平锁定。 单击以打开锁定。";
            }

        }
        else
        {

            if (dil_no == 0)
            {
                aciklama.bolum4.text = "1 ENERGY REQUIRED.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum4.text = "1 ENERJI GEREKTIRIR.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum4.text = "1需要能量。";
            }

        }

        if (ZPlayerPrefs.GetInt("bolum5") == 0)
        {

            if (dil_no == 0)
            {
                aciklama.bolum5.text = "Level Locked. Click to open the lock.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum5.text = "Level Kilitli. Kilidi açmak için tıkla.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum5.text = "水平锁定。 单击以打开锁定。";
            }

        }
        else
        {

            if (dil_no == 0)
            {
                aciklama.bolum5.text = "1 ENERGY REQUIRED.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum5.text = "1 ENERJI GEREKTIRIR.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum5.text = "1需要能量。";
            }

        }
        
        if (ZPlayerPrefs.GetInt("bolum6") == 0)
        {

            if (dil_no == 0)
            {
                aciklama.bolum6.text = "Level Locked. Click to open the lock.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum6.text = "Level Kilitli. Kilidi açmak için tıkla.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum6.text = "水平锁定。 单击以打开锁定。";
            }

        }
        else
        {

            if (dil_no == 0)
            {
                aciklama.bolum6.text = "1 ENERGY REQUIRED.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum6.text = "1 ENERJI GEREKTIRIR.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum6.text = "1需要能量。";
            }

        }

        if (ZPlayerPrefs.GetInt("bolum7") == 0)
        {

            if (dil_no == 0)
            {
                aciklama.bolum7.text = "Level Locked. Click to open the lock.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum7.text = "Level Kilitli. Kilidi açmak için tıkla.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum7.text = "水平锁定。 单击以打开锁定。";
            }

        }
        else
        {

            if (dil_no == 0)
            {
                aciklama.bolum7.text = "1 ENERGY REQUIRED.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum7.text = "1 ENERJI GEREKTIRIR.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum7.text = "1需要能量。";
            }

        }

        if (ZPlayerPrefs.GetInt("bolum8") == 0)
        {

            if (dil_no == 0)
            {
                aciklama.bolum8.text = "Level Locked. Click to open the lock.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum8.text = "Level Kilitli. Kilidi açmak için tıkla.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum8.text = "水平锁定。 单击以打开锁定。";
            }

        }
        else
        {

            if (dil_no == 0)
            {
                aciklama.bolum8.text = "1 ENERGY REQUIRED.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum8.text = "1 ENERJI GEREKTIRIR.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum8.text = "1需要能量。";
            }

        }

        if (ZPlayerPrefs.GetInt("bolum9") == 0)
        {

            if (dil_no == 0)
            {
                aciklama.bolum9.text = "Level Locked. Click to open the lock.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum9.text = "Level Kilitli. Kilidi açmak için tıkla.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum9.text = "水平锁定。 单击以打开锁定。";
            }

        }
        else
        {

            if (dil_no == 0)
            {
                aciklama.bolum9.text = "1 ENERGY REQUIRED.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum9.text = "1 ENERJI GEREKTIRIR.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum9.text = "1需要能量。";
            }
        }

        // Last of the ten labels; keys past bolum10 get no label.
        if (ZPlayerPrefs.GetInt("bolum10") == 0)
        {

            if (dil_no == 0)
            {
                aciklama.bolum10.text = "Level Locked. Click to open the lock.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum10.text = "Level Kilitli. Kilidi açmak için tıkla.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum10.text = "水平锁定。 单击以打开锁定。";
            }

        }
        else
        {

            if (dil_no == 0)
            {
                aciklama.bolum10.text = "1 ENERGY REQUIRED.";
            }

            if (dil_no == 1)
            {
                aciklama.bolum10.text = "1 ENERJI GEREKTIRIR.";
            }

            if (dil_no == 2)
            {
                aciklama.bolum10.text = "1需要能量。";
            }
        }


    }

    /// <summary>
    /// Closes the purchase panel and clears its warning so the next opening starts without an old
    /// message; the panel text is rewritten by sahne_kontrol on the next opening.
    /// </summary>
    public void satin_al_kapat()
    {
        satin_al_panel.SetActive(false);
        uyari_text.text = string.Empty;
    }

    /// <summary>
    /// Buys the level named in sahne_adi, so sahne_ac must have run first. Diamonds are checked
    /// first and energy second; only when both balances cover elmas and enerji are the diamonds
    /// spent, the key set to 1, the energy spent and the scene loaded. Example: a price of 10
    /// diamonds and 3 energy against balances of 12 and 2 passes the diamond check, fails the
    /// energy check, writes the energy warning and spends nothing.
    /// </summary>
    public void satin_al_bt()
    {
        // The language read here picks the warning text.
        dil_no = ZPlayerPrefs.GetInt("dil");

        //! Satin alim icin elmasin uygun olup olmadigini kontrol ediyoruz.
        if (EnergySuiteManager.GetAmount(TimeValue.elmas) >= elmas)
        {
            if(EnergySuiteManager.GetAmount(TimeValue.Life) >= enerji)
            {
                enerji_yeterli = true;
                uyari_text.text = string.Empty;

                // Both checks pass before either Use call, so neither currency is spent when the
                // other falls short.
                EnergySuiteManager.Use(TimeValue.elmas, elmas);

                // The unlock is saved before loading, so the next sahne_ac for this name goes
                // straight to the energy check instead of the purchase panel.
                ZPlayerPrefs.SetInt(sahne_adi, 1);
                // The full unlock energy is charged here on top of the diamonds; sahne_ac's
                // one-unit charge is not added on this path.
                EnergySuiteManager.Use(TimeValue.Life, enerji);
                sc.LoadLevel(sahne_adi);
            }
            else
            {
                // On this branch the diamond balance was enough but energy was not, so only the
                // energy warning is written.
                enerji_yeterli = false;

                if (dil_no == 0)
                {
                    uyari_text.text = "Insufficient Energy!";
                }

                if (dil_no == 1)
                {
                    uyari_text.text = "Yetersiz Enerji.!";
                }

                if (dil_no == 2)
                {
                    uyari_text.text = "能量不足！";
                }

                Debug.Log("enerji yetersiz");
            }

            // Set whenever the diamond check passed, whether or not energy was enough.
            elmas_yeterli = true;
        }
        else
        {
            // Neither balance is touched when diamonds fall short, and the energy check is
            // skipped.
            elmas_yeterli = false;
            Debug.Log("elmas yetersiz");
            if (dil_no == 0)
            {
                uyari_text.text = "Insufficient Diamond.!";
            }

            if (dil_no == 1)
            {
                uyari_text.text = "Yetersiz Elmas.!";
            }

            if (dil_no == 2)
            {
                uyari_text.text = "钻石不足。！";
            }
        }

        // Runs after every attempt, successful or not, so the labels reflect any unlock flag just
        // written.
        kontrol();

    }

    private void Update()
    {
    }

    /// <summary>
    /// Awake runs before Start, so the loader's GameObject is active from the moment this component
    /// wakes, independent of ac_kapa.
    /// </summary>
    private void Awake()
    {
        sc.gameObject.SetActive(true);
    }
}
