using UnityEngine;

public class PoderAstral : MonoBehaviour {

	public float VelocidadGiro = 1;
	
	// Update is called once per frame
	void Update () {
        // Turns VelocidadGiro degrees about Y every frame, so the spin rate follows the frame
        // rate.
        transform.Rotate(0f, VelocidadGiro, 0f);

	
	}
}
