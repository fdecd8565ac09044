/*
 * Runs a settings panel where three button groups pick the control scheme, graphics quality and
 * language, a slider sets joystick sensitivity and a toggle shows or hides a frame-rate text.
 * Pressing a group button only records its index in a field and disables that button so it reads
 * as selected. Nothing is written until kaydet_bt runs. It shows a spinning indicator for two
 * seconds, writes every value through ZPlayerPrefs, and then ayarlari_getir reads them back.
 * ayarlari_getir applies them to the joystick, the RCC mobile controller, the translators, the
 * quality level and the fps text; Start also calls it so stored values take effect on load.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class ayarlar : MonoBehaviour {
    /// <summary>
    /// Serializable so the three control buttons can be wired in the inspector as one group;
    /// kontrol_butonlari decides which of them is disabled.
    /// </summary>
    [System.Serializable]
    public class kontroller
    {
        public Button buton;
        public Button sensor;
        public Button direksiyon;
    }
    public kontroller kontrol;
    [System.Serializable]
    public class kaliteler
    {
        public Button low;
        public Button good;
        public Button fantastic;
    }
    [System.Serializable]
    public class diller
    {
        public Button dil_tr;
        public Button dil_en;
        public Button dil_zh;
    }
    public diller dil_bt;

    public kaliteler kalite;
    public Slider hassasiyet;
    public joystick joy;


    public GameObject kayitediliyor_panel;
    public Image kayit_onay;
    public Sprite kayit_edildi,kayit_ediliyor;
    /// <summary>
    /// True while the save indicator spins; set by kaydet_bt and cleared after the first wait in
    /// kayit_ediliyor_say.
    /// </summary>
    bool yukleniyor;

    private RCC_MobileButtons rcc_mobil;
    /// <summary>
    /// Open state flipped by ayar_ac_kapa; it starts false, so the first call opens the panel.
    /// </summary>
    bool acik;
    public GameObject ayar_panel;
    public Toggle fps_toogle;
    private Text fps_text;
    void Start () 
    {
        // Both objects are found by name and may be absent in a scene; the references then stay
        // null and every later use checks for that.
        if(GameObject.Find("fps_yaz")!=null)
        {
             fps_text=GameObject.Find("fps_yaz").GetComponent<Text>();        
        }   
        if(GameObject.Find("RCCCanvas(Clone)")!=null)
        {
            rcc_mobil=GameObject.Find("RCCCanvas(Clone)").GetComponent<RCC_MobileButtons>();
        }

		kayitediliyor_panel.SetActive(false);
		kayit_onay.overrideSprite = kayit_ediliyor;

        // Marks the stored control and quality choices before the panel is ever opened; the
        // language group is only marked on first opening in ayar_ac_kapa.
        kontrol_butonlari(ZPlayerPrefs.GetInt("kontrol"));
        kalite_butonlari(ZPlayerPrefs.GetInt("kalite"));

        ayar_panel.SetActive(false);
        ayarlari_getir();
	}

    /// <summary>
    /// Current selections written by the *_butonlari methods; they reach storage only through
    /// kayit_islemi.
    /// </summary>
    private int kontrol_no, kalite_no;

    /// <summary>
    /// Sensitivity exactly as stored, a two-decimal string, or empty when none has been saved.
    /// </summary>
    private string nozzle_hassasiyet;
    private int dil_no;

    void Update () 
    {
        if (yukleniyor) 
        {
			kayit_onay.sprite = kayit_ediliyor;
			// Turns 6 degrees per frame, so spin speed follows frame rate: at 60 fps that is one
			// full turn per second.
			kayit_onay.transform.Rotate(new Vector3(0.0f, 0.0f, -6.0f));
		}


        // hassasiyet_yaz is assigned only on the first opening of the panel, so the value label
        // starts updating from then on.
        if(hassasiyet_yaz!=null)
        {
            hassasiyet_yaz.text=hassasiyet.value.ToString("F2");
        }

    }
    
    /// <summary>
    /// Index 0 disables buton, 1 disables sensor, and any other value disables direksiyon, leaving
    /// the other two clickable.
    /// </summary>
    public void kontrol_butonlari(int kontrol_noo)
    {
        kontrol_no=kontrol_noo;
        if(kontrol_noo==0)
        {
            kontrol.buton.interactable=false;
            kontrol.sensor.interactable=true;
            kontrol.direksiyon.interactable=true;
        }
        else if(kontrol_noo==1)
        {
            kontrol.sensor.interactable=false;
            kontrol.buton.interactable=true;
            kontrol.direksiyon.interactable=true;
        }
        else
        { 
            kontrol.sensor.interactable=true;
            kontrol.buton.interactable=true;
            kontrol.direksiyon.interactable=false;
        }

    }
    /// <summary>
    /// Same pattern for quality: 0 low, 1 good, anything else fantastic; the index is later passed
    /// straight to QualitySettings.SetQualityLevel.
    /// </summary>
    public void kalite_butonlari(int kalite_noo)
    {
        kalite_no=kalite_noo;
        if(kalite_noo==0)
        {
            kalite.low.interactable=false;
            kalite.good.interactable=true;
            kalite.fantastic.interactable=true;
        }
        else if(kalite_noo==1)
        {
            kalite.low.interactable=true;
            kalite.good.interactable=false;
            kalite.fantastic.interactable=true;
        }
        else
        {
            kalite.low.interactable=true;
            kalite.good.interactable=true;
            kalite.fantastic.interactable=false;
        }
    }
    /// <summary>
    /// Index 0 selects dil_en, 1 dil_tr and anything else dil_zh, which differs from the order the
    /// fields are declared in.
    /// </summary>
    public void dil_butonlari(int dil_noo)
    {
        dil_no=dil_noo;
        if(dil_noo==0)
        {
            dil_bt.dil_en.interactable=false;
            dil_bt.dil_tr.interactable=true;
            dil_bt.dil_zh.interactable=true;
        }
        else if(dil_noo==1)
        {
            dil_bt.dil_en.interactable=true;
            dil_bt.dil_tr.interactable=false;
            dil_bt.dil_zh.interactable=true;
        }
        else
        {
            dil_bt.dil_en.interactable=true;
            dil_bt.dil_tr.interactable=true;
            dil_bt.dil_zh.interactable=false;
        }
    }
    
    public void kaydet_bt()
    {
		kayit_onay.overrideSprite = kayit_ediliyor;
		kayit_onay.transform.rotation=Quaternion.Euler(0.0f, 0.0f, 0.0f);
		kayitediliyor_panel.SetActive (true);
		yukleniyor = true;
        // WaitForSeconds counts scaled time, so time must run here or the coroutine would never
        // resume after kayit_edildi_say has set timeScale to 0.
        Time.timeScale=1;
		StartCoroutine (kayit_ediliyor_say (2.0f));
    }

	/// <summary>
	/// First phase of the save: after sure seconds it shows the done sprite, starts the second wait
	/// and writes the values, so the panel stays up for 2 + 2 = 4 seconds in all.
	/// </summary>
	IEnumerator kayit_ediliyor_say( float sure )
	{
		yield return new WaitForSeconds (sure);
		yukleniyor = false;
		kayit_onay.overrideSprite = kayit_edildi;
		kayit_onay.transform.rotation=Quaternion.Euler(0.0f, 0.0f, 0.0f);
		StartCoroutine (kayit_edildi_say (sure));
        kayit_islemi();
	}

	IEnumerator kayit_edildi_say( float sure )
	{
		yield return new WaitForSeconds (sure);
		kayitediliyor_panel.SetActive (false);
        // Outside the "anamenu" scene the game is paused again once the panel closes; in the main
        // menu time keeps running.
        if(Application.loadedLevelName!="anamenu")
        {
            Time.timeScale=0;
        }

	}
	private void kayit_islemi()
	{
        // Kept as text with two decimals, so a slider at 1.234 is saved as "1.23" and comes back
        // as 1.23 through ayarlari_getir.
        ZPlayerPrefs.SetString("nozzle_hassasiyet",hassasiyet.value.ToString("F2"));

        ZPlayerPrefs.SetInt("kontrol", kontrol_no);
        ZPlayerPrefs.SetInt("kalite",kalite_no);
        ZPlayerPrefs.SetInt("dil",dil_no);  

        if(fps_toogle.isOn)
        {
            ZPlayerPrefs.SetInt("fps_yaz",1);
        }
        else
        {
            ZPlayerPrefs.SetInt("fps_yaz",0);
        }
        // Reading back right away applies the new settings without a scene reload.
        ayarlari_getir();
	}

    private void ayarlari_getir()
    {
       nozzle_hassasiyet=ZPlayerPrefs.GetString("nozzle_hassasiyet");
       // An empty string means nothing was saved; the slider and the joystick speed then both fall
       // back to 1.
       if(nozzle_hassasiyet!=string.Empty)
       {
           hassasiyet.value=float.Parse(nozzle_hassasiyet);
       }
       else
       {
           hassasiyet.value=1f;
       }
       
       if(joy!=null)
       {
        joy.speed=nozzle_hassasiyet!=string.Empty ? float.Parse(nozzle_hassasiyet) : 1f;
       }
       if(rcc_mobil!=null)
       {
        // Uses the stored control index rather than kontrol_no, so unsaved button presses do not
        // change the controller.
        rcc_mobil.ChangeController(ZPlayerPrefs.GetInt("kontrol"));
       }     
        // Translators are looked up by name on every call; dil_degisti makes each one refresh its
        // texts for the stored language.
        if(GameObject.Find("ceviri")!=null)
        {
            aceviri=GameObject.Find("ceviri").GetComponent<anamenu_ceviri>();
            if(aceviri!=null)
            {
              aceviri.dil_degisti();
            }
        }

        if( GameObject.Find("RCCCanvas(Clone)")!=null)
        {
            bceviri= GameObject.Find("RCCCanvas(Clone)").GetComponent<bolumler_ceviri>();
            if(bceviri!=null)
            {
                bceviri.dil_degisti();
            }
        }
        QualitySettings.SetQualityLevel(ZPlayerPrefs.GetInt("kalite"));


       // The toggle mirrors the stored flag, and the fps text follows it whenever that object
       // exists.
       if(ZPlayerPrefs.GetInt("fps_yaz")==1)
       {
            fps_toogle.isOn=true;
            if(fps_text!=null)
            {
                fps_text.gameObject.SetActive(true);
            }
       }
       else
       {
            fps_toogle.isOn=false;          
            if(fps_text!=null)
            {
                fps_text.gameObject.SetActive(false);
            }            
       }
    }
    private anamenu_ceviri aceviri;
    private bolumler_ceviri bceviri;
    /// <summary>
    /// Every call flips the panel; only on the first opening, guarded by bir_kere, it takes the
    /// slider's value label and marks the stored language.
    /// </summary>
    public void ayar_ac_kapa()
    {
        acik=!acik;
        if(acik)
        {
            ayar_panel.SetActive(true);
            if(bir_kere==false)
            {
                bir_kere=true;
                   // Takes the first Text found under the slider; an empty result makes indexing
                   // [0] throw.
                   hassasiyet_yaz= hassasiyet.GetComponentsInChildren<Text>()[0];
                    dil_butonlari(ZPlayerPrefs.GetInt("dil"));
            }
        }
        else
        {
            ayar_panel.SetActive(false);
        }
    }


    private bool bir_kere;
    private Text hassasiyet_yaz;
}
