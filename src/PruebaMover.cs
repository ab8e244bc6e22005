/*
 * Drives the body from the arrow keys: right pushes along local Z with fuerza, left spins it about
 * local Y with torsion, and contador adds up elapsed seconds.
 */
using UnityEngine;

public class PruebaMover : MonoBehaviour {

    public KeyCode tecla;
    public float contador = 0;

    public float fuerza = 10000f;
    public float torsion = 5000f;


	
	// Update is called once per frame
	void Update () {

        if (Input.GetKey(KeyCode.RightArrow))
        {
            rigidbody.AddRelativeForce(0, 0, fuerza);
        }

        if (Input.GetKey(KeyCode.LeftArrow))
        {
            rigidbody.AddRelativeTorque(0, torsion, 0);
        }

        contador += 1 * Time.deltaTime;

	}
}
