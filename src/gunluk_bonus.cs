/*
 * Offers a once-per-day random reward. The button is shown only when the saved reward day differs
 * from today's day of the month. bonus_ver picks one of seven outcomes: points added to the saved
 * "puan" total, or a call to elmas_sistemi.genislet that enlarges the elmas maximum. It shows a
 * message in the language chosen by the saved "dil" value, hides the button, saves today, and
 * hides the message after five seconds. Update shows the current points every frame. elmas_sistemi
 * must sit on the same GameObject.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gunluk_bonus : MonoBehaviour {

	public Text mevcut_puan_yaz;
	enerji_sistemi es;

	public Text bonus_yaz;

	elmas_sistemi els;

	public Button gunluk_bonus_bt;


	/// <summary>
	/// Both are days of the month, so a matching day number in a different month keeps the button
	/// hidden.
	/// </summary>
	int bugun, odul_alinan_son_gun;

	void Awake ()
	{
		odul_alinan_son_gun = ZPlayerPrefs.GetInt ("odul_alinan_son_gun");
		bugun = System.DateTime.Now.Day;

	}



	// Use this for initialization
	void Start () {
		bonus_yaz.gameObject.SetActive (false);
		es = GetComponent<enerji_sistemi> ();
		// GetComponent searches only this GameObject, and els is needed for outcomes 4 to 6.
		els = GetComponent<elmas_sistemi> ();

		// Showing the button depends only on the day check, because bonus_ver saves today once a
		// reward is given.
		if (bugun != odul_alinan_son_gun)
		{
			gunluk_bonus_bt.gameObject.SetActive (true);
		}
		else 
		{
			gunluk_bonus_bt.gameObject.SetActive (false);
		}
		bonus_yaz.gameObject.SetActive (false);

	}
	

	public void bonus_ver ()
	{

		// A dil outside 0 to 2 leaves the old message text in place, but the reward is still
		// granted.
		int dil = ZPlayerPrefs.GetInt ("dil");

		// The upper bound is exclusive, so rastgele_sayi runs from 1 to 7, each case equally likely.
		int rastgele_sayi = Random.Range (1, 8);

		// The seven separate ifs test one value, so exactly one branch runs.
		if (rastgele_sayi == 1)
		{
			if (dil == 0)
			{
				bonus_yaz.text = "CONGRATULATIONS.! You won 250 points.";
			}
			else if (dil == 1)
			{
				bonus_yaz.text = "TEBRİKLER.! 250 PUAN KAZANDINIZ.";
			}
			else if (dil == 2)
			{
				bonus_yaz.text = "恭喜！ 你赢了250分。";
			}
			// Reads the saved total, adds the prize and writes it back, so 100 points becomes 350.
			ZPlayerPrefs.SetInt ("puan", (ZPlayerPrefs.GetInt ("puan") + 250));
		}

		if (rastgele_sayi == 2)
		{
			if (dil == 0)
			{
				bonus_yaz.text = "CONGRATULATIONS.! You won 500 points.";
			}
			else if (dil == 1)
			{
				bonus_yaz.text = "TEBRİKLER.! 500 PUAN KAZANDINIZ.";
			}
			else if (dil == 2)
			{
				bonus_yaz.text = "恭喜！ 你赢了500分。";
			}
			ZPlayerPrefs.SetInt ("puan", (ZPlayerPrefs.GetInt ("puan") + 500));
		}

		if (rastgele_sayi == 3)
		{
			if (dil == 0)
			{
				bonus_yaz.text = "CONGRATULATIONS.! You won 750 points.";
			}
			else if (dil == 1)
			{
				bonus_yaz.text = "TEBRİKLER.! 750 PUAN KAZANDINIZ.";
			}
			else if (dil == 2)
			{
				bonus_yaz.text = "恭喜！ 你赢了750分。";
			}
			ZPlayerPrefs.SetInt ("puan", (ZPlayerPrefs.GetInt ("puan") + 750));
		}

		if (rastgele_sayi == 4)
		{
			if (dil == 0)
			{
				bonus_yaz.text = "CONGRATULATIONS.! +1 YOU WANT TO EXPAND THE DIAMOND.!";
			}
			else if (dil == 1)
			{
				bonus_yaz.text = "TEBRİKLER.! +1 ELMAS GENİŞLETME KAZANDINIZ.!";
			}
			else if (dil == 2)
			{
				bonus_yaz.text = "恭喜！ +1你想要扩展钻石。！";
			}
		
			// Raises the elmas maximum by one and adds one unit to fill the new slot.
			els.genislet (1);
		}

		if (rastgele_sayi == 5)
		{
			if (dil == 0)
			{
				bonus_yaz.text = "CONGRATULATIONS.! +2 YOU WANT TO EXPAND THE DIAMOND.!";
			}
			else if (dil == 1)
			{
				bonus_yaz.text = "TEBRİKLER.! +2 ELMAS GENİŞLETME KAZANDINIZ.!";
			}
			else if (dil == 2)
			{
				bonus_yaz.text = "恭喜！ +2你想要扩展钻石。！";
			}
		
			els.genislet (2);
		}

		if (rastgele_sayi == 6)
		{
			if (dil == 0)
			{
				bonus_yaz.text = "CONGRATULATIONS.! +3 YOU WANT TO EXPAND THE DIAMOND.!";
			}
			else if (dil == 1)
			{
				bonus_yaz.text = "TEBRİKLER.! +3 ELMAS GENİŞLETME KAZANDINIZ.!";
			}
			else if (dil == 2)
			{
				bonus_yaz.text = "恭喜！ +3你想要扩展钻石。！";
			}
		
			els.genislet (3);
		}

		if (rastgele_sayi == 7)
		{
			if (dil == 0)
			{
				bonus_yaz.text = "CONGRATULATIONS.! You won 1000 points.";
			}
			else if (dil == 1)
			{
				bonus_yaz.text = "TEBRİKLER.! 1000 PUAN KAZANDINIZ.";
			}
			else if (dil == 2)
			{
				bonus_yaz.text = "恭喜！ 你赢了1000分。";
			}
			ZPlayerPrefs.SetInt ("puan", (ZPlayerPrefs.GetInt ("puan") + 1000));
		}
	
		bonus_yaz.gameObject.SetActive (true);
		gunluk_bonus_bt.gameObject.SetActive (false);
		// Saving today makes Start hide the button on any later load on the same day.
		ZPlayerPrefs.SetInt ("odul_alinan_son_gun", bugun);
		// The coroutine runs on this component, so it stops early if the GameObject is
		// deactivated.
		StartCoroutine (yazi_kaybet (5));

	}
	


	// Update is called once per frame
	void Update () {
		// Read every frame, so any change to "puan" shows up at once.
		mevcut_puan_yaz.text = "" + ZPlayerPrefs.GetInt ("puan"); 
	}

	IEnumerator yazi_kaybet (float sure)
	{
		// WaitForSeconds uses scaled time, so changing Time.timeScale changes how long the message
		// stays up.
		yield return new WaitForSeconds (sure);
		bonus_yaz.gameObject.SetActive (false);
	}


}
