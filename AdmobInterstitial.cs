/*
 * Shows interstitial ads through an Android Java plugin: Awake creates the plugin and starts
 * loading, and Update polls each frame, displaying a loaded ad while a request is pending.
 */
using UnityEngine;

[System.Serializable]
public class AdmobInterstitial : MonoBehaviour {
    private static AdmobInterstitial s_Controller;
    private static AndroidJavaObject jo;
    private static int iTime;
    
    public static string InterUnit_Id = "ca-app-pub-0000000000000000/0000000000";
    
    public virtual void Awake() {
        AdmobInterstitial.s_Controller = this;
        AdmobInterstitial.jo = new AndroidJavaObject("com.example.googleplayplugin.playads");
        AdmobInterstitial.jo.Call("playintads", new object[] {
            AdmobInterstitial.InterUnit_Id});
    }
    
    // Update is called once per frame
    public virtual void Update() {
        if (AdmobInterstitial.jo.Call<bool>("isInterstitialLoaded") && this.adRequested) {
            // Clearing the flag before displaying keeps later frames from showing the ad again
            // until calling_admob sets it.
            this.adRequested = false;
            AdmobInterstitial.jo.Call("displayInterstitial");
            Debug.Log("Admob is calling");
        }
    }
    
    /// <summary>
    /// Starts true, so the first ad displays as soon as it loads, with no call to calling_admob.
    /// </summary>
    public bool adRequested = true;
    
    public virtual void calling_admob() {
        this.adRequested = true;
        Debug.Log("Admob is calling");
    }
}
