/*
 * Draws a stretched full-screen splash texture and then loads scene index 1 after six seconds.
 */
using UnityEngine;

public class splash : MonoBehaviour {

	// Use this for initialization
    public Texture splashImage;
    AdsManager manager;
	void Start () 
    {
        // Invoke delays run on scaled time, so a timeScale left at 0 would keep the load from ever
        // firing.
        Time.timeScale = 1f;

        Invoke("LoadLevel", 6.0f);
	}

    void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), splashImage, ScaleMode.StretchToFill);
    }
    void LoadLevel()
    {
        Application.LoadLevel(1);
    }
}
