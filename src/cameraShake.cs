using UnityEngine;

public class cameraShake : MonoBehaviour {

	public float shakeAmount;
	public float shakeDuration;
	Vector3 restPosition;

	void Awake () {
		restPosition = transform.localPosition;
	}

	// Update is called once per frame
	void Update () {
		// Shakes about the resting spot until the duration runs out, then rests there again.
		if (shakeDuration > 0) {
			transform.localPosition = restPosition + Random.insideUnitSphere * shakeAmount;
			shakeDuration -= Time.deltaTime;
		}
		else {
			transform.localPosition = restPosition;
		}
	}
}
