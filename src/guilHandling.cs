using UnityEngine;

/// <summary>
/// Empty component; its Start and Update methods do nothing.
/// </summary>
public class guilHandling : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
}
