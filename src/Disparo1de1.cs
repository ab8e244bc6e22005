/*
 * Fires a copy of the Disparo prefab from this object's position and rotation once every
 * TiempoLanzamiento seconds. Each copy gets an impulse of VelocidadAtaque along the local axis
 * named by MovimientoEn, and is destroyed TiempoVidaDisparo seconds later.
 */
using UnityEngine;

public class Disparo1de1 : MonoBehaviour {
	public float TiempoLanzamiento;
	private float TiempoActivo;
	public GameObject Disparo;
	private GameObject DisparoClon;
	public string MovimientoEn;	
	public int TiempoVidaDisparo;
	public float VelocidadAtaque = 30;
	
	
	// Update is called once per frame
	void Update () {
		TiempoActivo += 1 * Time.deltaTime;
		
		if(TiempoActivo > TiempoLanzamiento){
			
			// The timer is cleared before the axis check, so a MovimientoEn other than x, y or z
			// (in either case) still restarts the interval but spawns nothing.
			TiempoActivo = 0;
			
			if(MovimientoEn == "z" || MovimientoEn == "Z"){
				
				DisparoClon =(GameObject)Instantiate(Disparo,transform.position,transform.rotation);
				DisparoClon.rigidbody.AddRelativeForce(0,0,VelocidadAtaque,ForceMode.Impulse);
				Destroy(DisparoClon,TiempoVidaDisparo);
			}
			
			
			if(MovimientoEn == "y" || MovimientoEn == "Y"){
				
				DisparoClon =(GameObject)Instantiate(Disparo,transform.position,transform.rotation);
				DisparoClon.rigidbody.AddRelativeForce(0,VelocidadAtaque,0,ForceMode.Impulse);
				Destroy(DisparoClon,TiempoVidaDisparo);
			}
			
			
			if(MovimientoEn == "x" || MovimientoEn == "X"){
				
				DisparoClon =(GameObject)Instantiate(Disparo,transform.position,transform.rotation);
				DisparoClon.rigidbody.AddRelativeForce(VelocidadAtaque,0,0,ForceMode.Impulse);
				Destroy(DisparoClon,TiempoVidaDisparo);
			}
			
		}
	}
}
