/*
 * Each physics step, pushes the two wheels' suspension in opposite directions in proportion to how
 * differently they are compressed.
 */
using UnityEngine;

public class AntiRollBar : MonoBehaviour
{
	public Wheel wheel1;
	public Wheel wheel2;
	public float coefficient = 10000;
	void FixedUpdate()
	{
		
		// Compressions of 0.3 and 0.1 with coefficient 10000 give 2000 to wheel1 and -2000 to
		// wheel2.
		float antiRollForce = (wheel1.compression - wheel2.compression) * coefficient;
		
		wheel1.suspensionForceInput = antiRollForce;
		wheel2.suspensionForceInput = -antiRollForce;
	}
}
