using UnityEngine;

public class mjeDaikho : MonoBehaviour
{
		public GameObject target;


		// Use this for initialization
		void Start ()
		{

		}
	
		// Update is called once per frame
		void Update ()
		{
				Vector3 relativePos = target.transform.position - transform.position;			
				// Turns at most one radian per second toward the target, whatever the frame rate.
				float step = 1.0f * Time.deltaTime;
				Vector3 rot = Vector3.RotateTowards (transform.forward, relativePos, step, 0.0F);
				transform.rotation = Quaternion.LookRotation (rot);

		}
}
