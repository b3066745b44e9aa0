/*
 * Applies quadratic drag each physics step, worked out separately on each local axis so that every
 * axis has its own coefficient.
 */
using UnityEngine;

public class AerodynamicResistance : MonoBehaviour
{

    public Vector3 coefficients = new Vector3(3f, 4f, 0.5f);


    void FixedUpdate()
    {
        Vector3 localVelocity = transform.InverseTransformDirection(GetComponent<Rigidbody>().velocity);
        Vector3 speed = new Vector3(Mathf.Abs(localVelocity.x), Mathf.Abs(localVelocity.y), Mathf.Abs(localVelocity.z));

        // The sign comes from the velocity and the size from v squared: a local z speed of 10 with
        // coefficient 0.5 gives -2*0.5*10*10 = -100.
        Vector3 dragForce = Vector3.Scale(Vector3.Scale(localVelocity, speed), -2f * coefficients);
        GetComponent<Rigidbody>().AddForce(transform.TransformDirection(dragForce));
    }


}
