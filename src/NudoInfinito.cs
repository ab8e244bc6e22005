using UnityEngine;

/// <summary>
/// Rotates VelocidadGiro degrees a frame, so the turning speed depends on the frame rate.
/// </summary>
public class NudoInfinito : MonoBehaviour {
	public float VelocidadGiro = 1.0f;
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(0,VelocidadGiro, 0);
	}
}
