/*
 * Tracks what the player object runs into: it adds score for collectibles, changes the shared
 * static health value MAX_HEALTH for health pickups and hazards, and draws the health bar and
 * score with immediate-mode GUI. Start reads the GameMode and DualMode PlayerPrefs strings to size
 * the bars and resets health. Each collision plays a sound if enabled, shows an effect object and
 * schedules an Invoke that later hides it or adds score. Update swaps among three item objects by
 * counter and sets SimpleGUI.death once health drops below zero.
 */
using UnityEngine;

public class itemscollision : MonoBehaviour {
	public int collecteditems;
	public GUISkin skin;
	public static float MAX_HEALTH;
	float clockFGMaxWidth;
	public Texture clockBG;
	public Texture clockFG;
	int btnHealthX;
	int btnHealthY;
	int btnHealthWidth;
	int btnHealthHeight;
	/// <summary>
	/// Reset to 102 in Start; OnGUI then copies MAX_HEALTH into it whenever health is below full.
	/// </summary>
	public static float currentHealth = 100.0f;
	/// <summary>
	/// Full-health reference; MAX_HEALTH is the value that actually changes, and the bar width is
	/// MAX_HEALTH divided by this.
	/// </summary>
	public static float INITIAL_HEALTH = 1000.0f;
	
	/// <summary>
	/// Example: at 1080 px height in single mode, btnHealthWidth is (int)358.56 = 358, so full
	/// health gives 358 / 1.23 ≈ 291 px and 500 health gives about 145.5 px.
	/// </summary>
	public static float newBarWidth;
	
	private int counter;
	
	public GameObject item1;
	public GameObject item2;
	public GameObject item3;
	
	public AudioClip candy, coin, warning, gem, health;
	
	public Texture cointext;
	
	bool flag = true;
	int btnHealthXsec,btnHealthYsec;
	
	public static bool playAgain;
	
	public GameObject yellowCollect;
	public GameObject redCollect;
	public GameObject greenCollect;
	
	public GameObject deathExplosion,bombEffect;
	
	public cameraShake camShakeScript;
	public cameraShake camShakeScript1;
	
	void Start()
	{
		playAgain = false;
		
		skin.customStyles[0].fontSize = (int)(Screen.width * 0.03f);
		
		// Layout is computed only when GameMode is "True"; otherwise the sizes stay 0, and OnGUI
		// draws nothing in that case anyway.
		if(PlayerPrefs.GetString("GameMode")=="True")
		{
			if(PlayerPrefs.GetString("DualMode")=="True")
			{
				btnHealthWidth  = (int)(Screen.height*0.3345f);
				btnHealthHeight = (int)(Screen.height*0.043f);
				btnHealthX      = (int)(Screen.height*0.05f);
				btnHealthY      = (int)(Screen.height*0.02f);
				
				btnHealthXsec   = (int)(Screen.height*0.93);
				btnHealthYsec   = (int)(Screen.height*0.02);
			}
			if(PlayerPrefs.GetString("DualMode")=="False")
			{
				btnHealthWidth  = (int)(Screen.height*0.332);
				btnHealthHeight = (int)(Screen.height*0.043);
				btnHealthX      = (int)(Screen.height*0.02);
				btnHealthY      = (int)(Screen.height*0.02);
			}
		}	
		
		counter = 0;
		currentHealth = 102.0f;
		// Health always restarts at INITIAL_HEALTH, here 1000.
		MAX_HEALTH = INITIAL_HEALTH;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// counter 1, 2 and 3 show item1, item2 and item3 in turn; at 3 it wraps to 0, and at 0 the
		// current visibility is left unchanged.
		if(counter%4==1)
		{
			item1.SetActive(true);
			item2.SetActive(false);
			item3.SetActive(false);
		}
		else if(counter%4==2)
		{
			item1.SetActive(false);
			item2.SetActive(true);
			item3.SetActive(false);
		}
		else if(counter%4==3)
		{
			item1.SetActive(false);
			item2.SetActive(false);
			item3.SetActive(true);
			counter = 0;
		}
		
		// Only values strictly below zero count as death; at exactly 0 the bar is hidden but play
		// continues.
		if(MAX_HEALTH<0f)
		{
			SimpleGUI.death = true;
		}
    }
	private void effectOff()
    {
		greenCollect.SetActive(false);
    }
	void OnCollisionEnter(Collision other) 
	{
		if(other.gameObject.tag == "Cotton")
		{
			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				GetComponent<AudioSource>().PlayOneShot(candy,15.0f);
			}
			yellowCollect.SetActive(true);
			Destroy(other.gameObject);
			// After 0.5 s, scoring adds 10 points and hides every collect effect.
			Invoke ("scoring", 0.5f);
		}
		
		if(other.gameObject.tag == "diamond")
		{
			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				GetComponent<AudioSource>().PlayOneShot(gem);
			}
			redCollect.SetActive(true);
			Destroy(other.gameObject);
			Invoke ("scoring", 0.5f);
		}
		if(other.gameObject.tag == "health")
		{
			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				GetComponent<AudioSource>().PlayOneShot(health);
			}
			greenCollect.SetActive(true);
			Destroy(other.gameObject);
			Invoke ("effectOff", 0.5f);
			// Adds 35 but never goes past full: 960 becomes 995, while 980 is set straight to
			// 1000.
			if(MAX_HEALTH <= 965f)
				MAX_HEALTH += 35f;
			else
				MAX_HEALTH = INITIAL_HEALTH;
		}
		
		if(other.gameObject.tag == "Avoid")
		{
			print (other.transform.name);
			// The "avoid" name is checked before "bomb"; a name containing neither still causes
			// damage, but no effect object is shown.
			if(other.transform.name.Contains("avoid"))
			{
				print ("inside death");
				deathExplosion.SetActive(true);
			}
			else if(other.transform.name.Contains("bomb"))
			{
				print ("inside death");
				bombEffect.SetActive(true);
			}
			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				GetComponent<AudioSource>().PlayOneShot(warning);
			}
			
			camShakeScript.enabled = false;
			camShakeScript.shakeAmount = 0.25f;
			camShakeScript.shakeDuration = 0.25f;
			camShakeScript.enabled = true;
			
			// The second camera shakes only in dual mode.
			if(PlayerPrefs.GetString("DualMode") == "True")
			{
				camShakeScript1.enabled = false;
				camShakeScript1.shakeAmount = 0.25f;
				camShakeScript1.shakeDuration = 0.25f;
				camShakeScript1.enabled = true;
			}
			
			Handheld.Vibrate();
			Destroy(other.gameObject);
			
			
			// Each hazard costs 40, so from 1000 it takes 26 hits with no pickups to fall below
			// zero (25 hits land exactly on 0).
			MAX_HEALTH = MAX_HEALTH - 40f;
			
			Invoke("effectsOff", 1.0f);
		}
		
		if(other.gameObject.tag == "Coin")
		{
			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				GetComponent<AudioSource>().PlayOneShot(coin);
			}
			Destroy(other.gameObject);
			Invoke ("scoring", 0.5f);
		}
		// counter advances at most once every 5 s, because plusCounter stays false until
		// PlusCounterTrue runs.
		if(other.gameObject.tag == "setactivation")
		{
			if(plusCounter == true)
			{
				counter++;
				plusCounter = false;
				playAgain = true;
				Invoke ("PlusCounterTrue", 5f);
			}
		}
	}
	void effectsOff()
	{
		bombEffect.SetActive(false);
		deathExplosion.SetActive(false);
	}
	bool plusCounter = true;
	void PlusCounterTrue()
	{
		plusCounter = true;
	}
	void scoring()
	{
		collecteditems += 10;
		yellowCollect.SetActive(false);
		redCollect.SetActive(false);
		greenCollect.SetActive(false);
	}
	
	void CloseFlag()
	{
		flag = true;
	}
	
	void OnGUI()
	{
		if (!SimpleGUI.IsPause && !SimpleGUI.death)
		{
			if(MAX_HEALTH == INITIAL_HEALTH)
			{
				// Both branches compute the same width; only the else branch also mirrors health
				// into currentHealth.
				newBarWidth   = (MAX_HEALTH / INITIAL_HEALTH) * btnHealthWidth / (1.23f);
			}
			else
			{
				currentHealth = MAX_HEALTH;
				newBarWidth   = (MAX_HEALTH / INITIAL_HEALTH) * btnHealthWidth / (1.23f);
			}
			
			
			if(PlayerPrefs.GetString("GameMode")=="True")
			{
				if(PlayerPrefs.GetString("DualMode")=="True")
				{
					if(MAX_HEALTH>0)
						GUI.DrawTexture(new Rect(Screen.height*0.089f, (btnHealthY+(btnHealthY*1.8f)), newBarWidth, btnHealthHeight - (btnHealthHeight*1.6f)),clockFG);
					
					GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
					
					//Right Side
					if(MAX_HEALTH>0)
						GUI.DrawTexture(new Rect(Screen.height*0.969f, (btnHealthY+(btnHealthY*1.8f)), newBarWidth, btnHealthHeight - (btnHealthHeight*1.6f)),clockFG);
					
					GUI.DrawTexture(new Rect(btnHealthXsec, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
					
					// The coin icon is 18% of screen width wide, and its height keeps a 295:75
					// width-to-height ratio.
					GUI.DrawTexture(new Rect(Screen.width*0.52f,Screen.height*0.1f,Screen.width*0.18f,Screen.width*0.18f *75/295),cointext);
					GUI.Label(new Rect(Screen.width*0.612f,Screen.height*0.103f,Screen.width*0.7f,Screen.height*0.2f),"" + collecteditems, skin.customStyles[0]);
					
					GUI.DrawTexture(new Rect(Screen.width*0.02f,Screen.height*0.1f,Screen.width*0.18f,Screen.width*0.18f *75/295),cointext);
					GUI.Label(new Rect(Screen.width*0.112f,Screen.height*0.103f,Screen.width*0.7f,Screen.height*0.2f),"" + collecteditems, skin.customStyles[0]);
				}
				// Single mode draws one bar and one score at the left side.
				if(PlayerPrefs.GetString("DualMode")=="False")
				{
					if(MAX_HEALTH>0)
						GUI.DrawTexture(new Rect(Screen.height*0.059f, (btnHealthY+(btnHealthY*1.8f)), newBarWidth, btnHealthHeight - (btnHealthHeight*1.6f)),clockFG);
					
					GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
					
					GUI.DrawTexture(new Rect(Screen.width*0.02f,Screen.height*0.1f,Screen.width*0.18f,Screen.width*0.18f *75/295),cointext);
					GUI.Label(new Rect(Screen.width*0.112f,Screen.height*0.103f,Screen.width*0.7f,Screen.height*0.2f),"" + collecteditems, skin.customStyles[0]);
				}
			}
		}
	}
}
