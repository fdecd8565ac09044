/*
 * Counts down the task time, shows the remaining seconds and ends the task as a failure when time
 * runs out. oyunu_bitir copies the reward values, or zeros on failure, into oyun_bitti, requests
 * an ad through tamekran and calls calistir. Once oyun_bitti.calisti has been seen true, the
 * countdown stops for good.
 */
using UnityEngine;
using UnityEngine.UI;


public class oyun_bitti_tetik : MonoBehaviour {

    private oyun_bitti ob;
    public int kazanilan_puan;
    public int elmas_yuzdesi;
    public float gorev_suresi;
    private Text sure_yaz;
    private int dil_no;

  void Start ()
  {
    ob= GameObject.Find("RCCCanvas(Clone)").GetComponent<oyun_bitti>();
    sure_yaz=GameObject.Find("sure_yaz").GetComponent<Text>();
    dil_no=ZPlayerPrefs.GetInt("dil");
  }
    /// <summary>
    /// sayac keeps the timeout failure from firing twice; sayac1 freezes the countdown after
    /// calisti is first seen true, even after calisti is cleared again.
    /// </summary>
    private int sayac;
    private int sayac1;
  void Update () 
  {
        if(!ob.calisti && sayac1==0)
        {
            // The int cast truncates, so time runs out once the value drops below 1: at 0.7 the
            // check fails and the task ends.
            if((int)gorev_suresi>0)
            {
                gorev_suresi=gorev_suresi-Time.deltaTime;
            }
            else if(sayac==0)
            {
                sayac=1;
                oyunu_bitir(false); 
            }
        }
        else if(sayac1==0)
        {
            sayac1=1;
        }

     // Below 100 seconds two digits show, otherwise three: 9.8 shows as "09" and 125.4 as "125".
     if(gorev_suresi<100)
     {
        if(dil_no==0)
        {
            sure_yaz.text="Time : "+  ((int)gorev_suresi).ToString("00"); 
        }
        else if(dil_no==1)
        {
            sure_yaz.text="Süre : "+  ((int)gorev_suresi).ToString("00");
        }
        else if(dil_no==2)
        {
            sure_yaz.text="时间 : "+  ((int)gorev_suresi).ToString("00");
        }



     }
     else
     {
        if(dil_no==0)
        {
            sure_yaz.text="Time : "+  ((int)gorev_suresi).ToString("000"); 
        }
        else if(dil_no==1)
        {
            sure_yaz.text="Süre : "+  ((int)gorev_suresi).ToString("000");
        }
        else if(dil_no==2)
        {
            sure_yaz.text="时间 : "+  ((int)gorev_suresi).ToString("000");
        }


     }


    }


    public void oyunu_bitir(bool gorev_basarili)
    {
        // Success passes on the inspector rewards; failure sends zeros so the panel shows no
        // reward.
        if(gorev_basarili)
        {
            ob.kazanilan_puan=kazanilan_puan;
            ob.elmas_yuzdesi=elmas_yuzdesi;
        }
        else
        {
            ob.kazanilan_puan=0;
            ob.elmas_yuzdesi=0;
        }
        ob.gorev_basarili=gorev_basarili;
        tamekran.Instance.reklam_goster(0);
        ob.calistir();
        Debug.Log("calisti");
    }


}
