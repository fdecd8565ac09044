using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Rewarded video shown after a failed mission.
/// </summary>
public class video_reklam : MonoBehaviour
{
    public void ShowRewardedAd()
    {
        Advertisement.Show("rewardedVideo", new ShowOptions());
    }
}
