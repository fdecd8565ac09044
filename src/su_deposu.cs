/*
 * Models a water tank measured by depo_orani against its full value depo_ilk. While the spray flag
 * is on and the tank is not being touched, su_puskurt drains one unit per second and shows the
 * hose. While depo.arac_dokundu is set, spraying stops and dolum_islemi refills at two units per
 * second up to depo_ilk. Each change updates the bar scale, the percent text and a litre figure of
 * depo_orani × 50. doldurma_iptal suspends refilling for four seconds, and hizli_doldur refills at
 * once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class su_deposu : MonoBehaviour
{
    [HideInInspector]
    public GameObject su_objesi;
    public Image su_bar;
    [HideInInspector]
    public float depo_orani = 140;
    [HideInInspector]
    public bool butona_basildi;
    bool su_acik;
    float yuzdelik;
    [HideInInspector]
    public float depo_ilk;
    public Text yuzdelik_yaz,ton_yaz;
    depo_dokunma_kontrol depo;
    bool doldurma_iptal_basildi;
    public GameObject dolum_panel;
    [HideInInspector]
    public bool dolum_basladi;
    public Image su_puskurt_image;
    /// <summary>
    /// "Su Deposu" must exist, because Update reads depo.arac_dokundu without a null check. The
    /// hose object is optional.
    /// </summary>
    private void Awake()
	{
        if(GameObject.Find("fire hose") != null)
        {
            su_objesi = GameObject.Find("fire hose");
        }

        if(GameObject.Find("Su Deposu") != null)
        {
            depo = GameObject.Find("Su Deposu").GetComponent<depo_dokunma_kontrol>();
        }
        su_puskurt_image.overrideSprite = nozzle_kapali;
    }
    void Start()
    {
        depo_ilk = depo_orani;
        dolum_panel.SetActive(false);
        if(su_objesi != null)
        {
            su_objesi.SetActive(false);
        }
        su_bar.transform.localScale = new Vector3(depo_orani / depo_ilk, 1, 1);
        yuzdelik = (depo_orani / depo_ilk) * 100;
        yuzdelik_yaz.text = "%100 " ;
        ton_yaz.text = (depo_orani * 50).ToString() + " LT";

    }
    public Sprite nozzle_acik, nozzle_kapali;
    /// <summary>
    /// The first press only sets the flag and the open sprite; the hose appears on the next Update
    /// through su_puskurt. The second press swaps the sprite back only when the hose object exists.
    /// </summary>
    public void su_butonu()
    {
        if (!butona_basildi)
        {
            butona_basildi = true;
            su_puskurt_image.overrideSprite = nozzle_acik;
        }
        else
        {
            butona_basildi = false;
            if (su_objesi != null)
            {
                su_objesi.SetActive(false);
                su_puskurt_image.overrideSprite = nozzle_kapali;
            }
        }
    }
    void Update()
    {

        // Spraying runs only while the tank is not being touched.
        if (butona_basildi && !depo.arac_dokundu)
        {
            su_puskurt();
        }
        if (depo.arac_dokundu)
        {
            // While a cancel is pending, the refill is skipped and its panel stays hidden.
            if (!doldurma_iptal_basildi)
            {
                butona_basildi = false;
                if (su_objesi != null)
                {
                    su_objesi.SetActive(false);
                    su_puskurt_image.overrideSprite = nozzle_kapali;
                }
                dolum_islemi();
            }
            else
            {
                dolum_panel.SetActive(false);
            }
        }
        else
        {
            dolum_panel.SetActive(false);
        }
    }
    IEnumerator doldurma_iptal_say(float sure)
    {
        // WaitForSeconds uses scaled time, so the countdown stalls while timeScale is 0. Each
        // doldurma_iptal call starts its own countdown, and the first one to finish clears the
        // flag.
        yield return new WaitForSeconds(sure);
        doldurma_iptal_basildi = false;
    }
    public void hizli_doldur()
    {
        depo_orani = depo_ilk;

        su_bar.transform.localScale = new Vector3(depo_orani / depo_ilk, 1, 1);
        yuzdelik = (depo_orani / depo_ilk) * 100;
        yuzdelik_yaz.text = "% " + yuzdelik.ToString("F2");
        ton_yaz.text = (depo_orani*50).ToString("00") + " LT";
    }
    public void doldurma_iptal()
    {
        doldurma_iptal_basildi = true;
        StartCoroutine(doldurma_iptal_say(4));
    }

    void dolum_islemi()
    {

        if (depo_orani < depo_ilk)
        {
            dolum_basladi = true;
            dolum_panel.SetActive(true);
            // The last step can pass depo_ilk slightly, for example 139.99 + 0.03 = 140.02, shown
            // as "% 100.01". The next frame then takes the else branch.
            depo_orani = depo_orani + Time.deltaTime*2;

            su_bar.transform.localScale = new Vector3(depo_orani / depo_ilk, 1, 1);
            yuzdelik = (depo_orani / depo_ilk) * 100;
            yuzdelik_yaz.text = "% " + yuzdelik.ToString("F2");
            ton_yaz.text = (depo_orani * 50).ToString("00")+ " LT";
        }
        else
        {
            dolum_panel.SetActive(false);
        }
    }
    void su_puskurt()
    {

        // The cast truncates, so spraying stops once under 1. For example, 0.7 shows as 0 while
        // 0.7 remains, and a later refill starts from 0.7.
        if ((int)depo_orani <=0)
        {
            butona_basildi = false;
            if (su_objesi != null)
            {
                su_objesi.SetActive(false);
                su_puskurt_image.overrideSprite = nozzle_kapali;
            }
            su_bar.transform.localScale = new Vector3(0, 1, 1);
            yuzdelik_yaz.text = "% 0.00" ;
            ton_yaz.text = "0 LT";
            Debug.Log("Su bitti.!");
        }
        else
        {
            depo_orani = depo_orani - Time.deltaTime;
            if (su_objesi != null)
            {
                su_objesi.SetActive(true);
                su_puskurt_image.overrideSprite = nozzle_acik;
            }
            su_bar.transform.localScale = new Vector3(depo_orani / depo_ilk, 1, 1);
            yuzdelik = (depo_orani / depo_ilk) * 100;
            yuzdelik_yaz.text = "% " + yuzdelik.ToString("F2");
            // "00" rounds to a whole number with at least two digits.
            ton_yaz.text = (depo_orani * 50).ToString("00") + " LT";
        }
    }
}
