/*
 * Every frame it sums the screen width and height, scales the sum by a fixed factor, prints the
 * result, and forces the camera to be orthographic.
 */
using UnityEngine;

public class CamaraAutoAjustable : MonoBehaviour {
	
	private float ControlTamano;
	private double ResultadoTamano;

	void Update (){
		ControlTamano = Screen.width + Screen.height;
		ResultadoTamano = ControlTamano * 1.0945486518171161;
		
		print(Screen.width+"  --  "+Screen.height+"-- "+ResultadoTamano);
		GetComponent<Camera>().orthographic = true;
	}
}
