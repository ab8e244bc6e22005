using UnityEngine;

public class CuadrosNiveles : MonoBehaviour {
	
	// Variables
	public int NumeroBuildingNivel;
	public Texture2D IconoCargando;
	int TouchActivo;
	float TiempoActivado;
	
	void Start () {
		TouchActivo = 0;
		TiempoActivado = 0;
	}
	
	void Update () {
		// Updatea comprueba si has presionado el boton.
		foreach( Touch touch in Input.touches){
			// El toque comienza.
			if( touch.phase == TouchPhase.Began){
				// Control va desde donde tu tocaste hasta lo que contando el raypx
				Ray ray = Camera.main.ScreenPointToRay(touch.position);
				
				// Coge el gameObject que esta dentro del raypx.
				RaycastHit hit;
				
				// Si tocas en algun objecto que tenga el "selected", se ejecutara.
				if(Physics.Raycast(ray,out hit) && hit.transform == transform){
					Selected();
				}	
			}
		}
		// Counts frames, not seconds, so loading waits more than 10 frames after scene start.
		TiempoActivado ++;
	}
	
	void OnGUI (){	
		// Once flagged, the loading texture is drawn and LoadLevel is called on every OnGUI pass
		// until the scene changes.
		if(TouchActivo == 1 && TiempoActivado > 10){
			GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), IconoCargando);
			Application.LoadLevel(NumeroBuildingNivel);
		}
	}
	
	// Esta funcion coje lo enviado anteriormente del Touch.
	void Selected(){
		TouchActivo = 1;
	}
}
