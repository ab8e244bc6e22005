/*
 * Moves Protagonista to the paired pad. It marks that pad so arriving there does not send the
 * player straight back. The mark clears when the player leaves the pad.
 */
using UnityEngine;

public class Teletransportes : MonoBehaviour {
	
	public GameObject DestinoTele;
	public GameObject Protagonista;
	public int VariableControl;
	
	
	
	void OnTriggerEnter (Collider infoActivacion){
		if(infoActivacion.gameObject.name == "Protagonista"){
			if(VariableControl == 0){
				Protagonista.transform.position = DestinoTele.transform.position;
				Teletransportes TeleDestino = DestinoTele.GetComponent<Teletransportes>();
				TeleDestino.VariableControl = 1;
			}
			
		}
	}
	void OnTriggerExit(Collider infoActivacion){
		if(infoActivacion.gameObject.name == "Protagonista"){
			VariableControl = 0;
		}
	}
}
