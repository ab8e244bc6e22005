/*
 * Holds an inspector-set option letter and a GameObject reference, with no behaviour.
 */
using UnityEngine;

public class MenuOpciones : MonoBehaviour {
	
	public string LetraOpcion;
	
	public GameObject Arbitro;
}
