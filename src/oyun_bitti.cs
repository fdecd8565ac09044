/*
 * Runs the end-of-task panel. calistir hides the HUD, closes the water nozzle through su_deposu
 * and fills the texts. On success, Update counts the points up with a looping sound, then shows
 * the total, rolls a diamond reward, adds the points to the stored "puan", may show an ad and
 * enables the buttons. On failure the texts show zero, the buttons enable at once and a rewarded
 * ad may play. yeniden_bt spends one energy to reload the scene; dil_no 0, 1 and 2 pick the
 * English, Turkish or Chinese texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class oyun_bitti : MonoBehaviour {

	public GameObject oyun_bitti_panel;
    [HideInInspector]
	public bool gorev_basarili;
	public Text aciklama;
	public Text puan_yaz;
	public Text elmas_yaz;
	public bl_SceneLoader sc;
    [HideInInspector]
    public int kazanilan_puan;
    [HideInInspector]
    public int elmas_yuzdesi;
    /// <summary>
    /// Float so that the small per-frame steps add up; the display uses its truncated integer.
    /// </summary>
    private float puan_sayac;
    [HideInInspector]
    public bool calisti;
    /// <summary>
    /// Points per second in the fast phase, a tenth of the total: 200 points count at 20 per
    /// second.
    /// </summary>
    private float sayac_hiz;
    private AudioSource audio;
    public AudioClip sayma_sesi;
    public AudioClip tamamlandi;
    /// <summary>
    /// Roll from 1 to 100 made in calistir; a diamond is given when it is at most elmas_yuzdesi, so
    /// 30 means a 30% chance and 0 never wins.
    /// </summary>
    private int rastgele_yuzdelik;
    private int rastgele_elmas_tanesi;
    public Text enerji_yaz;
    private su_deposu sp;

    private GameObject hud_obje;
    private  hizli_doldur hd;

    private video_reklam vr;
    public Button yeniden_butonu,anamenu_butonu;

    void Start () 
    {
        audio=gameObject.AddComponent <AudioSource>();

        hd=GameObject.Find("Reklam Obje").GetComponent<hizli_doldur>();

        vr=GameObject.Find("Reklam Obje").GetComponent<video_reklam>();


        sp=GetComponent<su_deposu>();
		
        sc.gameObject.SetActive(true);
		oyun_bitti_panel.SetActive(false);

        audio.clip=sayma_sesi;
        audio.loop=true;

        elmas_yaz.text=string.Empty;


        hud_obje= GameObject.Find("HudSystem");

        // Both buttons stay disabled until a result is settled.
        yeniden_butonu.interactable=false;
        anamenu_butonu.interactable=false;

        dil_no=ZPlayerPrefs.GetInt("dil");
	}
   private int dil_no;
	void Update () 
	{
        // Counting runs only after calistir has set calisti on a successful task.
        if(calisti && gorev_basarili)
        {
            if((int)puan_sayac<kazanilan_puan)
            {
                // Fast while 6 or more points remain, then 1 per second with normal pitch; for 100
                // points it runs fast up to 95, then the last 5 take about 5 seconds.
                if(kazanilan_puan-(int)puan_sayac>=6)
                {
                    puan_sayac=puan_sayac+Time.deltaTime*sayac_hiz;
                }
                else
                {
                    puan_sayac=puan_sayac+Time.deltaTime*1;
                    audio.pitch=1;
                }
                if(dil_no==0)
                {
                    puan_yaz.text ="ACQUIRED POINTS : "+((int)puan_sayac).ToString();
                }
                else if(dil_no==1)
                {
                    puan_yaz.text="KAZANILAN PUAN : "+((int)puan_sayac).ToString();
                }
                else if(dil_no==2)
                {
                    puan_yaz.text="获得的积分  "+((int)puan_sayac).ToString();
                }                
            }
            else
            {
                Debug.Log(((int)puan_sayac).ToString());
                // Clearing calisti makes this final branch run once.
                calisti=false;
                audio.Stop();
                audio.PlayOneShot(tamamlandi,1);
                if(dil_no==0)
                {
                    puan_yaz.text ="ACQUIRED POINTS : "+ kazanilan_puan.ToString();
                }
                else if(dil_no==1)
                {
                    puan_yaz.text="KAZANILAN PUAN : "+ kazanilan_puan.ToString();
                }
                else if(dil_no==2)
                {
                    puan_yaz.text="获得的积分  "+ kazanilan_puan.ToString();
                }

                if(rastgele_yuzdelik<=elmas_yuzdesi)
                {
                    // The upper bound is exclusive, so the reward is 1 or 2 diamonds.
                    rastgele_elmas_tanesi=Random.Range(1,3);
                    if(dil_no==0)
                    {
                        elmas_yaz.text ="ACQUIRED Diamond : "+ rastgele_elmas_tanesi.ToString();
                    }
                    else if(dil_no==1)
                    {
                        elmas_yaz.text="KAZANILAN ELMAS : "+ rastgele_elmas_tanesi.ToString();
                    }
                    else if(dil_no==2)
                    {
                        elmas_yaz.text="获得的钻石："+ rastgele_elmas_tanesi.ToString();
                    }                
                    EnergySuite.EnergySuiteManager.Add(EnergySuite.TimeValue.elmas,rastgele_elmas_tanesi);
                    Debug.Log("Kazanılan Elmas : "+rastgele_elmas_tanesi);
                }
                else
                {
                    elmas_yaz.text=string.Empty;
                }
               
                // Adds this task's points to the stored running total.
                ZPlayerPrefs.SetInt("puan",ZPlayerPrefs.GetInt("puan")+kazanilan_puan);
                // A stored "reklam" of 0 shows the ad; any other value skips it.
                if(ZPlayerPrefs.GetInt("reklam")==0)
                {
                    hd.ShowAd();
                }
                yeniden_butonu.interactable=true;
                anamenu_butonu.interactable=true;
            }
            dil_no=ZPlayerPrefs.GetInt("dil");
        }	

        // The energy label is refreshed every frame, whether or not the panel is open.
        if(dil_no==0)
        {
            enerji_yaz.text="Energy : "+EnergySuite.EnergySuiteManager.GetAmount(EnergySuite.TimeValue.Life)+"/"+EnergySuite.EnergySuiteManager.GetMaxAmount(EnergySuite.TimeValue.Life);
        }
        else if(dil_no==1)
        {
            enerji_yaz.text="Enerji : "+EnergySuite.EnergySuiteManager.GetAmount(EnergySuite.TimeValue.Life)+"/"+EnergySuite.EnergySuiteManager.GetMaxAmount(EnergySuite.TimeValue.Life);
        }
        else if(dil_no==2)
        {
            enerji_yaz.text="能源 : "+EnergySuite.EnergySuiteManager.GetAmount(EnergySuite.TimeValue.Life)+"/"+EnergySuite.EnergySuiteManager.GetMaxAmount(EnergySuite.TimeValue.Life);
        }
    }
    public void calistir()
    {
        if(dil_no==0)
        {
            enerji_yaz.text="Energy : "+EnergySuite.EnergySuiteManager.GetAmount(EnergySuite.TimeValue.Life)+"/"+EnergySuite.EnergySuiteManager.GetMaxAmount(EnergySuite.TimeValue.Life);
        }
        else if(dil_no==1)
        {
            enerji_yaz.text="Enerji : "+EnergySuite.EnergySuiteManager.GetAmount(EnergySuite.TimeValue.Life)+"/"+EnergySuite.EnergySuiteManager.GetMaxAmount(EnergySuite.TimeValue.Life);
        }
        else if(dil_no==2)
        {
            enerji_yaz.text="能源 : "+EnergySuite.EnergySuiteManager.GetAmount(EnergySuite.TimeValue.Life)+"/"+EnergySuite.EnergySuiteManager.GetMaxAmount(EnergySuite.TimeValue.Life);
        }

        calisti=true;

        // Hides the HUD and shuts the nozzle through su_deposu: the button state is cleared, the
        // water object hidden and the closed sprite shown.
        hud_obje.SetActive(false);

        sp.butona_basildi=false;
        if(sp.su_objesi!=null)
        {
            sp.su_objesi.SetActive(false);
        }
        sp.su_puskurt_image.overrideSprite=sp.nozzle_kapali;




        
        oyun_bitti_panel.SetActive(true);

        if(gorev_basarili)
        {
            // Divided as a float, so a total under 10 points still counts up.
            sayac_hiz=kazanilan_puan/10f;
            if(dil_no==0)
            {
                aciklama.text="CONGRATULATIONS SUCCESSFUL! RETURN TO THE MAIN MENU FOR THE NEXT TASK!";
            }
            else if(dil_no==1)
            {
                aciklama.text="TEBRİKLER GÖREV BAŞARILI.! SONRAKİ GÖREV İÇİN ANAMENÜYE DÖNÜN.!";           
            }
            else if(dil_no==2)
            {
                aciklama.text="祝贺成功！ 返回下一个任务的主菜单！";           
            }
            rastgele_yuzdelik= Random.Range(1,101);

            audio.Play();
            // Bigger totals play the counting sound faster; a total of 20 gives pitch 3.
            audio.pitch=1+sayac_hiz;

            // Disabled again here so the player cannot leave during the count; Update enables the
            // buttons when it ends.
            yeniden_butonu.interactable=false;
            anamenu_butonu.interactable=false;   
        }
        else
        {
            if(dil_no==0)
            {
                aciklama.text="TASK FAILED!. TRY AGAIN!";
                puan_yaz.text ="ACQUIRED POINTS: 0";
                elmas_yaz.text="ACQUIRED Diamond: 0";
            }
            else if(dil_no==1)
            {
                aciklama.text="GÖREV BAŞARISIZ.! YENİDEN DENEYİN.!";           
                puan_yaz.text="KAZANILAN PUAN : 0";
                elmas_yaz.text="KAZANILAN ELMAS : 0";
            }
            else if(dil_no==2)
            {
                aciklama.text="任务失败！ 再试一次！";           
                puan_yaz.text="获得的积分：0";
                elmas_yaz.text="获得的钻石："+  0;
            }




            yeniden_butonu.interactable=true;
            anamenu_butonu.interactable=true;   

            if(ZPlayerPrefs.GetInt("reklam")==0)
            {
                vr.ShowRewardedAd();
            }
        }


    }
    public void yeniden_bt()
    {
        // A retry needs at least one unit of Life; it spends one, refreshes the label and reloads
        // the current scene by name.
        if(EnergySuite.EnergySuiteManager.GetAmount(EnergySuite.TimeValue.Life)>=1)
        {
            EnergySuite.EnergySuiteManager.Use(EnergySuite.TimeValue.Life,1);
            if(dil_no==0)
            {
                enerji_yaz.text="Energy : "+EnergySuite.EnergySuiteManager.GetAmount(EnergySuite.TimeValue.Life)+"/"+EnergySuite.EnergySuiteManager.GetMaxAmount(EnergySuite.TimeValue.Life);
            }
            else if(dil_no==1)
            {
                enerji_yaz.text="Enerji : "+EnergySuite.EnergySuiteManager.GetAmount(EnergySuite.TimeValue.Life)+"/"+EnergySuite.EnergySuiteManager.GetMaxAmount(EnergySuite.TimeValue.Life);
            }
            else if(dil_no==2)
            {
                enerji_yaz.text="能源 : "+EnergySuite.EnergySuiteManager.GetAmount(EnergySuite.TimeValue.Life)+"/"+EnergySuite.EnergySuiteManager.GetMaxAmount(EnergySuite.TimeValue.Life);
            }   
            sc.LoadLevel(Application.loadedLevelName);
        }
        else
        {
           if(dil_no==0)
            {
                aciklama.text="INSUFFICIENT ENERGY.!"; 
            }
            else if(dil_no==1)
            {
                aciklama.text="YETERSİZ ENERJİ.!"; 
            }
            else if(dil_no==2)
            {
                aciklama.text="能量不足。！"; 
            }              
        }
    }
    public void anamenu()
    {
        sc.LoadLevel("anamenu");
    }
}
