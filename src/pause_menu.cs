/*
 * Runs the in-level pause panel and a yes/no confirmation for replay, main menu or quit, and shows
 * Life energy and its refill timer. pause_ac_kapa toggles the panel, the time scale and the
 * HudSystem object. secenekler(1 to 3) records the chosen action in three flags and opens the
 * confirmation with matching text. evet_bt carries out the flagged action, and hayır_bt clears the
 * flags and closes the panel. Energy text comes from EnergySuite events while the component is
 * enabled, and directly from secenekler(1).
 */
using UnityEngine;
using UnityEngine.UI;
using EnergySuite;
public class pause_menu : MonoBehaviour
{
    public GameObject pause_panel, evet_hayir_panel;
    public Text evet_hayir_text;
    /// <summary>
    /// secenekler sets exactly one of these true for sayac 1 to 3, hayır_bt clears all three, and
    /// evet_bt only reads them.
    /// </summary>
    bool yeniden_oyna_basildi, anamenu_basildi, cikis_basildi;
    /// <summary>
    /// Starts false, so the first pause_ac_kapa call pauses.
    /// </summary>
    bool acik;
    public bl_SceneLoader sc;
    /// <summary>
    /// Needs an active object named HudSystem when Start runs: Find returns null otherwise, and
    /// pause_ac_kapa calls SetActive on it.
    /// </summary>
    GameObject hud_obje;
    public Text enerji_yaz,kalan_zaman_yaz;
    /// <summary>
    /// Read in Start and again in secenekler. OnAmountChanged and evet_bt use whichever value was
    /// read last.
    /// </summary>
    int dil_no;

    void Start()
    {
        pause_panel.SetActive(false);
        evet_hayir_panel.SetActive(false);
        sc.gameObject.SetActive(true);
        hud_obje = GameObject.Find("HudSystem");
        dil_no = ZPlayerPrefs.GetInt("dil");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void pause_ac_kapa()
    {
        acik = !acik;
        if (acik)
        {
            pause_panel.SetActive(true);
            // With timeScale 0, Time.deltaTime is 0, so time-scaled movement stops while Update
            // still runs.
            Time.timeScale = 0;
            hud_obje.SetActive(false);
        }
        else
        {
            pause_panel.SetActive(false);
            Time.timeScale = 1;
            hud_obje.SetActive(true);
        }
    }
    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable stops the static events from calling a
    /// disabled or destroyed component. Keep the two lists matching.
    /// </summary>
    void OnEnable()
    {
        EnergySuiteManager.OnAmountChanged += OnAmountChanged;
        EnergySuiteManager.OnTimeLeftChanged += OnTimeLeftChanged;
    }

    void OnDisable()
    {
        EnergySuiteManager.OnAmountChanged -= OnAmountChanged;
        EnergySuiteManager.OnTimeLeftChanged -= OnTimeLeftChanged;
    }

    void OnAmountChanged(int amount, TimeBasedValue timeBasedValue)
    {
        // For example, an amount of 3 with MaxAmount 5 gives "3/5".
        string _amountString = amount + "/" + timeBasedValue.MaxAmount;

        // Only Life changes the text; an elmas change is ignored.
        switch (timeBasedValue.Type)
        {
            case TimeValue.Life:

                // A dil_no outside 0 to 2 leaves the text unchanged.
                if (dil_no == 0)
                {
                    enerji_yaz.text = "Energy : " + _amountString;
                }
                else if (dil_no == 1)
                {
                    enerji_yaz.text = "Enerji : " + _amountString;
                }
                else if (dil_no == 2)
                {
                    enerji_yaz.text = "能源 : " + _amountString;
                }
               
                break;

            case TimeValue.elmas:
              
            break;
        }
    }
    /// <summary>
    /// sayac 1 asks to replay, 2 to go to the main menu, 3 to quit.
    /// </summary>
    public void secenekler(int sayac)
    {
        // Re-read so the prompt matches the current language setting.
        dil_no = ZPlayerPrefs.GetInt("dil");
        if (sayac==1)
        {
            yeniden_oyna_basildi = true;
            anamenu_basildi = false;
            cikis_basildi = false;
            if (dil_no == 0)
            {
                // Built from current values rather than waiting for an event, for example "Energy
                // : 3/5".
                enerji_yaz.text = "Energy : " + EnergySuiteManager.GetAmount(TimeValue.Life) + "/" + EnergySuiteManager.GetMaxAmount(TimeValue.Life);
            }
            else if (dil_no == 1)
            {
                enerji_yaz.text = "Enerji : " + EnergySuiteManager.GetAmount(TimeValue.Life) + "/" + EnergySuiteManager.GetMaxAmount(TimeValue.Life);
            }
            else if (dil_no == 2)
            {
                enerji_yaz.text = "能源 : " + EnergySuiteManager.GetAmount(TimeValue.Life) + "/" + EnergySuiteManager.GetMaxAmount(TimeValue.Life);
            }
            // Only the replay prompt shows energy and timer, because only replay spends energy in
            // evet_bt.
            kalan_zaman_yaz.gameObject.SetActive(true);
            enerji_yaz.gameObject.SetActive(true);
            if (dil_no == 0)
            {
                evet_hayir_text.text = "YOU MAKE SURE YOU WANT TO PLAY AGAIN?";
            }
            else if (dil_no == 1)
            {
                evet_hayir_text.text = "YENİDEN OYNAMAK İSTEDİĞİNİZE EMİN MİSİNİZ?";
            }
            else if (dil_no == 2)
            {
                evet_hayir_text.text = "你确定你想再玩吗？";
            }
        }
        else if (sayac == 2)
        {
            yeniden_oyna_basildi = false;
            anamenu_basildi = true;
            cikis_basildi = false;
            if(dil_no == 0)
            {
                evet_hayir_text.text = "MAKE YOURSELF AS YOU WANT TO RUN MAIN MENU?";
            }
            else if (dil_no == 1)
            {
                evet_hayir_text.text = "ANAMENÜYE DÖNMEK İSTEDİĞİNİZE EMİN MİSİNİZ?";
            }
            else if (dil_no == 2)
            {
                evet_hayir_text.text = "自己动手，因为你想要运行主菜单？";
            }
            kalan_zaman_yaz.gameObject.SetActive(false);
            enerji_yaz.gameObject.SetActive(false);
        }
        else if (sayac == 3)
        {
            yeniden_oyna_basildi = false;
            anamenu_basildi = false;
            cikis_basildi = true;
            if (dil_no == 0)
            {
                evet_hayir_text.text = "Are you sure you want to get out?";
            }
            else if (dil_no == 1)
            {
                evet_hayir_text.text = "ÇIKMAK İSTEDİĞİNİZE EMİN MİSİNİZ?";
            }
            else if (dil_no == 2)
            {
                evet_hayir_text.text = "你确定要离开吗？";
            }
            kalan_zaman_yaz.gameObject.SetActive(false);
            enerji_yaz.gameObject.SetActive(false);
        }
        // Opens for any sayac. A value outside 1 to 3 keeps the previous flags and text.
        evet_hayir_panel.SetActive(true);

    }
    public void evet_bt()
    {
        // Time is restored just before a load or quit, otherwise the next scene would start frozen.
        if (yeniden_oyna_basildi)
        {
            // With zero energy the panel stays open with a warning, no scene loads and time stays
            // as it is, so the paused game stays paused.
            if(EnergySuiteManager.GetAmount(TimeValue.Life) != 0)
            {
                Time.timeScale = 1;
                // Reloads the current scene by name. One Life is spent only on this path, right
                // after the load is requested.
                sc.LoadLevel(Application.loadedLevelName);
                EnergySuiteManager.Use(TimeValue.Life, 1);
            }
            else
            {
                if(dil_no == 0)
                {
                    evet_hayir_text.text = "INSUFFICIENT ENERGY.!";
                }
                else if (dil_no == 1)
                {
                    evet_hayir_text.text = "YETERSİZ ENERJİ.!";
                }
                else if (dil_no == 2)
                {
                    evet_hayir_text.text = "能量不足。！";
                }
            }
        }
        // These are separate ifs, but secenekler leaves only one flag true, so only one action
        // runs.
        if (anamenu_basildi)
        {
            Time.timeScale = 1;
            // "anamenu" must match a scene name the loader can find.
            sc.LoadLevel("anamenu");
        }
        if (cikis_basildi)
        {
            Time.timeScale = 1;
            Application.Quit();
        }
    }
    /// <summary>
    /// Clearing the flags means a later evet_bt does nothing until secenekler runs again.
    /// </summary>
    public void hayır_bt()
    {
        yeniden_oyna_basildi = false;
        anamenu_basildi = false;
        cikis_basildi = false;
        evet_hayir_panel.SetActive(false);
    }
    void OnTimeLeftChanged(System.TimeSpan timeLeft, TimeBasedValue timeBasedValue)
    {
        // Shows two-digit minutes and seconds, for example 1 min 5 s as "01:05". Hours are not
        // shown, so 1 h 2 min 3 s shows "02:03".
        string _timeLeft = string.Format("{0:00}:{1:00}", timeLeft.Minutes, timeLeft.Seconds);
        float _sliderValue = EnergySuiteManager.ConvertToSliderValue(timeLeft, timeBasedValue);

        switch (timeBasedValue.Type)
        {
            case TimeValue.Life:
                // Only the Life timer is displayed.
                kalan_zaman_yaz.text = _timeLeft;
                break;

            case TimeValue.elmas:
               

                break;
        }
    }
}
