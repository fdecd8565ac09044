// Stand-ins for outside services that can't be had here: the ad service (every ad plays to the end),
// the app store's billing (every purchase answers unpaid) and the post-processing effect.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        // Logs the placement and answers Finished.
        public static void Show(string placementId, ShowOptions showOptions)
        {
            Debug.Log("Advertisement " + placementId);
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}

namespace UnityEngine.Purchasing
{
    public static class Store
    {
        // Only a test's own call may make the store pay.
        internal static bool paysForTest;

        // Asks the store for productId and answers whether it was paid for.
        public static void Buy(string productId, Action<bool> paid)
        {
            Debug.Log("Store " + productId + (paysForTest ? " paid" : " unpaid"));
            paid(paysForTest);
        }
    }
}

namespace UnityEngine.PostProcessing
{
    public class PostProcessingBehaviour : MonoBehaviour { }
}
