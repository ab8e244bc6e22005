/*
 * Only holds a GameObject and a level number set in the Inspector.
 */
using UnityEngine;

public class BotonesPrincGuardados : MonoBehaviour {
	
	public GameObject Arbitro;
	public float NumeroNivel;
}
