/*
 * Runs a rewarded-ad revive. showAd spawns the ad prefab and hooks its events. A finished ad
 * restores the menu, the game and the VR rig and refills health. A failure, a skip or the back
 * button reloads the ad scene instead. revivePanelScript reads adStarted to decide whether its
 * timeout may leave.
 */
using UnityEngine;
using UnityEngine.UI.CoverFlow;
using UnityEngine.Advertisements;

public class RewardDemoScript : MonoBehaviour {

    public bool adStarted;
    public GameObject gameParent;
    private bool adActive;
    public GameObject rewardAdPrefab;
    public GameObject menu;
    private GameObject cloneAd;
    public GameObject rewardedAdObj;
    private bool adLoaded;
    private GameObject VRSetup;
    void Start()
    {
        adStarted = false;
        adActive = false;
        Time.timeScale = 1f;
        // Finds the spawned rig by its instance name and hides it while the ad flow runs;
        // OnAdFinished shows it again.
        VRSetup = GameObject.Find("VRSetup(Clone)");
        if(VRSetup != null)
        {
            VRSetup.SetActive(false);
        }
    }
    void OnAdFinished()
    {
        adActive = false;
        rewardedAdObj.SetActive(false);
        menu.SetActive(true);
        gameParent.SetActive(true);
        if (VRSetup != null)
        {
            VRSetup.SetActive(true);
        }
        // Revive reward: the shared itemscollision.MAX_HEALTH goes back to full health.
        itemscollision.MAX_HEALTH = itemscollision.INITIAL_HEALTH;
        prefernces.instance.envOn();
    }

    void OnAdFailedToLoad()
    {
        adStarted = false;
        Application.LoadLevel("AdScene");
    }

    void OnSkip(long skipTime)
    {
        Application.LoadLevel("AdScene");
    }

    void Update()
    {
        // onAdLoaded only sets the flag, and cube mode starts here on the next frame, once for
        // each load.
        if (adLoaded)
        {
            cloneAd.GetComponentInChildren<CubeManager>().StartCubeMode();
            adLoaded = false;
        }
    }
   

    public void backBtn()
    {
        Application.LoadLevel("AdScene");
    }
    public void showAd()
    {
        // adActive blocks a second clone; only OnAdFinished clears it, because the other outcomes
        // reload the scene.
        if (!adActive)
        {
            adStarted = true;
            // Stops the revive panel's 22-second timeout so it cannot send the player back while
            // the ad runs.
            revivePanelScript.revivePanelInstance.canclInvokeFtn();
            adActive = true;

            // Set on the prefab before Instantiate so that the clone carries isReward.
            rewardAdPrefab.GetComponent<CubeSettings>().isReward = true;
            cloneAd = (GameObject)Instantiate(rewardAdPrefab, new Vector3(0, 0.6f, 1.627f), Quaternion.identity);
            cloneAd.GetComponent<CubeSettings>().objectsToHide.Add(menu);

            cloneAd.GetComponentInChildren<AdvrEventSystem>().OnAdFailed += OnAdFailedToLoad;
            cloneAd.GetComponentInChildren<AdvrEventSystem>().OnRewardFinished += OnAdFinished;
            cloneAd.GetComponentInChildren<AdvrEventSystem>().OnSkipClicked += OnSkip;
            cloneAd.GetComponentInChildren<AdvrEventSystem>().OnAdLoaded += onAdLoaded;
        }
    }

    void onAdLoaded()
    {
        adLoaded = true;
    }
}
