/*
 * Steers the body with the arrow keys: right and left push along local X, with right pushing
 * toward negative X, and up and down apply torque about local X.
 */
using UnityEngine;

public class MovimientoAvanzado : MonoBehaviour {

    
  	void Update () {

        if(Input.GetKey(KeyCode.RightArrow))
    {
        rigidbody.AddRelativeForce(-500, 0, 0);

    }

         if(Input.GetKey(KeyCode.LeftArrow))
    {
        rigidbody.AddRelativeForce(500, 0, 0);

    }

           if(Input.GetKey(KeyCode.UpArrow))
    {
        rigidbody.AddRelativeTorque(30, 0, 0);

    }

           if(Input.GetKey(KeyCode.DownArrow))
    {
        rigidbody.AddRelativeTorque(-30, 0, 0);

    }
	}
}
