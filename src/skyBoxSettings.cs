/*
 * Picks the sky when the scene loads. Day-city mode shows the cube and replaces
 * RenderSettings.skybox, while other modes show the sphere and leave the skybox as it is.
 */
using UnityEngine;

public class skyBoxSettings : MonoBehaviour {

    public GameObject skysphere , skyboxCube;
    public Material skybox;
	// Use this for initialization
	void Awake () {
        if (mainmenu.dayCityMode)
        {
            skysphere.SetActive(false);
            skyboxCube.SetActive(true);
            RenderSettings.skybox = skybox;
        }
        else
        {
            skysphere.SetActive(true);
            skyboxCube.SetActive(false);
            
        }       
	}
}
