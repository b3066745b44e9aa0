/*
 * On a collision, switches to a looping crowd clip chosen by the other object's tag (sound1 to
 * sound3 pick crowd1 to crowd3), but only while SoundOn is "True".
 */
using UnityEngine;

public class soundshandling : MonoBehaviour {

    public AudioClip crowd1, crowd2, crowd3;
	// Use this for initialization
	void Start () {

    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter(Collision other)
    {
        // Untagged collisions leave the current clip playing. Play restarts a clip that is already
        // playing, so touching the same tagged object again starts that crowd loop over from the
        // beginning.
        if (other.gameObject.tag == "sound1" &&  PlayerPrefs.GetString("SoundOn") == "True")
        {
            GetComponent<AudioSource>().loop = true;
            GetComponent<AudioSource>().clip = crowd1;
            GetComponent<AudioSource>().Play();

        }
        if (other.gameObject.tag == "sound2" &&  PlayerPrefs.GetString("SoundOn") == "True")
        {
            GetComponent<AudioSource>().loop = true;
            GetComponent<AudioSource>().clip = crowd2;
            GetComponent<AudioSource>().Play();

        }
        if (other.gameObject.tag == "sound3" &&  PlayerPrefs.GetString("SoundOn") == "True")
        {
            GetComponent<AudioSource>().loop = true;
            GetComponent<AudioSource>().clip = crowd3;
            GetComponent<AudioSource>().Play();

        }

    }
}
