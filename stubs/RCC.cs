// A plain stand-in for the car controller asset, not the asset: the scripts in src/ only enable
// and disable a car's controller and tell the camera which car to follow. Nothing drives.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {
}

public class RCCCarCamera : MonoBehaviour {
	public Transform playerCar;
}
