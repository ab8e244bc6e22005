/*
 * Applies a torque of 1000 about the object's own Z axis every frame.
 */
using UnityEngine;

public class GirarD : MonoBehaviour {
	
	void Update () {
		rigidbody.AddRelativeTorque(0,0,1000);
	}
}
