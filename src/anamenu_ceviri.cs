/*
 * Applies the stored language choice to the main-menu UI. dil_degisti reads the int stored under
 * "dil" and calls ka.ceviri_yap. For values 0, 1 and 2 it then copies the six sprites of the
 * matching set into the Images' overrideSprite and writes fixed strings to the exit, episode,
 * purchase and kasa Text fields. It ends with bm.kontrol. Start runs it once, and since it is
 * public it can run again after the stored value changes. Any other value leaves every sprite and
 * text as it was, but both outside calls still run.
 */
using UnityEngine;
using UnityEngine.UI;

public class anamenu_ceviri : MonoBehaviour
{
    /// <summary>
    /// Refreshed on every dil_degisti call, and only 0, 1 and 2 pick a branch.
    /// </summary>
    int dil_no;


    /// <summary>
    /// The three sprite sets use the same six field names as the Image targets in
    /// degistirilecekler, so each branch copies field to field by name. A new panel needs a field
    /// in all four classes and a line in each branch.
    /// </summary>
    [System.Serializable]
	public class ingilizce
    {
        public Sprite alt_panel, ayar_dis, ayar_ic, evet_hayir_panel, gunluk_bonus, ust_panel;
    }
    [System.Serializable]
    public class turkce
    {
        public   Sprite alt_panel, ayar_dis, ayar_ic, evet_hayir_panel, gunluk_bonus, ust_panel;
    }
    [System.Serializable]
    public class cince
    {
        public Sprite alt_panel, ayar_dis, ayar_ic, evet_hayir_panel, gunluk_bonus, ust_panel;
    }
    [System.Serializable]
    public class degistirilecekler
    {
        /// <summary>
        /// overrideSprite takes precedence over the Image's own sprite while it is non-null, so a
        /// sprite left empty in a set lets the Image fall back to its own sprite.
        /// </summary>
        public Image alt_panel, ayar_dis, ayar_ic, evet_hayir_panel, gunluk_bonus, ust_panel;
    }

    [System.Serializable]
    public class bolumler_text
    {
        /// <summary>
        /// The episode numbers are written out in every branch, so all three branches must change
        /// together when an episode is added.
        /// </summary>
        public Text bolum1, bolum2, bolum3, bolum4, bolum5, bolum6, bolum7, bolum8, bolum9, bolum10;
    }

    [System.Serializable]
    public class satin_alma_text
    {
        /// <summary>
        /// The slot order is set by the strings: sat1 to sat3 are the +2, +5 and +10 diamond items,
        /// sat4 fills diamonds, sat5 fills energy, sat6 and sat7 are points, and sat8 removes ads.
        /// The scene wiring must follow the same order.
        /// </summary>
        public Text sat1, sat2, sat3, sat4, sat5, sat6, sat7, sat8;
    }
    [System.Serializable]
    public class kasa_menu
    {
        /// <summary>
        /// Both buy/cancel pairs get the same words. puan_satin_al_text holds the not-enough-points
        /// message.
        /// </summary>
        public Text satin_al, kapat, market, kasa_txt,satin_al1,kapat1,puan_satin_al_text;
    }
    public ingilizce en;
    public turkce tr;
    public cince zh;
    public degistirilecekler degistir;
    public Text cikis_text;
	/// <summary>
	/// Its kontrol is called at the end of every dil_degisti, after all texts are set.
	/// </summary>
	public bolum_manager bm;
    public bolumler_text bolum;
    public satin_alma_text satin;
    public kasa_menu kasa;
    /// <summary>
    /// Its ceviri_yap is called before the language branch, even when dil_no matches no branch.
    /// </summary>
    public kasa_ac ka;

	/// <summary>
	/// Every referenced Image and Text must be assigned in the Inspector, because any null one
	/// throws when its sprite or text is set.
	/// </summary>
	void Start()
    {
        dil_degisti();
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void dil_degisti()
    {

        dil_no = ZPlayerPrefs.GetInt("dil");
        ka.ceviri_yap();
        // Branch 0 holds the English strings.
        if(dil_no == 0)
        {
            degistir.alt_panel.overrideSprite = en.alt_panel;
            degistir.ayar_dis.overrideSprite = en.ayar_dis;
            degistir.ayar_ic.overrideSprite = en.ayar_ic;
            degistir.evet_hayir_panel.overrideSprite = en.evet_hayir_panel;
            degistir.gunluk_bonus.overrideSprite = en.gunluk_bonus;
            degistir.ust_panel.overrideSprite = en.ust_panel;
            cikis_text.text = "Are you sure you want to get out?";
            bolum.bolum1.text = "EPISODE 1";
            bolum.bolum2.text = "EPISODE 2";
            bolum.bolum3.text = "EPISODE 3";
            bolum.bolum4.text = "EPISODE 4";
            bolum.bolum5.text = "EPISODE 5";
            bolum.bolum6.text = "EPISODE 6";
            bolum.bolum7.text = "EPISODE 7";
            bolum.bolum8.text = "EPISODE 8";
            bolum.bolum9.text = "EPISODE 9";
            bolum.bolum10.text = "EPISODE 10";
            satin.sat1.text = "+2 Diamond Extension";
            satin.sat2.text = "+5 Diamond Extension";
            satin.sat3.text = "+10 Diamond Extension";
            satin.sat4.text = "Full Diamond.!";
            satin.sat5.text = "Full Energy.!";
            satin.sat6.text = "+500 Point";
            satin.sat7.text = "+1000 Point";
            satin.sat8.text = "NO ADS";
            kasa.kapat.text = "CANCEL";
            kasa.satin_al.text = "BUY NOW";

            kasa.kapat1.text = "CANCEL";
            kasa.satin_al1.text = "BUY NOW";

            kasa.market.text = "MARKET";
            kasa.kasa_txt.text = "PACKETS";
            // The \n splits the message onto two lines.
            kasa.puan_satin_al_text.text = "Sorry I do not have enough points. \n Buy now points from the market and continue where you left off.";
        }
        else if (dil_no ==1)
        {
            // Mirrors the English branch field for field with the Turkish strings.
            degistir.alt_panel.overrideSprite = tr.alt_panel;
            degistir.ayar_dis.overrideSprite = tr.ayar_dis;
            degistir.ayar_ic.overrideSprite = tr.ayar_ic;
            degistir.evet_hayir_panel.overrideSprite = tr.evet_hayir_panel;
            degistir.gunluk_bonus.overrideSprite = tr.gunluk_bonus;
            degistir.ust_panel.overrideSprite = tr.ust_panel;
            cikis_text.text = "ÇIKMAK İSTEDİĞİNİZDEN EMİN MİSİNİZ? ";
            bolum.bolum1.text = "BÖLÜM 1";
            bolum.bolum2.text = "BÖLÜM 2";
            bolum.bolum3.text = "BÖLÜM 3";
            bolum.bolum4.text = "BÖLÜM 4";
            bolum.bolum5.text = "BÖLÜM 5";
            bolum.bolum6.text = "BÖLÜM 6";
            bolum.bolum7.text = "BÖLÜM 7";
            bolum.bolum8.text = "BÖLÜM 8";
            bolum.bolum9.text = "BÖLÜM 9";
            bolum.bolum10.text = "BÖLÜM 10";
            satin.sat1.text = "+2 Elmas Genişletme";
            satin.sat2.text = "+5 Elmas Genişletme";
            satin.sat3.text = "+10 Elmas Genişletme";
            satin.sat4.text = "Elmas Doldur.!";
            satin.sat5.text = "Enerji Doldur.!";
            satin.sat6.text = "+500 Puan";
            satin.sat7.text = "+1000 Puan";
            satin.sat8.text = "Reklamları Kaldır";
            kasa.kapat.text = "İPTAL";
            kasa.satin_al.text = "SATIN AL";

            kasa.kapat1.text = "İPTAL";
            kasa.satin_al1.text = "SATIN AL";

            kasa.market.text = "MARKET";
            kasa.kasa_txt.text = "PAKETLER";
            // The two literals are joined into one text with a line break between them.
            kasa.puan_satin_al_text.text = "ÜZGÜNÜM.! YETERSİZ PUAN.\n" +
                "DERT ETME ŞİMDİ MARKETTEN PUAN SATIN AL KALDIĞIN YERDEN DEVAM ET.";
        }
        else if(dil_no == 2)
        {
            // Mirrors the other branches with the Chinese strings.
            degistir.alt_panel.overrideSprite = zh.alt_panel;
            degistir.ayar_dis.overrideSprite = zh.ayar_dis;
            degistir.ayar_ic.overrideSprite = zh.ayar_ic;
            degistir.evet_hayir_panel.overrideSprite = zh.evet_hayir_panel;
            degistir.gunluk_bonus.overrideSprite = zh.gunluk_bonus;
            degistir.ust_panel.overrideSprite = zh.ust_panel;
            cikis_text.text = "你确定要离开吗?";
            bolum.bolum1.text = "第1章";
            bolum.bolum2.text = "第2章";
            bolum.bolum3.text = "第3章";
            bolum.bolum4.text = "第4章";
            bolum.bolum5.text = "第5章";
            bolum.bolum6.text = "第6章";
            bolum.bolum7.text = "第7章";
            bolum.bolum8.text = "第8章";
            bolum.bolum9.text = "第9章";
            bolum.bolum10.text = "第10章";
            satin.sat1.text = "+2钻石扩展";
            satin.sat2.text = "+5钻石扩展";
            satin.sat3.text = "+10钻石扩展";
            satin.sat4.text = "填充钻石！";
            satin.sat5.text = "补充能量！";
            satin.sat6.text = "+500分";
            satin.sat7.text = "+1000分";
            satin.sat8.text = "删除广告";
            kasa.kapat.text = "消除";
            kasa.satin_al.text = "购买";

            kasa.kapat1.text = "消除";
            kasa.satin_al1.text = "购买";

            kasa.market.text = "市场";
            kasa.kasa_txt.text = "套餐";
            kasa.puan_satin_al_text.text = "对不起，我没有足够的积分。 立即从市场购买积分并继续从您停止的地方继续。";

        }
        // Runs for every dil_no value, including values outside 0 to 2.
        bm.kontrol();
    }
}
