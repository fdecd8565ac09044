/*
 * Runs a shop screen with a market tab and a loot-box tab. Start picks the opening tab from
 * connectivity. butonlar switches tabs and relabels prices, and kasalar opens one box's details
 * and remembers its number and price. satin_al_butonu then takes stored points and starts a
 * delayed roll in satin_alma_islemi, which grants one prize through elmas_sistemi, enerji_sistemi
 * or the "puan" key. dil_no, read from the "dil" key by ceviri_yap, picks the English, Turkish or
 * Chinese texts and sprites. The class expects elmas_sistemi, enerji_sistemi and link_yonlendirme
 * on the same GameObject, and kasalar must run before a purchase so that kasa_noo and kasa_fiyat
 * hold the chosen box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class kasa_ac : MonoBehaviour
{
    /// <summary>
    /// Found on this GameObject in Start. Its internet_durumu flag is only as fresh as the last
    /// internet_kontrol_et call, so the code here refreshes it right before each read.
    /// </summary>
    link_yonlendirme ly;

    /// <summary>
    /// Tab buttons. The button of the panel being shown is made non-interactable, and the other one
    /// stays pressable to switch back.
    /// </summary>
    public Button market_bt, kasa_bt;
    public GameObject market_panel, kasa_panel;
    /// <summary>
    /// Tab chosen in Start and passed to butonlar: 0 asks for the market, and 1 opens the boxes.
    /// </summary>
    int buton_no;
    bool market_acik, kasa_acik;
    /// <summary>
    /// Shared warning label. It shows the no-internet message on the market tab and the
    /// not-enough-points message on a failed purchase, each in red.
    /// </summary>
    public Text internet_yok_uyari;
    public Text kasa_icindekiler;
    public Text detay_kasa_fiyati;
    public GameObject kasa_detay;
    /// <summary>
    /// Inspector-assigned price labels for the four boxes, one per box, rewritten by butonlar on
    /// every tab switch.
    /// </summary>
    [Serializable]
    public class fiyatlar
    {
        public Text kasa1;
        public Text kasa2;
        public Text kasa3;
        public Text kasa4;
    }
    public fiyatlar fiyat;

    /// <summary>
    /// Box prices. They feed the labels, the detail price and the amount deducted, so a change here
    /// moves all three. kasalar copies one of them into kasa_fiyat.
    /// </summary>
    int fiyat_kasa1 = 1000, fiyat_kasa2 = 2500, fiyat_kasa3 = 5000, fiyat_kasa4 = 10000;
    /// <summary>
    /// Prize targets, taken from this GameObject in Start. satin_alma_islemi calls genislet and
    /// elmas_doldur on els and enerji_ekle on es.
    /// </summary>
    elmas_sistemi els;
    enerji_sistemi es;
    /// <summary>
    /// Message for the latest prize, written in the current language by satin_alma_islemi and then
    /// copied into kazanilan_text.
    /// </summary>
    string kazanilan_esya;

    /// <summary>
    /// Inspector-assigned language sprites and the images that ceviri_yap swaps them into.
    /// </summary>
    [Serializable]
    public class ceviriler
    {
        public Sprite tr_yazi;
        public Sprite en_yazi;
        public Sprite zh_yazi;
        public Image[] kasalardaki_yazi;
        public Image detay_yazi;
        public Image kazanilan_yazi;
    }
    public ceviriler cevir;
    /// <summary>
    /// Cached language number from the "dil" key: 0 is English, 1 Turkish, 2 Chinese. Any other
    /// value matches no branch, so texts and sprites keep what they last showed.
    /// </summary>
    int dil_no;
    public Image detay_kasa_resim;
    /// <summary>
    /// Box images, indexed by box number minus one, so box 1 uses element 0 and box 4 uses element
    /// 3.
    /// </summary>
    public Sprite[] kasa_sprite;
    public GameObject puan_satin_al_panel, kazanilan_item_panel;
    public Text kazanilan_text;
    public Image kazanilan_kasa_resim;
    public AudioClip tamamlandi_ses;
    /// <summary>
    /// Created in Start rather than assigned in the Inspector, and used only for the completion
    /// sound after a roll.
    /// </summary>
    AudioSource audio;

    private void Start()
    {
        // Adds a new AudioSource to this GameObject each time Start runs.
        audio = gameObject.AddComponent<AudioSource>();

        // These lookups need all three components on this same GameObject. A missing one leaves
        // its field null, and the first call on it throws.
        els = GetComponent<elmas_sistemi>();
        es = GetComponent<enerji_sistemi>();
        ly = GetComponent<link_yonlendirme>();

        // Checked here because Unity sets no order among components' Start calls, so
        // link_yonlendirme may not have run its own check yet.
        ly.internet_kontrol_et();

        // Hides the result and buy-points panels. The panel and button state for the tabs is set
        // again by butonlar at the end.
        kazanilan_item_panel.SetActive(false);
        puan_satin_al_panel.SetActive(false);
        market_panel.SetActive(true);
        kasa_panel.SetActive(false);
        // Opens on the market when a connection is reported, otherwise on the boxes.
        if (ly.internet_durumu)
        {
            buton_no = 0;
            market_acik = true;
            kasa_acik = false;
        }
        else
        {
            buton_no = 1;
            market_acik = false;
            kasa_acik = true;
        }

        // Box details stay closed until kasalar opens them.
        kasa_detay.SetActive(false);
        butonlar(buton_no);
    }

    private void Update()
    {
        
    }
    /// <summary>
    /// Switches tabs. 0 asks for the market, which needs internet and falls back to the box tab
    /// with a warning when offline; any other number opens the box tab. Either way it then rewrites
    /// the four price labels, so with dil_no 1 the price 2500 becomes "2500 PUAN".
    /// </summary>
    public void butonlar(int buton_noo)
    {
        // ceviri_yap reads the language on every tab switch and translation, so kasalar and the
        // purchase texts use the language current at the last of them.
        ceviri_yap();

        if (buton_noo == 0)
        {
            // Rechecks on every request, so a connection lost after Start is caught when the
            // player switches tabs.
            ly.internet_kontrol_et();
            if (ly.internet_durumu)
            {
                market_panel.SetActive(true);
                kasa_panel.SetActive(false);
                market_bt.interactable = false;
                kasa_bt.interactable = true;
                internet_yok_uyari.gameObject.SetActive(false);
            }
            else
            {
                // Offline: shows the warning in the current language, then shows the box tab. The
                // market button stays pressable so the player can retry.
                internet_yok_uyari.gameObject.SetActive(true);
                if (dil_no == 0)
                {
                    internet_yok_uyari.text = "Internet Required.!";
                    internet_yok_uyari.color = Color.red;
                }
                else if (dil_no == 1)
                {
                    internet_yok_uyari.text = "İnternet Gerekli.!";
                    internet_yok_uyari.color = Color.red;
                }
                else if (dil_no == 2)
                {
                    internet_yok_uyari.text = "需要互联网。！";
                    internet_yok_uyari.color = Color.red;
                }

                market_panel.SetActive(false);
                kasa_panel.SetActive(true);
                market_bt.interactable = true;
                kasa_bt.interactable = false;
            }
        }
        else
        {
            // The box tab needs no connection, so any earlier warning is hidden.
            internet_yok_uyari.gameObject.SetActive(false);
            market_panel.SetActive(false);
            kasa_panel.SetActive(true);
            market_bt.interactable = true;
            kasa_bt.interactable = false;
        }
        // Price labels use the cached dil_no that ceviri_yap refreshed at the top of this method.
        // With any other value the labels keep their previous text.
        if (dil_no == 0)
        {
            fiyat.kasa1.text = fiyat_kasa1 + " POINT";
            fiyat.kasa2.text = fiyat_kasa2 + " POINT";
            fiyat.kasa3.text = fiyat_kasa3 + " POINT";
            fiyat.kasa4.text = fiyat_kasa4 + " POINT";
        }
        else if (dil_no == 1)
        {
            fiyat.kasa1.text = fiyat_kasa1 + " PUAN";
            fiyat.kasa2.text = fiyat_kasa2 + " PUAN";
            fiyat.kasa3.text = fiyat_kasa3 + " PUAN";
            fiyat.kasa4.text = fiyat_kasa4 + " PUAN";
        }
        else if (dil_no == 2)
        {
            fiyat.kasa1.text = fiyat_kasa1 + "分";
            fiyat.kasa2.text = fiyat_kasa2 + "分";
            fiyat.kasa3.text = fiyat_kasa3 + "分";
            fiyat.kasa4.text = fiyat_kasa4 + "分";
        }
    }
    /// <summary>
    /// Remembered from kasalar for satin_al_butonu, which hands kasa_noo to the prize roll. kasa_fiyat
    /// stays 0 until a box is picked, and a purchase at 0 always passes the points check.
    /// </summary>
    int kasa_noo, kasa_fiyat;
    
    /// <summary>
    /// Opens the details of box kasa_no and stores its number and price for satin_al_butonu. The
    /// number indexes kasa_sprite at kasa_no - 1, so 0 or a number past the array throws, after
    /// kasa_noo is stored and the panel is opened.
    /// </summary>
    public void kasalar(int kasa_no)
    {
        kasa_noo = kasa_no;
        kasa_detay.SetActive(true);
        detay_kasa_resim.overrideSprite = kasa_sprite[kasa_no - 1];
        // The result panel gets the same box image now, so it is ready when a purchase finishes.
        kazanilan_kasa_resim.overrideSprite = kasa_sprite[kasa_no - 1];

        // Each of boxes 1 to 4 sets its price and a contents list in the current language. The
        // percentages in these lists are display text only and are not read by the roll in
        // satin_alma_islemi.
        if(kasa_noo==1)
        {
            kasa_fiyat = fiyat_kasa1;
            if (dil_no == 0)
            {
                kasa_icindekiler.text = "Contents \n ● +500 Points --> 70% \n ● +750 Points --> 60% \n ● +1500 Points --> 45% \n● +2 Energy --> 35% \n ● +4 Energy --> 25% \n ● + 1 Diamond Extension --> 15% ● \n + 2 Diamond Extension --> 10%";
            }
            else if (dil_no == 1)
            {
                kasa_icindekiler.text = "İÇİNDEKİLER \n● +500 Puan --> %70  \n● +750 Puan --> %60 \n● +1500 Puan --> %45 \n● +2 Enerji --> %35 \n● +4 Enerji --> %25 \n ●+1 Elmas Genişletme --> %15 \n●+2 Elmas Genişletme --> %10";
            }
            else if (dil_no == 2)
            {
                kasa_icindekiler.text = "目录\n ● +500分 --> 70％\n● + 750分 --> 60％\n● +1500 --> 45％\n ● +2能量 --> 35％\n ● +4 能源 --> 25％ \n ● +1钻石延伸 --> 15％ \n ● + 2钻石延伸 --> 10％";
            }
        }
        if(kasa_noo == 2)
        {
            kasa_fiyat = fiyat_kasa2;
            if (dil_no == 0)
            {
                kasa_icindekiler.text = "Contents \n ● +1500 Points --> 70% \n ● +2500 Points --> 60% \n ● +3000 Points --> 45% \n● +4 Energy --> 35% \n ● +6 Energy --> 25% \n ● + 2 Diamond Extension --> 15% ● \n + 5 Diamond Extension --> 10%";
            }
            else if (dil_no == 1)
            {
                kasa_icindekiler.text = "İÇİNDEKİLER \n● +1500 Puan --> %70  \n● +2500 Puan --> %60 \n● +3000 Puan --> %45 \n● +4 Enerji --> %35 \n● +6 Enerji --> %25 \n ●+2 Elmas Genişletme --> %15 \n●+5 Elmas Genişletme --> %10";
            }
            else if (dil_no == 2)
            {
                kasa_icindekiler.text = "目录\n ● +1500分 --> 70％\n● + 2500分 --> 60％\n● +3000分 --> 45％\n ● +4能量 --> 35％\n ● +6 能源 --> 25％ \n ● +2钻石延伸 --> 15％ \n ● + 5钻石延伸 --> 10％";
            }
        }
        if(kasa_noo == 3)
        {
            kasa_fiyat = fiyat_kasa3;
            if (dil_no == 0)
            {
                kasa_icindekiler.text = "Contents \n ● +3500 Points -> 60% \n ● +7500 Points --> 40% \n ● +10000 Points --> 35% \n ● Energy Fill --> 25% \n ● Fill Diamond --> 15% \n ● +5 Diamond Expansion --> 10% \n ● +10 Diamond Expansion --> 5%";
            }
            else if (dil_no == 1)
            {
                kasa_icindekiler.text = "İÇİNDEKİLER \n● +3500 Puan --> %60  \n● +7500 Puan --> %40 \n● +10000 Puan --> %35 \n● Enerji Doldur --> %25 \n ● Elmas Doldur --> %15 \n ● +5 Elmas Genişletme --> %10 \n● +10 Elmas Genişletme --> %5";
            }
            else if (dil_no == 2)
            {
                kasa_icindekiler.text = "内容\n● +3500点 --> 60％\n● +7500点 --> 40％\n● +10000点 --> 35％\n● 能量填充 --> 25％\n● 填充钻石 --> 15％\n ● +5钻石扩展 --> 10％\n● +10钻石扩展 --> 5％";
            }
        }
        if(kasa_noo == 4)
        {
            kasa_fiyat = fiyat_kasa4;
            if (dil_no == 0)
            {
                kasa_icindekiler.text = "Contents \n ● +5000 Points -> 60% \n ● +10000 Points --> 40% \n ● +15000 Points --> 35% \n ● Energy Fill --> 40% \n ● Fill Diamond --> 30% \n ● +5 Diamond Expansion --> 20% \n ● +7 Diamond Expansion --> 15%";
            }
            else if (dil_no == 1)
            {
                kasa_icindekiler.text = "İÇİNDEKİLER \n● +5000 Puan --> %70  \n● +10000 Puan --> %60 \n● +15000 Puan --> %50 \n● Enerji Doldur --> %40 \n ● Elmas Doldur --> %30 \n ● +5 Elmas Genişletme --> %20 \n●+7 Elmas Genişletme --> %15";
            }
            else if (dil_no == 2)
            {
                kasa_icindekiler.text = "内容\n● +5000点 --> 70％\n● +10000点 --> 60％\n● +15000点 --> 50％\n● 能量填充 --> 40％\n● 填充钻石 --> 30％\n ● +5钻石扩展 --> 20％\n● +7钻石扩展 --> 15％";
            }
        }

        // Shows kasa_fiyat, so a box number outside 1 to 4 shows the price from the previous pick,
        // or 0 if none was picked.
        if (dil_no == 0)
        {
            detay_kasa_fiyati.text = kasa_fiyat + " POINT";
        }
        if (dil_no == 1)
        {
            detay_kasa_fiyati.text = kasa_fiyat + " PUAN";
        }
        if (dil_no == 2)
        {
            detay_kasa_fiyati.text = kasa_fiyat + " 比分";
        }
    }
    /// <summary>
    /// Hides the prize panel after saniye seconds. Starting it again while one is waiting adds a
    /// second timer; it does not replace the first.
    /// </summary>
    IEnumerator kazanilan_obje_yoket(float saniye)
    {
        yield return new WaitForSeconds(saniye);
        kazanilan_item_panel.SetActive(false);
    }
    /// <summary>
    /// Buys the box stored by kasalar. It reads points from the "puan" key and, if they are enough,
    /// takes the price at once, before the 3-second roll: 1200 points on box 1 (1000) leaves 200.
    /// Each press that passes takes the price again and starts its own roll.
    /// </summary>
    public void satin_al_butonu()
    {
        // Cleared so the prize panel, opened below, stays blank until the roll writes its message.
        kazanilan_text.text = string.Empty;
        int toplam_puan = ZPlayerPrefs.GetInt("puan");
        if (toplam_puan >= kasa_fiyat)
        {
            ZPlayerPrefs.SetInt("puan", (toplam_puan - kasa_fiyat));
            kazanilan_item_panel.SetActive(true);
            StartCoroutine(satin_alma_islemi(3, kasa_noo));
            internet_yok_uyari.gameObject.SetActive(false);
        }
        else
        {
            // Not enough points: with 900 against a price of 1000, the stored total is not
            // changed. The warning label shows a red message in the current language, and the
            // buy-points prompt opens.
            internet_yok_uyari.gameObject.SetActive(true);
            puan_satin_al_panel.SetActive(true);
            if (dil_no == 0)
            {
                internet_yok_uyari.text = "Inadequate points.!";
                internet_yok_uyari.color = Color.red;
            }
            else if (dil_no == 1)
            {
                internet_yok_uyari.text = "Yetersiz Puan.!";
                internet_yok_uyari.color = Color.red;
            }
            else if (dil_no == 2)
            {
                internet_yok_uyari.text = "分数不足。";
                internet_yok_uyari.color = Color.red;
            }
        }

    }
    /// <summary>
    /// Yes on the buy-points prompt: closes the prompt and the box details and asks for the market
    /// tab. When offline, that request ends on the box tab with the warning.
    /// </summary>
    public void puan_satin_al_evet()
    {
        puan_satin_al_panel.SetActive(false);
        butonlar(0);
        kasa_detay.SetActive(false);
    }
    /// <summary>
    /// No on the prompt closes only the prompt and leaves the box details open.
    /// </summary>
    public void puan_satin_al_hayir()
    {
        puan_satin_al_panel.SetActive(false);
    }
    /// <summary>
    /// Waits, then rolls once and grants one prize for the box that was paid for, even if another
    /// box's details open during the delay. The bands are cumulative thresholds on one roll of 1 to
    /// 100, tested from the smallest up.
    /// </summary>
    IEnumerator satin_alma_islemi(float saniye, int kasa_noo)
    {
        yield return new WaitForSeconds(saniye);
        // Range with int arguments excludes the upper bound, so rastgele_sayi is 1 to 100. Each
        // band's width is its chance in percent.
        int rastgele_sayi = UnityEngine.Random.Range(1, 101);
        Debug.Log("Şans : %" + rastgele_sayi);
        // Box 1 chances: 10% +2 and 5% +1 diamond extension, 10% +4 and 10% +2 energy, 10% +1500,
        // 15% +750, and the remaining 40% +500 points. A roll of 12 fails <= 10, passes <= 15 and
        // grants genislet(1).
        if (kasa_noo == 1)
        {
            if (rastgele_sayi <= 10)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! +2 Diamond Extension Winning!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +2 Elmas Genişletme Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ +2钻石延伸获胜！";
                }
                els.genislet(2);
            }
            else if (rastgele_sayi <= 15)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! +1 Diamond Extension Winning!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +1 Elmas Genişletme Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ +1钻石延伸获胜！";
                }
                els.genislet(1);
            }
            else if (rastgele_sayi <= 25)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You are +4 Energy Winner!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +4 Enerji Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你是+4能量获胜者！";
                }
                es.enerji_ekle(4);
            }
            else if (rastgele_sayi <= 35)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You are +2 Energy Winner!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +2 Enerji Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你是+2能量获胜者！";
                }
                es.enerji_ekle(2);
            }
            else if (rastgele_sayi <= 45)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You've won +1500 points!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +1500 Puan Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你已经获得了+1500分！";
                }
                // Point prizes read "puan" again here rather than reusing toplam_puan, so the
                // prize is added to the total left after the price was taken.
                ZPlayerPrefs.SetInt("puan", (ZPlayerPrefs.GetInt("puan") + 1500));
            }
            else if (rastgele_sayi <= 60)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You've won +750 points!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +750 Puan Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你已经获得了+750分！";
                }
                ZPlayerPrefs.SetInt("puan", (ZPlayerPrefs.GetInt("puan") + 750));
            }
            else
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You've won +500 points!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +500 Puan Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你已经获得了+500分！";
                }
                ZPlayerPrefs.SetInt("puan", (ZPlayerPrefs.GetInt("puan") + 500));
            }
        }
        // Box 2 chances: 10% +5 and 5% +2 extension, 10% +6 and 10% +4 energy, 10% +3000, 15%
        // +2500, and 40% +1500 points.
        if (kasa_noo == 2)
        {
            if (rastgele_sayi <= 10)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! +5 Diamond Extension Winning!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +5 Elmas Genişletme Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ +5钻石延伸获胜！";
                }
                els.genislet(5);
            }
            else if (rastgele_sayi <= 15)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! +2 Diamond Extension Winning!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +2 Elmas Genişletme Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ +2钻石延伸获胜！";
                }
                els.genislet(2);
            }
            else if (rastgele_sayi <= 25)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You are +6 Energy Winner!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +6 Enerji Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你是+6能量获胜者！";
                }
                es.enerji_ekle(6);
            }
            else if (rastgele_sayi <= 35)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You are +4 Energy Winner!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +4 Enerji Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你是+4能量获胜者！";
                }
                es.enerji_ekle(4);
            }
            else if (rastgele_sayi <= 45)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You've won +3000 points!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +3000 Puan Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你已经获得了+3000分！";
                }
                ZPlayerPrefs.SetInt("puan", (ZPlayerPrefs.GetInt("puan") + 3000));
            }
            else if (rastgele_sayi <= 60)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You've won +2500 points!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +2500 Puan Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你已经获得了+2500分！";
                }
                ZPlayerPrefs.SetInt("puan", (ZPlayerPrefs.GetInt("puan") + 2500));
            }
            else
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You've won +1500 points!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +1500 Puan Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你已经获得了+1500分！";
                }
                ZPlayerPrefs.SetInt("puan", (ZPlayerPrefs.GetInt("puan") + 1500));
            }
        }
        // Box 3 chances: 5% +10 and 5% +5 extension, 5% elmas_doldur, 10% enerji_ekle(10), 10%
        // +10000, 5% +7500, and the remaining 60% +3500 points.
        if (kasa_noo == 3)
        {
            if (rastgele_sayi <= 5)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! +10 Diamond Extension Winning!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +10 Elmas Genişletme Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ +10钻石延伸获胜！";
                }

                els.genislet(10);
            }
            else if (rastgele_sayi <= 10)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! +5 Diamond Extension Winning!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +5 Elmas Genişletme Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ +5钻石延伸获胜！";
                }
                els.genislet(5);
            }
            else if (rastgele_sayi <= 15)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You've won full diamond!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! Elmas Doldurma Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你赢了钻石馅！";
                }

                els.elmas_doldur();
            }
            else if (rastgele_sayi <= 25)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You've won full energy!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! Enerji Doldurma Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你赢得了精力！";
                }
                es.enerji_ekle(10);
            }
            else if (rastgele_sayi <= 35)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You've won +10000 points!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +10000 Puan Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你已经获得了+10000分！";
                }
                ZPlayerPrefs.SetInt("puan", (ZPlayerPrefs.GetInt("puan") + 10000));
            }
            else if (rastgele_sayi <= 40)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You've won +7500 points!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +7500 Puan Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你已经获得了+7500分！";
                }
                ZPlayerPrefs.SetInt("puan", (ZPlayerPrefs.GetInt("puan") + 7500));
            }
            else
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You've won +3500 points!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +3500 Puan Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你已经获得了+3500分！";
                }
                ZPlayerPrefs.SetInt("puan", (ZPlayerPrefs.GetInt("puan") + 3500));
            }
        }
        // Box 4 chances: 15% +7 and 5% +5 extension, 10% elmas_doldur, 10% enerji_ekle(10), 10%
        // +15000, 10% +10000, and 40% +5000 points. A roll of 55 fails <= 50, passes <= 60 and
        // adds 10000.
        if (kasa_noo == 4)
        {
            if (rastgele_sayi <= 15)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! +7 Diamond Extension Winning!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +7 Elmas Genişletme Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ +7钻石延伸获胜！";
                }

                els.genislet(7);
            }
            else if (rastgele_sayi <= 20)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! +5 Diamond Extension Winning!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +5 Elmas Genişletme Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ +5钻石延伸获胜！";
                }
                els.genislet(5);
            }
            else if (rastgele_sayi <= 30)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You've won full diamond!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! Elmas Doldurma Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你赢了钻石馅！";
                }

                els.elmas_doldur();
            }
            else if (rastgele_sayi <= 40)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You've won full energy!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! Enerji Doldurma Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你赢得了精力！";
                }
                es.enerji_ekle(10);
            }
            else if (rastgele_sayi <= 50)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You've won +15000 points!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +15000 Puan Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你已经获得了+15000分！";
                }
                ZPlayerPrefs.SetInt("puan", (ZPlayerPrefs.GetInt("puan") + 15000));
            }
            else if (rastgele_sayi <= 60)
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You've won +10000 points!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +10000 Puan Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你已经获得了+10000分！";
                }
                ZPlayerPrefs.SetInt("puan", (ZPlayerPrefs.GetInt("puan") + 10000));
            }
            else
            {
                if (dil_no == 0)
                {
                    kazanilan_esya = "Congratulations.! You've won +5000 points!";
                }
                else if (dil_no == 1)
                {
                    kazanilan_esya = "Tebrikler.! +5000 Puan Kazandınız.!";
                }
                else if (dil_no == 2)
                {
                    kazanilan_esya = "恭喜！ 你已经获得了+5000分！";
                }
                ZPlayerPrefs.SetInt("puan", (ZPlayerPrefs.GetInt("puan") + 5000));
            }
        }
        // A kasa_noo outside 1 to 4 grants nothing, and a dil_no outside 0 to 2 writes no message.
        // Either way kazanilan_esya still holds the previous roll's text, and that is what
        // appears.
        kazanilan_text.text = kazanilan_esya;
        audio.PlayOneShot(tamamlandi_ses);
        // The hide timer starts when the message appears: with the 3-second delay, 3 + 2 = 5
        // seconds later, which is 8 seconds after the purchase.
        StartCoroutine(kazanilan_obje_yoket(saniye + 2));
    }
    /// <summary>
    /// Cancel closes only the details. kasa_noo and kasa_fiyat keep the last pick, so a later
    /// purchase uses that box unless kasalar runs again.
    /// </summary>
    public void satin_al_iptal()
    {
        kasa_detay.SetActive(false);
    }
    /// <summary>
    /// Reads "dil" into dil_no, then puts the matching language sprite into the box label images
    /// and into the detail and prize images.
    /// </summary>
    public void ceviri_yap()
    {
        dil_no = ZPlayerPrefs.GetInt("dil");

        // The loop covers the whole kasalardaki_yazi array, so box label images added in the
        // Inspector are translated with no code change.
        for (int i = 0; i < cevir.kasalardaki_yazi.Length; i++)
        {
            if(dil_no == 0)
            {
                cevir.kasalardaki_yazi[i].overrideSprite = cevir.en_yazi;
            }else if(dil_no == 1)
            {
                cevir.kasalardaki_yazi[i].overrideSprite = cevir.tr_yazi;
            }else if(dil_no == 2)
            {
                cevir.kasalardaki_yazi[i].overrideSprite = cevir.zh_yazi;
            }
        }
        if (dil_no == 0)
        {
            cevir.detay_yazi.overrideSprite = cevir.en_yazi;
            cevir.kazanilan_yazi.overrideSprite = cevir.en_yazi;
        }else if (dil_no==1)
        {
            cevir.detay_yazi.overrideSprite = cevir.tr_yazi;
            cevir.kazanilan_yazi.overrideSprite = cevir.tr_yazi;
        }
        else if (dil_no == 2)
        {
            cevir.detay_yazi.overrideSprite = cevir.zh_yazi;
            cevir.kazanilan_yazi.overrideSprite = cevir.zh_yazi;
        }
    }
}
