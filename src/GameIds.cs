using UnityEngine;

public class GameIds : MonoBehaviour
{
    /// <summary>
    /// Static, so any script can read these IDs without a reference to this component.
    /// </summary>
    public static string admobBannerId= "ADMOB_BANNER_ID";
    public static string admobInterstitialId = "ADMOB_INTERSTITIAL_ID";
    public static string unityId = "UNITY_GAME_ID";
    public static string rateusUrl = "";

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
