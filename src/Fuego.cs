/*
 * Cycles a flame on a timer: for TiempoEmitiendo seconds it emits particles at light intensity 1,
 * then for TiempoEspera seconds it stops with the light at 0. For example, with 3 and 2 the flame
 * is on from 0 to 3 s, off from 3 to 5 s, and the cycle restarts after that. The object's name is
 * switched to match the state.
 */
using UnityEngine;

public class Fuego : MonoBehaviour {
	
	private float TiempoReal;
	public float TiempoEmitiendo;
	public float TiempoEspera;
	private int Emitiendo = 1;
	private int EnEspera = 2;
	private int EstadoActual;
	
	public GameObject LuzFuego;
	
	// Update is called once per frame
	void Update () {
		TiempoReal = TiempoReal + (1 * Time.deltaTime);
		
		if(TiempoReal <= TiempoEmitiendo){
			EstadoActual = Emitiendo;
		}
		
		if(TiempoReal > TiempoEmitiendo && TiempoReal <= (TiempoEmitiendo + TiempoEspera)){
			EstadoActual = EnEspera;
		}
		
		// On the frame of the reset, EstadoActual keeps its earlier value.
		if(TiempoReal > (TiempoEmitiendo + TiempoEspera)){
			TiempoReal = 0;
		}
		
		if(EstadoActual == Emitiendo){
			this.particleEmitter.emit = true;
			this.gameObject.name = "Flame";
			LuzFuego.light.intensity = 1f;
		}
		
		if(EstadoActual == EnEspera){
			this.particleEmitter.emit = false;
			this.gameObject.name = "FlameOff";
			LuzFuego.light.intensity = 0f;
		}
	}
}
