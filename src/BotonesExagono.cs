using UnityEngine;

public class BotonesExagono : MonoBehaviour {
	
	// Estas variables se redirigen a ControlHexagonos
	public int NumeroBoton;
	public GameObject Hexagono;
	
	// Variables para mover el objeto del selector.
	public GameObject Selector;
	
	// Updatea comprueba si has presionado el boton.
	void Update () {
		// Each new touch raycasts from the main camera; the button it hits runs Selected.
		foreach( Touch touch in Input.touches){
			// El toque comienza.
			if( touch.phase == TouchPhase.Began){
				
				// Control va desde donde tu tocas hasta lo que contando el raypx
				Ray ray = Camera.main.ScreenPointToRay(touch.position);
				
				// Coge el gameObject que esta dentro del raypx.
				RaycastHit hit;
				
				// Si tocas en algun objecto que tenga el "selected", se ejecutara.
				if(Physics.Raycast(ray,out hit) && hit.transform == transform){
					Selected();
				}	
			}	
		}
	}
	
	// Esta funcion te redirige al script ControlHexagono. En su GameObject.
	public void Selected(){
		ControlHexagono controlNivel= Hexagono.GetComponent<ControlHexagono>();
		if(controlNivel){
			controlNivel.nivel1(NumeroBoton);
		}
		if (Input.GetMouseButton(0))
		{
			Vector3 TempExagono = transform.position;
			Vector3 TempSelector = Selector.transform.position;
			TempSelector.x = TempExagono.x;
			Selector.transform.position = TempSelector;
		}
	}
}
