using UnityEngine;

public class restart : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnGUI()
    {
        // Square button: width and height are both 7% of screen width.
        if(GUI.Button(new Rect(Screen.width*0.05f,Screen.height*0.01f,Screen.width*0.07f,Screen.width * 0.07f),"Restart"))
        {
            Application.LoadLevel(0);
        }
    }
}
