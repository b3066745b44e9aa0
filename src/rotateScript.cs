using UnityEngine;

public class rotateScript : MonoBehaviour {

	public Transform itself;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Spins 60 degrees per second about local Z, whatever the frame rate.
        itself.Rotate(0, 0, 60 * Time.deltaTime);
	}
}
