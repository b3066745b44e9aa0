/*
 * Sets one clip's playback speed once, at start.
 */
using UnityEngine;

public class animSpeed : MonoBehaviour {
	public Animation itself;
	public AnimationClip anim;
	public float speed;
	// Use this for initialization
	void Start () {
		// Speed 2 plays twice as fast; negative plays backwards.
		itself [anim.name].speed = speed;
	}
}
