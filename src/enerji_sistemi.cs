/*
 * Shows the time-based Life value from EnergySuiteManager, the same way elmas_sistemi shows elmas.
 * Awake refills Life to its maximum when the stored day differs from today, and Start then saves
 * today. While enabled, the manager's events update the amount text and the countdown slider, and
 * Update hides the countdown when Life is full. Events for elmas are only copied into the deneme
 * field.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using EnergySuite;

public class enerji_sistemi : MonoBehaviour {


	public Text enerji_durumu;
	public Text enerji_kalan_zaman;

	public Slider kalan_zaman_slider;

	int son_giris_gunu;
	int bugun;

	string deneme;


	[HideInInspector]
	void Awake ()
	{
		son_giris_gunu = ZPlayerPrefs.GetInt ("last_day");
		// Day is the day of the month, 1 to 31, so only the day number is compared. A last visit
		// on the 5th of one month and a return on the 5th of a later month count as the same day
		// and give no refill.
		bugun = DateTime.Now.Day;


		if (son_giris_gunu != bugun)
		{
			// Adds the full maximum rather than the gap to it.
			EnergySuiteManager.Add(TimeValue.Life, EnergySuiteManager.GetMaxAmount(TimeValue.Life));
		}
	}

	void Start ()
	{
		// Start runs after Awake, so the comparison above used the old saved day before it is
		// overwritten here.
		ZPlayerPrefs.SetInt ("last_day", bugun);
		enerji_durumu.text = "" + EnergySuiteManager.GetAmount (TimeValue.Life) + "/" + EnergySuiteManager.GetMaxAmount (TimeValue.Life);

	}

	public void enerji_ekle (int eklenecek)
	{
		EnergySuiteManager.Add(TimeValue.Life,  eklenecek);
	}
	

	
	public void enerji_kullan ()
	{
		EnergySuiteManager.Use(TimeValue.Life, 1);
	}
	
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
		// When full, the slider is pinned to 1 and the timer text is hidden.
		if(EnergySuiteManager.GetAmount(TimeValue.Life) == EnergySuiteManager.GetMaxAmount(TimeValue.Life))
		{
			kalan_zaman_slider.value = 1;
			enerji_kalan_zaman.gameObject.SetActive (false);
		}
		else 
		{
			enerji_kalan_zaman.gameObject.SetActive (true);
		}
	}

	void OnAmountChanged (int amount, TimeBasedValue timeBasedValue)
	{
		string currentAmount = amount + "/" + timeBasedValue.MaxAmount;
		switch (timeBasedValue.Type) 
		{
		case TimeValue.Life:
			enerji_durumu.text = currentAmount;
			break;
			
		case TimeValue.elmas:

			// Elmas values are only stored here and never displayed by this class.
			deneme = currentAmount;
			break;
			
		default:
			break;
		}
	}
	
	// In order to display or fill a Slider value you should use ConvertToSliderValue method. 
	// We need normal countdown progress. To do that, just subtract the converted value from 1
	void OnTimeLeftChanged (TimeSpan timeLeft, TimeBasedValue timeBasedValue)
	{
		// Only minutes and seconds are shown, so 1 hour 5 minutes displays as 05:00.
		string time = string.Format("{0:00}:{1:00}", timeLeft.Minutes, timeLeft.Seconds);
		float sliderValue = EnergySuiteManager.ConvertToSliderValue(timeLeft, timeBasedValue);
		switch (timeBasedValue.Type) 
		{
		case TimeValue.Life:
			enerji_kalan_zaman.text = time;
			// Inverted so the bar fills up as the countdown runs out.
			kalan_zaman_slider.value = 1- sliderValue;
			break;
			
		case TimeValue.elmas:
			deneme = time;

			break;
			
		default:
			break;
		}
	}
	

	
}
