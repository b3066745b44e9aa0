/*
 * Reads the "GameMode" and "DualMode" PlayerPrefs strings to pick which of two control rigs is
 * active, which of its turn, MouseLock and VRCamera components run, and whether the item trigger
 * is shown. When DualMode is "True" and AdsFree is "False", Update counts down an 80-second timer.
 * When it expires, the environment is hidden, audio is muted, both rigs are disabled and "AdScene"
 * is loaded additively. envOn reverses this: it re-shows the environment, reapplies the rig setup
 * through ResetPref, restores time scale and volume, and rearms the timer.
 */
using UnityEngine;

public class prefernces : MonoBehaviour {
	
	public GameObject itemtrigger ;
	public GameObject envSet ;
	/// <summary>
	/// Assigned in Start, so it refers to the most recently started instance.
	/// </summary>
	public static prefernces instance ;
	public CallAdManager myObj ;
	/// <summary>
	/// Set true only when the ad countdown expires; static, so it is readable without a reference
	/// to this component.
	/// </summary>
	public static bool autoCall ;
	/// <summary>
	/// Lets the expired countdown trigger the ad load only once until envOn sets it back to true.
	/// </summary>
	public static bool once ;
	public GameObject singleControl ;
	public GameObject dualControl ;
	float timer ;
	void Start () {
		autoCall=false;
		once = true ;
		timer = 80f ;
		instance = this ;
		// Only the exact strings "True" and "False" are matched; any other value, such as an unset
		// key, matches no branch and leaves the rigs as the scene had them.
		if (PlayerPrefs.GetString ("GameMode") == "True") {


			itemtrigger.SetActive (true);
			// In this branch, any DualMode value other than "True" selects the single rig.
			if (PlayerPrefs.GetString ("DualMode") == "True") {
				print ("dual with tilt");
				dualControl.SetActive (true);
				dualControl.transform.GetChild(0).GetComponent<VRCamera> ().enabled = false;

				singleControl.SetActive (false);
				dualControl.transform.localPosition = new Vector3 (-0.01f, 1.59f, 0.61f);

				dualControl.GetComponent<turn> ().enabled = true;
				dualControl.GetComponent<MouseLock> ().enabled = false;
				
			}
			else {

				
				
					dualControl.SetActive (false);
					singleControl.SetActive (true);
					
					singleControl.GetComponent<turn> ().enabled = true;
					
				print ("single with tilt");
			}
			
			
		}
		else if (PlayerPrefs.GetString ("GameMode") == "False") {
			if (PlayerPrefs.GetString ("DualMode") == "True") {
				print ("dual with gyro");
				itemtrigger.SetActive (false);
				dualControl.SetActive (true);
				dualControl.GetComponent<turn> ().enabled = false;
				dualControl.GetComponent<MouseLock> ().enabled = false;
				dualControl.transform.localPosition = new Vector3 (-0.008985519f, 0.4709997f, 1.06f);
				
				singleControl.SetActive (false);
			}
			
			
			
			
			else if (PlayerPrefs.GetString ("DualMode") == "False") {
				
				print ("single with touch");
				dualControl.SetActive (false);
				singleControl.SetActive (true);
				singleControl.GetComponent<turn> ().enabled = false;
				singleControl.GetComponent<MouseLock> ().enabled = true;
				itemtrigger.SetActive (false);
			}

		}
		
}
	
	/// <summary>
	/// Hiding both rigs before the additive load stops them from running underneath the ad scene,
	/// whose objects join the current scene.
	/// </summary>
	public void Pause_Func ()
	{
		AudioListener.volume = 0 ;

		singleControl.SetActive (false);
		dualControl.SetActive (false);
		
		Application.LoadLevelAdditive ("AdScene");
	}


	//This function resets the environment and the HUD surface 
	public void envOn ()
	{
		
		envSet.SetActive (true);
		// Pause_Func disabled both rigs, so this re-enables the one matching the saved modes.
		ResetPref ();
		Time.timeScale = 1;
		AudioListener.volume = 1 ;
		once = true ;
		// Both once and timer must be reset, or the countdown never fires again.
		timer=80;
		autoCall = false ;
		if (PlayerPrefs.GetString ("DualMode") == "True") {
			myObj.call_Vast3D ();

		}
		
		
	}
	
	
	
	/// <summary>
	/// Same branching as Start, reused by envOn after an ad.
	/// </summary>
	void ResetPref ()
	{
		
		
		
		
		
		if (PlayerPrefs.GetString ("GameMode") == "True") {


			itemtrigger.SetActive (true);
			if (PlayerPrefs.GetString ("DualMode") == "True") {
				print ("dual with tilt");
				dualControl.SetActive (true);
				dualControl.transform.GetChild(0).GetComponent<VRCamera> ().enabled = false;
				
				singleControl.SetActive (false);
				dualControl.transform.localPosition = new Vector3 (-0.01f, 1.59f, 0.61f);
				
				dualControl.GetComponent<turn> ().enabled = true;
				dualControl.GetComponent<MouseLock> ().enabled = false;
				
			}
			else {
				
				dualControl.SetActive (false);
				singleControl.SetActive (true);
				
				singleControl.GetComponent<turn> ().enabled = true;
				
				print ("single with tilt");
			}
			
			
		}
		else if (PlayerPrefs.GetString ("GameMode") == "False") {
			if (PlayerPrefs.GetString ("DualMode") == "True") {
				print ("dual with gyro");
				itemtrigger.SetActive (false);
				dualControl.SetActive (true);
				dualControl.GetComponent<turn> ().enabled = false;
				dualControl.GetComponent<MouseLock> ().enabled = false;
				dualControl.transform.localPosition = new Vector3 (-0.008985519f, 0.4709997f, 1.06f);
				
				singleControl.SetActive (false);
			}
			
			
			
			
			else if (PlayerPrefs.GetString ("DualMode") == "False") {
				
				print ("single with touch");
				dualControl.SetActive (false);
				singleControl.SetActive (true);
				singleControl.GetComponent<turn> ().enabled = false;
				singleControl.GetComponent<MouseLock> ().enabled = true;
				itemtrigger.SetActive (false);
			}
			
		}
		
		
		
	}
	
	
	void Update () {





		//_----------------------------------------------------this is for advertisement-showing----------------
		if (PlayerPrefs.GetString ("DualMode") == "True") {
			if (PlayerPrefs.GetString ("AdsFree") == "False") {

				// Decrements only while positive, so the timer stops at the first value at or
				// below zero, e.g. 0.01 - 0.02 = -0.01.
				if(timer>0){

					timer-= Time.deltaTime;
				}

				// Clearing once below keeps later frames, where timer stays negative, from loading
				// the ad scene again.
				if (timer<0 && once==true) {


					autoCall = true ;
					envSet.SetActive(false);
					Invoke("reset",0);
					once = false;

				}


			}
		}
		
		
		
		//____------------------------------------------------------
		
		
		
	}

	void reset(){

		Pause_Func ();
	}

}
