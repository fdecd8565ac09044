/*
 * Every frame, shows can in a Text found by name with a language-based label. Once can drops to
 * zero or below, it calls oyunu_bitir(false) on this object's oyun_bitti_tetik.
 */
using UnityEngine;
using UnityEngine.UI;

public class puan_sistemi : MonoBehaviour
{
	public int can;
	Text can_yaz;
	oyun_bitti_tetik obt;
    int dil_no;
    /// <summary>
    /// Latches to 1 so oyunu_bitir runs only once.
    /// </summary>
    int sayac;
    void Start()
	{
        can_yaz = GameObject.Find("can_yaz").GetComponent<Text>();
        obt = GetComponent<oyun_bitti_tetik>();
        dil_no = ZPlayerPrefs.GetInt("dil");
	}
	void Update()
	{
        
            if(dil_no == 0)
            {
                can_yaz.text = "Touch : " + can;
            }
            else if (dil_no == 1)
            {
                can_yaz.text = "Dokunma : " + can;
            }
            else if (dil_no == 2)
            {
                can_yaz.text = "动人 : " + can;
            }
        
        if(can<=0 && sayac==0)
		{
            sayac = 1;
            obt.oyunu_bitir(false);
		}
	}
}
