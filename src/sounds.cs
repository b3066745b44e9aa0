/*
 * Plays or stops the AudioSource from the SoundOn preference; an unset or other value leaves the
 * source as it is.
 */
using UnityEngine;

public class sounds : MonoBehaviour {

	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetString("SoundOn") == "True") {
			GetComponent<AudioSource>().Play();
		}
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
        GetComponent<AudioSource>().Stop();
        }
	}
}
