using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Quick fill button: a rewarded ad that, once watched to the end, fills the water tank at once.
/// </summary>
public class hizli_doldur : MonoBehaviour
{
    public void ShowAd()
    {
        Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = reklam_sonucu });
    }

    void reklam_sonucu(ShowResult sonuc)
    {
        if (sonuc == ShowResult.Finished)
        {
            GameObject.Find("RCCCanvas(Clone)").GetComponent<su_deposu>().hizli_doldur();
        }
    }
}
