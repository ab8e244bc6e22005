/*
 * Holds the shop's ten item values, the diamond count and the stars available to spend, loading
 * them from PlayerPrefs and zeroing the item keys on the first run. The available stars come from
 * the phase values written by ArbitroGuardar, plus bought stars, minus spent ones.
 */
using UnityEngine;

using com.soomla.unity;
using com.soomla.unity.example;

public class ArbitroTienda : MonoBehaviour {

	public int numeroDiamantes;
	public int numeroEstrellas;
	
	public int[] objetosTienda = new int[10];
	
	void Start () {
		if(PlayerPrefs.GetInt("ObjetosTiendaIniciados") == 0){
			CrearDatos();
		}
		else{
			LeerDatos();
		}
	}
	
	/// <summary>
	/// numeroObjeto is zero-based, so 0 writes ObjetoTienda1; objetosTienda changes only on the
	/// next LeerDatos call.
	/// </summary>
	public void GuardarDatos(int numeroObjeto, int nuevoValor){
		string objetoGuardar;
		
		objetoGuardar = "ObjetoTienda"+(numeroObjeto+1);
		PlayerPrefs.SetInt(objetoGuardar, nuevoValor);
		
		Debug.Log("ObjetoTienda "+(numeroObjeto+1)+" de la Tienda Guardado Correctamente con el nuevo valor "+nuevoValor);
	}
	
	/// <summary>
	/// Saves the current diamond field and adds the amount to the spent-star total. A negative
	/// amount lowers that total, which raises the stars this class computes. numeroEstrellas is
	/// recomputed only by LeerDatos.
	/// </summary>
	public void GuardarDinero(int estrellasGastadas){
		PlayerPrefs.SetInt("numeroDiamantes", numeroDiamantes);
		PlayerPrefs.SetInt("EstrellasGastadas" , (PlayerPrefs.GetInt("EstrellasGastadas") + estrellasGastadas));
	}
	
	public void LeerDatos(){
		string objetoLeer;
		
		for(int i=1; i<=10; i++){
			objetoLeer = "ObjetoTienda"+i;
			objetosTienda[i-1] = PlayerPrefs.GetInt(objetoLeer);
		}
		
		numeroDiamantes = PlayerPrefs.GetInt("numeroDiamantes");
		
		numeroEstrellas = CalcularNumeroEstrellas();
		
		Debug.Log("Objetos Tienda Leido Correctamente");
	}
	
	void CrearDatos(){
		for(int i=1; i<=10; i++){
		string objetoCrear;
		
		objetoCrear = "ObjetoTienda"+i;
		PlayerPrefs.SetInt(objetoCrear, 0);
		}
		
		PlayerPrefs.SetInt("ObjetosTiendaIniciados", 1);
		
		Debug.Log("Objetos Tienda Creado Correctamente");
		
		LeerDatos();
	}
	
	int CalcularNumeroEstrellas(){
		int numEstrellas = 0;
		
		string datoEditar;
		
		for(int i=1; i<6; i++){
			for(int j=1; j<7; j++){
				datoEditar = "Nivel"+i+"Fase"+j;
				
				if(PlayerPrefs.GetInt(datoEditar) > 0){
					// Each phase value above 0 adds that value minus 1. For example, values 4, 2,
					// 0 and -1 give 3 + 1 = 4 stars, and spent stars of -100 raise that to 104.
					numEstrellas = numEstrellas + PlayerPrefs.GetInt(datoEditar) - 1;
				}
			}
		}
		
		numEstrellas = numEstrellas + PlayerPrefs.GetInt("EstrellasCompradas");
		numEstrellas = numEstrellas - PlayerPrefs.GetInt("EstrellasGastadas");
		
		return numEstrellas;
	}
}
