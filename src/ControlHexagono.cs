using UnityEngine;

/// <summary>
/// Slides this object along X toward one of six preset targets picked by button number.
/// </summary>
public class ControlHexagono : MonoBehaviour {
	
	// Variables de las diferentes posiciones que sigue el hexagono
	public float Posicion1 = 27.10382f;
	public float Posicion2 = 45.9953f;
	public float Posicion3 = 65.09177f;
	public float Posicion4 = 83.98253f;
	public float Posicion5 = 103.1935f;
	public float Posicion6 = 7.8999f;
	// Se Inicializa en 1
	public float PosicionSeleccionada= 1;
	
	void Awake(){
		// Awake overwrites any Inspector value, so the object always starts heading to Posicion1.
		PosicionSeleccionada = Posicion1;
	}
	
	// Se Mueve gradualimente a la posicion seleccionada
	void Update () {
		Vector3 Posicion = transform.position;
		
		// It steps 1 unit per frame, not per second, so speed follows frame rate and x only gets
		// within 1 unit of the target.
		if(Posicion.x < PosicionSeleccionada){
			Posicion.x = Posicion.x + 1;
		}
		if(Posicion.x > PosicionSeleccionada){
			Posicion.x = Posicion.x - 1;
		}

		gameObject.transform.position = Posicion;
	}
	
	// Codigo recogido de los botones (Cubo) para ejecutarlo 
	public void nivel1(int BotonPresionado){
		// Numbers outside 1..6 leave the target unchanged.
		if(BotonPresionado == 1){
			PosicionSeleccionada = Posicion1;
		}
		if(BotonPresionado == 2){
			PosicionSeleccionada = Posicion2;
		}
		if(BotonPresionado == 3){
			PosicionSeleccionada = Posicion3;
		}
		if(BotonPresionado == 4){
			PosicionSeleccionada = Posicion4;
		}
		if(BotonPresionado == 5){
			PosicionSeleccionada = Posicion5;
		}
		if(BotonPresionado == 6){
			PosicionSeleccionada = Posicion6;
		}
	}
}
