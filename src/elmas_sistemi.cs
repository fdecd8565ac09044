/*
 * Tracks the time-based elmas value held by EnergySuiteManager and shows it in the UI. On start it
 * grants one unit for every full 360 minutes since the stored last-login time, then saves the
 * current time. While enabled it listens to the manager's amount and time-left events to fill the
 * amount text and the countdown text and slider, and Update hides the countdown whenever the value
 * is full. genislet raises the stored maximum and adds the same amount, and satinal_ac_kapa
 * toggles the purchase panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using EnergySuite;

public class elmas_sistemi : MonoBehaviour {


	public Text elmas_durumu;
	public Text elmas_kalan_zaman;
	public Slider kalan_zaman_slider;

	/// <summary>
	/// Number of units earned while away, computed once in Start.
	/// </summary>
	int  eklenecek_elmas;
	public GameObject satin_al_panel;
	/// <summary>
	/// Mirrors the purchase panel's visibility; it starts false, matching the panel being hidden in
	/// Start.
	/// </summary>
	bool acik;
	link_yonlendirme ly;
	string deneme;
	
	void Start ()
	{
		ly = GetComponent<link_yonlendirme>();
		// Runs the catch-up grant only when a timestamp was saved on an earlier run.
		if (ZPlayerPrefs.GetString ("son_giris_tarihi") != string.Empty)
		{
			// The string is parsed with the same culture formatting that DateTime.ToString used
			// when it was saved.
			DateTime tarih = Convert.ToDateTime (ZPlayerPrefs.GetString ("son_giris_tarihi"));
			double gecen_sure = (DateTime.Now - tarih).TotalMinutes;
			// The cast truncates toward zero, so 800 minutes gives 800 / 360 = 2.22, which becomes
			// 2 units.
			eklenecek_elmas = (int)(gecen_sure / 360);
			
			if (eklenecek_elmas != 0)
			{
				elmas_ekle (eklenecek_elmas);
			}
		}
		// Saving now, after the grant, restarts the count from zero: with 500 minutes away, 1 unit
		// is granted and the other 140 minutes are not carried over.
		ZPlayerPrefs.SetString ("son_giris_tarihi", DateTime.Now.ToString ());
		satin_al_panel.SetActive (false);
		// Sets the text right away instead of waiting for the next amount event.
		elmas_durumu.text = "" + EnergySuiteManager.GetAmount (TimeValue.elmas) + "/" + EnergySuiteManager.GetMaxAmount (TimeValue.elmas);

	}

	public void elmas_ekle (int eklenecek)
	{
		EnergySuiteManager.Add(TimeValue.elmas,  eklenecek);
	}

	public void elmas_doldur ()
	{
		// Adds exactly the gap to the maximum, so 3 of 10 adds 7.
		EnergySuiteManager.Add(TimeValue.elmas, EnergySuiteManager.GetMaxAmount(TimeValue.elmas) - EnergySuiteManager.GetAmount(TimeValue.elmas));
	}

	public void elmas_kullan (int miktar)
	{
		EnergySuiteManager.Use(TimeValue.elmas, miktar);
	}
	
	/// <summary>
	/// Each subscription is undone in OnDisable, so the handlers never touch this object's UI while
	/// it is disabled.
	/// </summary>
	void OnEnable() {
		EnergySuiteManager.OnAmountChanged += OnAmountChanged;
		EnergySuiteManager.OnTimeLeftChanged += OnTimeLeftChanged;
	}
	
	void OnDisable() {
		EnergySuiteManager.OnAmountChanged -= OnAmountChanged;
		EnergySuiteManager.OnTimeLeftChanged -= OnTimeLeftChanged;
	}

	void Update ()
	{ 
		// When full there is no countdown, so the slider is pinned to 1 and the timer text is
		// hidden.
		if(EnergySuiteManager.GetAmount(TimeValue.elmas) == EnergySuiteManager.GetMaxAmount(TimeValue.elmas))
		{
			kalan_zaman_slider.value = 1;
			elmas_kalan_zaman.gameObject.SetActive (false);
		}
		else 
		{
			elmas_kalan_zaman.gameObject.SetActive (true);
		}
	}

	void OnAmountChanged (int amount, TimeBasedValue timeBasedValue)
	{
		string currentAmount = amount + "/" + timeBasedValue.MaxAmount;
		switch (timeBasedValue.Type) 
		{
		case TimeValue.Life:
			break;
			
		case TimeValue.elmas:
			elmas_durumu.text = currentAmount;
			break;

			
		default:
			break;
		}
	}
	
	// In order to display or fill a Slider value you should use ConvertToSliderValue method. 
	// We need normal countdown progress. To do that, just subtract the converted value from 1
	void OnTimeLeftChanged (TimeSpan timeLeft, TimeBasedValue timeBasedValue)
	{
		// TimeSpan.Hours is 0 to 23, so any whole days are not shown: 1 day 2 hours displays as
		// 02:00:00.
		string time = string.Format("{0:00}:{1:00}:{2:00}", timeLeft.Hours, timeLeft.Minutes, timeLeft.Seconds);
		float sliderValue = EnergySuiteManager.ConvertToSliderValue(timeLeft, timeBasedValue);
		switch (timeBasedValue.Type) 
		{
		case TimeValue.Life:

			break;
			
		case TimeValue.elmas:
			elmas_kalan_zaman.text = time;
			kalan_zaman_slider.value = 1 - sliderValue;
			break;
			
		default:
			break;
		}
	}

	public void genislet (int sayi)
	{
		// The raised maximum is saved first and then copied into the config. Adding sayi
		// afterwards fills the new slots, so with a max of 5, sayi 2 saves 7 and adds 2.
		ZPlayerPrefs.SetInt ("max_elmas", (EnergySuiteManager.GetMaxAmount(TimeValue.elmas) + sayi));
		EnergySuiteConfig.StoredInfo[TimeValue.elmas].MaxAmount = ZPlayerPrefs.GetInt ("max_elmas");
		elmas_ekle (sayi);
	}

	public void satinal_ac_kapa ()
	{
		acik = !acik;
		if (acik == true)
		{
			satin_al_panel.SetActive (true);
		}
		else 
		{
			satin_al_panel.SetActive (false);
		}
	}


	
	
}
