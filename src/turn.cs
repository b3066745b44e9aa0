/*
 * Each physics step, slides the object sideways from steering input within local x limits and
 * eases the child's z lean toward the steering side. In the editor the Horizontal axis drives it.
 * On devices the accelerometer x drives it, with a smaller dead zone, a slower speed and a smaller
 * lean.
 */
using UnityEngine;

public class turn : MonoBehaviour {

	// Use this for initialization
    private Vector3 dir;
    private float rightRange = -0.56f;
    private float LeftRange = 0.57f;
    public float smooth = 2.0F;
    public float tiltAngle = 30.0F;
    int level;
    float steer;
    public Transform child;
    Quaternion targetRot;
	void Start () {
	}

    void FixedUpdate()
    {
        if (Application.isEditor)
        {
            steer = Input.GetAxis("Horizontal");
            dir = Vector3.zero;
            dir.x = Input.GetAxis("Horizontal");
            if (dir.sqrMagnitude > 1)
            {
                dir.Normalize();
            }
            dir *= Time.deltaTime;
            if (steer > 0.2f)
            {
                // The limit is checked before the move, so the last step can go past it by up to
                // one step, about 0.26 units at full input and a deltaTime of 0.02.
                if (transform.localPosition.x > rightRange)
                {
                    transform.Translate(dir * 13.0f);
                }
                // The lean is eased rather than set: at a deltaTime of 0.02 the blend is 0.16, so
                // starting from 0 the first step reaches 1.6 degrees toward 10. LerpAngle takes
                // the short way across the 0/360 wrap.
                child.localEulerAngles = new Vector3(child.localEulerAngles.x, child.localEulerAngles.y, Mathf.LerpAngle(child.localEulerAngles.z, 10, 8 * Time.deltaTime));
            }
            else if (steer < -0.2f)
            {
                if (transform.localPosition.x < LeftRange)
                {
                    transform.Translate(dir * 13.0f);
                }
                child.localEulerAngles = new Vector3(child.localEulerAngles.x, child.localEulerAngles.y, Mathf.LerpAngle(child.localEulerAngles.z, -10, 8 * Time.deltaTime));
            }
            else
            {
                child.localEulerAngles = new Vector3(child.localEulerAngles.x, child.localEulerAngles.y, Mathf.LerpAngle(child.localEulerAngles.z, 0, 8 * Time.deltaTime));
            }
        }
        else
        {
            dir = Vector3.zero;
            steer = Input.acceleration.x;
            dir.x = Input.acceleration.x;
            // A hard tilt can read beyond 1, so |x| is capped at 1, which limits speed to 8 units
            // per second.
            if (dir.sqrMagnitude > 1)
            {
                dir.Normalize();
            }
            dir *= Time.deltaTime;
            if (steer > 0.1f)
            {
                if (transform.localPosition.x > rightRange)
                {
                    transform.Translate(dir * 8.0f);
                    // Unlike the editor branch, the child leans only while it is still inside the
                    // limit; at the edge it keeps its current angle.
                    child.localEulerAngles = new Vector3(child.localEulerAngles.x, child.localEulerAngles.y, Mathf.LerpAngle(child.localEulerAngles.z, 7, 8 * Time.deltaTime));
                }
            }
            else if (steer < -0.1f)
            {
                if (transform.localPosition.x < LeftRange)
                {
                    transform.Translate(dir * 8.0f);
                    child.localEulerAngles = new Vector3(child.localEulerAngles.x, child.localEulerAngles.y, Mathf.LerpAngle(child.localEulerAngles.z, -7, 8 * Time.deltaTime));
                }
            }
            else
            {
                // With no steering past the dead zone, the lean eases back toward upright.
                child.localEulerAngles = new Vector3(child.localEulerAngles.x, child.localEulerAngles.y, Mathf.LerpAngle(child.localEulerAngles.z, 0, 8 * Time.deltaTime));
            }
        }
    }
}
