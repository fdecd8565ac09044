/*
 * Forwards each request to the shared satin_alma_islemleri.Instance object and passes any amount
 * along unchanged; Start and Update do nothing.
 */
using UnityEngine;

public class satin_al : MonoBehaviour {
    
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// miktar is not checked here, so any range rules belong to elmas_genislet.
    /// </summary>
    public void elmas_genisletme(int miktar)
    {
        satin_alma_islemleri.Instance.elmas_genislet(miktar);
    }

    public void enerji_doldur()
    {
        satin_alma_islemleri.Instance.enerji_doldurr();
    }

    public void elmas_doldur() {
        satin_alma_islemleri.Instance.elmas_doldurr();
    }

    public void reklam_kaldir()
    {
        satin_alma_islemleri.Instance.reklamlari_kaldir();
    }

    /// <summary>
    /// puan goes to puan_ekle unchanged, with no checks here.
    /// </summary>
    public void puan_ekle(int puan)
    {
        satin_alma_islemleri.Instance.puan_ekle(puan);
    }
}
