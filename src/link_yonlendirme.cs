/*
 * Stores in internet_durumu whether Unity reports any network reachability, refreshed at Start and
 * on each internet_kontrol_et call, and opens a link only when the check passes.
 */
using UnityEngine;

public class link_yonlendirme : MonoBehaviour
{
    public bool internet_durumu;
    void Start()
    {
        internet_kontrol_et();
    }

    void Update()
    {
        
    }
    public void url_ac(string url)
    {
        internet_kontrol_et();
        if (internet_durumu)
        {
            Application.OpenURL(url);
        }
    }
    public void internet_kontrol_et()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            internet_durumu = false;
        }
        else
        {
            internet_durumu = true;
        }
    }
}
