// Stand-in for the VR rig's head and touch look components (not rebuilt): they need a device.
using UnityEngine;

public class VRCamera : MonoBehaviour
{
}

public class MouseLock : MonoBehaviour
{
}
