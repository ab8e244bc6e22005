/*
 * Saves progress for 5 levels of 6 phases in PlayerPrefs under NivelNFaseM keys. It writes
 * defaults on the first run, then loads the values into a 5 by 6 array. A static method records a
 * finished phase and unlocks the one after it.
 */
using UnityEngine;

public class ArbitroGuardar : MonoBehaviour {
	
	public int datosFase5;
	public int nivelDesbloqueado;
	
	public int[,] datosNiveles = new int[5,6];
	
	void Start () {
		LeerPartida();
	}
	
	/// <summary>
	/// The stored value is 1 plus the stars and is only ever raised. For example, (2, 3, 2) sets
	/// Nivel2Fase3 to 3 if it was lower, and raises Nivel2Fase4 to at least 1. A key that is not
	/// yet stored reads as 0.
	/// </summary>
	public static void GuardarPartida(int nivelActual, int faseSuperada, int estrellasPuntuacion){
		string datoEditar = "Nivel"+nivelActual+"Fase"+faseSuperada;
		
		if(PlayerPrefs.GetInt(datoEditar) < (1 + estrellasPuntuacion)){
			PlayerPrefs.SetInt(datoEditar, (1 + estrellasPuntuacion));
		}
		
		if(faseSuperada != 6){
			string datoEditar2 = "Nivel"+nivelActual+"Fase"+(faseSuperada + 1);
			
			if(PlayerPrefs.GetInt(datoEditar2) < 1){
				PlayerPrefs.SetInt(datoEditar2, 1);
			}
		}
		else{
			// Finishing phase 6 unlocks the first phase of the next level. For level 5 this writes
			// Nivel6Fase1, which the 5 by 6 read loop never loads.
			string datoEditar2 = "Nivel"+(nivelActual +1)+"Fase1";
			
			if(PlayerPrefs.GetInt(datoEditar2) < 1){
				PlayerPrefs.SetInt(datoEditar2, 1);
			}
			
			if(PlayerPrefs.GetInt("NivelDesbloqueado") < (nivelActual + 1)){
				PlayerPrefs.SetInt("NivelDesbloqueado", (nivelActual + 1));
			}
			
			PlayerPrefs.SetInt("ComentarAplicacion" , 1);
			print(PlayerPrefs.GetInt("ComentarAplicacion"));
		}
		Debug.Log("Partida Guardada Correctamente");
	}
	
	private void LeerPartida(){
		
		// The flag key is not stored and reads as 0 until CrearDatosPartida has run once.
		if(PlayerPrefs.GetInt("controlAntiRep") == 0){
			CrearDatosPartida();
		}
		else{
			RecogerDatos();
		}
		
	}
	
	private void CrearDatosPartida(){
		
		for(int i=1; i<6; i++){
			for(int j=1; j<7; j++){
				string nombreDato = "Nivel"+i+"Fase"+j;
	
				// Phase 1 of every level starts at 0; all the others start at -1.
				int valorInicial = -1;
				
				if(j==1){
					valorInicial = 0;
				}
	
				PlayerPrefs.SetInt(nombreDato, valorInicial);
			}
		}
		
		PlayerPrefs.SetInt("controlAntiRep", 1);
		PlayerPrefs.SetInt("NivelDesbloqueado", 1);
		
		Debug.Log("Partida Creada Correctamente");
		
		RecogerDatos();
	}
	
	void RecogerDatos(){
		
		for(int i=1; i<6; i++){
			for(int j=1; j<7; j++){
				string nombreDato = "Nivel"+i+"Fase"+j;
				// Subtracting 1 maps the 1-based keys onto the 0-based array.
				datosNiveles[i-1,j-1] = PlayerPrefs.GetInt(nombreDato);
			}
		}
		
		Debug.Log("Partida Leida Correctamente");
	}
}
