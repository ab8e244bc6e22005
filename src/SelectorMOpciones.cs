/*
 * Holds four object references assigned in the editor; its Update is empty.
 */
using UnityEngine;

public class SelectorMOpciones : MonoBehaviour {


	
	public GameObject Arbitro;
	public GameObject Opcion1;
	public GameObject Opcion2;
	public GameObject Opcion3;


	void Update () {
		
	}
}
