using UnityEngine;

/// <summary>
/// This only holds values set in the Inspector.
/// </summary>
public class PlanosBloqueados: MonoBehaviour {
	
	public GameObject Arbitro;
	
	
	public float NumeroNivel;
	public float NumeroFase;
	
	private float VariableControl;
	
	private int Desbloqueado;
	
	
	// Update is called once per frame
	void Update () {
		
	}
}
