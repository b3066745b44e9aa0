// Stand-in for the vehicle-physics wheel (not rebuilt): holds its compression and the suspension force it is given.
using UnityEngine;

public class Wheel : MonoBehaviour
{
	public float compression;
	public float suspensionForceInput;
}
