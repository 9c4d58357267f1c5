using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsHelper : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Advertisement.Initialize(GameIds.unityId);
    }

    /// <summary>
    /// Shows a Unity ad only when one is ready.
    /// </summary>
    public static void ShowAd()
    {
        if (Advertisement.isReady())
        {
            Advertisement.Show();
        }
    }
}
