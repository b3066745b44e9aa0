using UnityEngine;
public class VirtualSkyAdLoader : MonoBehaviour {
	public GameObject cam;
	// Use this for initialization
	void Start () 
	{
		
		// Invoked by name two seconds in; renaming LoadAd silently breaks this.
		Invoke("LoadAd",2F);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void LoadAd()
	{
		cam.GetComponent<CallAdManager>().call_Vast2D();
	}

	public void ShowAd()
	{
		cam.GetComponent<CallAdManager>().call_ShowCachedAd();
	}
}
