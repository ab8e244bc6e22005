using UnityEngine;

public class Cargando : MonoBehaviour {
	
	// Recogiendo la Escena a la que tiene que ir.
	public int NumeroEscena;

	private float TiempoContinuar=0;
	int NoRepetir=0;
	
	void Update () {
		
		// The counter stops near 3 s. The scene loads once at 2 s, and NoRepetir blocks repeats.
		if(TiempoContinuar <= 3){
			TiempoContinuar += 1 * Time.deltaTime;
		}
		if(TiempoContinuar >= 2 && NoRepetir == 0){
			SalirPausa();
			NoRepetir = 1;
		}
	}
	
	void SalirPausa(){
		Application.LoadLevel(NumeroEscena);
	}
}
