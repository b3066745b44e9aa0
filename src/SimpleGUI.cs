using UnityEngine;

public class SimpleGUI : MonoBehaviour {

	public static bool IsPause;
	public static bool death;
	public GameObject revivePanel;

	// Use this for initialization
	void Start () {
		// Statics outlive the scene, so a new ride starts unpaused and alive.
		IsPause = false;
		death = false;
	}

	// Update is called once per frame
	void Update () {
		if (death && !revivePanel.activeSelf) {
			if (itemscollision.MAX_HEALTH < 0f) {
				revivePanel.SetActive (true);
			}
			else {
				death = false;
			}
		}
	}

	void OnGUI () {
		if (!death) {
			if (GUI.Button (new Rect (Screen.width * 0.88f, Screen.height * 0.01f, Screen.width * 0.1f, Screen.width * 0.05f), IsPause ? "Resume" : "Pause")) {
				IsPause = !IsPause;
				Time.timeScale = IsPause ? 0f : 1f;
			}
		}
	}
}
