/*
 * Each time the panel is enabled, it waits 22 seconds and then calls backBtn unless a rewarded ad
 * has started. showAd cancels this wait through the static instance, which is set in Start.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class revivePanelScript : MonoBehaviour {

    public RewardDemoScript rewardedScript;

    public static revivePanelScript revivePanelInstance;

    void Start () {
        revivePanelInstance = this;
    }
    
    void OnEnable()
    {
        Invoke("gameOver",22f);
    }

    void gameOver()
    {
        if (!rewardedScript.adStarted)
        {
            rewardedScript.backBtn();
        }      
		
    }

    public void canclInvokeFtn()
    {
        CancelInvoke("gameOver");
    }

}
