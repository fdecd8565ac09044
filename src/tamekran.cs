using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Full-screen ads, shown only while ads were not removed (ZPlayerPrefs "reklam" 0).
/// </summary>
public class tamekran : MonoBehaviour
{
    public static tamekran Instance;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// 0 shows the interstitial placement, any other value the rewarded one.
    /// </summary>
    public void reklam_goster(int tur)
    {
        if (ZPlayerPrefs.GetInt("reklam") == 0)
        {
            Advertisement.Show(tur == 0 ? "video" : "rewardedVideo", new ShowOptions());
        }
    }
}
