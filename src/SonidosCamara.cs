/*
 * Acts as a one-shot switch: when CambiarSonido is set to 1, it plays or stops the camera's audio
 * according to SonidoActivo, then clears the flag.
 */
using UnityEngine;

public class SonidosCamara : MonoBehaviour {
	
	public int SonidoActivo;
	public int CambiarSonido;
	
	void Update () {
		if(CambiarSonido == 1){
			if(SonidoActivo == 0){
				GetComponent<AudioSource>().Play();
			}
			if(SonidoActivo == 1){
				GetComponent<AudioSource>().Stop();
			}
			CambiarSonido = 0;
		}
	}
}
