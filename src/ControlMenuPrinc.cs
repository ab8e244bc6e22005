/*
 * While an arrow key is held, pushes the rigidbody along Z each frame with VelocidadMovimiento.
 */
using UnityEngine;

public class ControlMenuPrinc : MonoBehaviour {
	
	// Este script mueve los exagonos.
	public static ControlPersonaje SP;
	public float VelocidadMovimiento = 6f;
	
	void Update () {
		if (Input.GetKey (KeyCode.RightArrow))
		{
			// Right arrow pushes toward negative Z.
			rigidbody.AddForce (0f, 0f, -VelocidadMovimiento);
		}
		if (Input.GetKey (KeyCode.LeftArrow))
		{
			rigidbody.AddForce (0f, 0f, VelocidadMovimiento);
		}
	}

}
