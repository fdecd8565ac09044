/*
 * Animates a bystander that either walks a list of waypoints or stands turned toward the vehicle
 * from arac_sec and, every rast_ilk seconds, picks a random shout, stone throw or idle.
 * hepsi_pasif clears all action flags before one is set, and animasyon_calistir plays the first
 * true flag in a fixed priority. Entering a trigger tagged "arac" costs puan_sistemi one life,
 * plays a fall and, four seconds later, a stand-up. Reaching the last waypoint stops the run and
 * usually destroys the character after one second.
 */
using UnityEngine;
using System.Collections;

public class karakter_animasyon : MonoBehaviour {
	public GameObject tas;
	private Animator karakter;
	public bool idle;
	public bool tas_at,bagirma;
	public bool dusme_on,dusme;
	public bool yerden_kalkma;
	[HideInInspector]
	public bool su_degdi;
	/// <summary>
	/// 0 while a hit can be punished, 1 during the four-second recovery, so staying inside the
	/// trigger costs only one life.
	/// </summary>
	private int ceza_sayac;
	private puan_sistemi ps;
	private bool arac_dokundu;
	private arac_sec asec;
	/// <summary>
	/// Seconds into the current stone-throw cycle; reset by hepsi_pasif and at the end of each
	/// cycle.
	/// </summary>
	float tas_sayac;
	public float rastgele_icin_sayac;
	/// <summary>
	/// Starting value of the random-action countdown, used to restart it after each pick or hit.
	/// </summary>
	private float rast_ilk;
	private int random_sayi;
	void Start()
	{
		karakter=GetComponent<Animator>();
		ps=GameObject.Find("Kod Obje").GetComponent<puan_sistemi>();
		asec=GameObject.Find("Kod Obje").GetComponent<arac_sec>();
		target=asec.arac;
		GetComponent<Animator>().enabled=true;
		if(tas!=null)
		{
			tas.SetActive(false);
		}
		animasyon_calistir();
		rast_ilk=rastgele_icin_sayac;

		if(GameObject.Find("Kod Obje").GetComponent<puskurtme_gorevleri>()!=null)
		{
			pg=GameObject.Find("Kod Obje").GetComponent<puskurtme_gorevleri>();
		}
	}
	/// <summary>
	/// Priority runs tas_at, bagirma, dusme_on, dusme, kosma, yerden_kalkma, otherwise idle; only
	/// the first true flag plays.
	/// </summary>
	public void animasyon_calistir()
	{
		if(tas_at==true)
		{
			tas.SetActive(true);
			karakter.Play("tas_atma");
		}
		else if(bagirma==true)
		{
			karakter.Play("bagirma");
		}
		else if(dusme_on==true)
		{
			karakter.Play("on_dusme");
		}
		else if(dusme==true)
		{
			karakter.Play("dusme");
		}
		else if(kosma==true)
		{
			karakter.Play("kosma");
		}
		else if(yerden_kalkma==true)
		{
			karakter.Play("yerden_kalkma");
		}
		else
		{
			karakter.Play("idle");
		}

	}
	public void hepsi_pasif()
	{
		tas_at=false;
		bagirma=false;
		dusme_on=false;
		dusme=false;
		kosma=false;
		yerden_kalkma=false;
		idle=false;
		// A throw cut short hides its stone, and the next throw starts its cycle anew.
		if(tas!=null)
		{
			tas.SetActive(false);
		}
		tas_sayac=0;
	}
	public int can=3;
	public bool kosma;
	[System.Serializable]
	public class kosma_eylemi
	{
		/// <summary>
		/// yol lists the waypoints, sayac is the current index, uzaklik the arrival distance, hiz
		/// the speed per second, and rand picks the next index at random.
		/// </summary>
		public GameObject[] yol;
		public int sayac;
		public float uzaklik;
		public float hiz;
		public bool rand;
	}
	public kosma_eylemi kosma_icin;

	void Update () {
		// The run lasts only while sayac is not the last index; with four waypoints, reaching
		// index 3 ends it, and in random mode Random.Range may land there at any arrival.
		if(kosma_icin.sayac+1!=kosma_icin.yol.Length)
		{
			if(kosma)
			{
				float dist = Vector3.Distance(gameObject.transform.position,kosma_icin.yol[kosma_icin.sayac].transform.position);
				if(dist > kosma_icin.uzaklik)
				{
					move();
				}
				else
				{
					if(kosma_icin.rand==false)
					{
						if(kosma_icin.sayac+1==kosma_icin.yol.Length)
						{
							kosma_icin.sayac=0;
						}
						else{
							kosma_icin.sayac=kosma_icin.sayac+1;
						}
					}
					else
					{
						kosma_icin.sayac=Random.Range(0,kosma_icin.yol.Length);
					}

				}
			}
		}
		else
		{
			kosma=false;
			hepsi_pasif();
			// The character is kept only when puskurtme_gorevleri exists and its karakteri_kaybet
			// is false; otherwise it is destroyed one second later.
			if(pg!=null)
			{
				if(pg.karakteri_kaybet==true)
				{
					Destroy(karakter.gameObject,1);
				}
				else
				{

				}
			}
			else
			{
				Destroy(karakter.gameObject,1);
			}
		}
		if(kosma==false)
		{
			// Turns only around the vertical axis, so the character faces the target without
			// tilting.
			Vector3 targetDir = target.position - transform.position;
			Quaternion rotation = Quaternion.LookRotation(targetDir);
			transform.eulerAngles=new Vector3(0,rotation.eulerAngles.y,0);
		}
		if(arac_dokundu==true && ceza_sayac==0)
		{
			ceza_sayac=1;
			if(ps.can>0)
			{
				ps.can=ps.can-1;
			}

			hepsi_pasif();
			karakter.Play("dusme");
			// The random-action countdown restarts from its full value after a hit.
			rastgele_icin_sayac=rast_ilk;
			StartCoroutine(ayaga_kalk(4));
		}

		if(tas_at==true)
		{
			// One cycle lasts 4.55 s: the stone is hidden until 1.2 s, shown until 2.6 s, then
			// hidden again; at 2.0 s it is visible.
			if(tas_sayac<=4.55f)
			{
				tas_sayac=tas_sayac+Time.deltaTime;
				if(tas_sayac<=1.2f)
				{
					tas.SetActive(false);
				}
				else if(tas_sayac<=2.6f)
				{
					tas.SetActive(true);
				}
				else
				{
					tas.SetActive(false);
				}

			}
			else
			{
				tas_sayac=0;
			}
		}
		if(kosma==false)
		{
			if(su_degdi==false)
			{	
				// The int cast truncates toward zero, so the pick fires only once the value
				// reaches -1; with rast_ilk 5 that is about 6 seconds between picks.
				if((int)rastgele_icin_sayac>=0)
				{
					rastgele_icin_sayac=rastgele_icin_sayac-Time.deltaTime;
				}
				else
				{
					hepsi_pasif();
					// The upper bound is exclusive, giving 1, 2 or 3: shout, stone throw (idle
					// when there is no stone), or idle.
					random_sayi=Random.Range(1,4);
					if(random_sayi==1)
					{
						bagirma=true;
					}
					else if(random_sayi==2)
					{
						if(tas!=null)
						{
							tas_at=true;
						}
						else
						{
							idle=true;
						}
					}
					else
					{
						idle=true;
					}

					animasyon_calistir();
					rastgele_icin_sayac=rast_ilk;
				}
			}
		}
	}
	/// <summary>
	/// Re-enables punishment and plays the stand-up clip; the action flags stay cleared until the
	/// next random pick.
	/// </summary>
	IEnumerator ayaga_kalk(float sure){
		yield return new WaitForSeconds(sure);
		ceza_sayac=0;
		karakter.Play("yerden_kalkma");
	}

	/// <summary>
	/// arac_dokundu stays true for as long as a vehicle-tagged collider is inside the trigger.
	/// </summary>
	void OnTriggerEnter(Collider nesne)
	{
		if(nesne.CompareTag("arac"))
		{
			arac_dokundu=true;
		}
	}
	void OnTriggerExit(Collider nesne)
	{
		if(nesne.CompareTag("arac"))
		{
			arac_dokundu=false;
		}
	}

	public void move()
	{
	    // Look at the waypoint we assigned in the inspector
		gameObject.transform.LookAt(kosma_icin.yol[kosma_icin.sayac].transform.position);
	    // Move object to where its facing.
	    // Multiply by Time.DeltaTime to make movement smooth.
	    gameObject.transform.position += gameObject.transform.forward * kosma_icin.hiz * Time.deltaTime;
	}
	private Transform target;
	private puskurtme_gorevleri pg;

}
