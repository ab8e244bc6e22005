/*
 * Cycles a particle emitter on for TiempoEmitiendo seconds and then off for TiempoEspera seconds,
 * renaming the object to match each phase.
 */
using UnityEngine;

public class FuentesAzar : MonoBehaviour {
	
	private float TiempoReal;
	
	public float TiempoEmitiendo;
	public float TiempoEspera;
	private int EstadoActual;
	private int Emitiendo = 1;
	private int EnEspera = 2;


	
	// Update is called once per frame
	void Update () {
		TiempoReal += 1 * Time.deltaTime;
		
		if(TiempoReal <= TiempoEmitiendo){
			EstadoActual = Emitiendo;
		}
		
		if(TiempoReal > TiempoEmitiendo && TiempoReal <= TiempoEmitiendo + TiempoEspera){
			EstadoActual = EnEspera;
		}
		
		// On the reset frame EstadoActual keeps its previous value, so the emitter stays off for
		// that frame before emitting resumes.
		if(TiempoReal > TiempoEmitiendo + TiempoEspera){
			TiempoReal = 0;
		}
		
		//Producir
		if(EstadoActual == Emitiendo){
			particleEmitter.emit = true;
			gameObject.name = "FuenteAgua";
		}
		
		if(EstadoActual == EnEspera){
			particleEmitter.emit = false;
			gameObject.name = "FuenteApagada";
		}
		
		
		
	}
}
