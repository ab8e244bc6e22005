/*
 * Adds torque on x and y to the attached Rigidbody once each time the counter passes Intervalo. If
 * the counter lands exactly on Intervalo, the torque is also added on the next frame.
 */
using UnityEngine;

public class Faro : MonoBehaviour {
	
	public float VelocidadRotacion;
	public float Intervalo;
	
	private float ControladorIntervalo;
	
	
	// Update is called once per frame
	void Update () {
		ControladorIntervalo = ControladorIntervalo + (1 * Time.deltaTime);
		if(ControladorIntervalo >= Intervalo){
			this.rigidbody.AddTorque(VelocidadRotacion, VelocidadRotacion , 0);
		}
		if(ControladorIntervalo > Intervalo){
			ControladorIntervalo = 0;
		}
	}
}
