/*
 * Spawns one copy of the assigned ObjetoCargando when this component wakes.
 */
using UnityEngine;

public class InstanciarCargando : MonoBehaviour {
	
	public GameObject ObjetoCargando;
	
	void Awake () {
		Instantiate(ObjetoCargando);
		
	}
	
}
