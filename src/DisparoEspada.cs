/*
 * Every TiempoLanzamiento seconds, spawns a copy of Disparo at this object's position and
 * rotation. It pushes the copy with an impulse of minus VelocidadAtaque along the local axis named
 * by MovimientoEn, renames it to NombreObjeto and destroys it after TiempoVidaDisparo seconds.
 */
using UnityEngine;

public class DisparoEspada : MonoBehaviour {
	public float TiempoLanzamiento;
	private float TiempoActivo;
	public GameObject Disparo;
	private GameObject DisparoClon;
	public string MovimientoEn;	
	public int TiempoVidaDisparo;
	public string NombreObjeto;
	public float VelocidadAtaque = 30;
	
	
	// Update is called once per frame
	void Update () {
		// Time accumulates in seconds; with TiempoLanzamiento 0.5 at 60 fps, about 0.0167 is added
		// per frame, so a shot spawns roughly every 31 frames.
		TiempoActivo += 1 * Time.deltaTime;
		
		if(TiempoActivo > TiempoLanzamiento){
			
			TiempoActivo = 0;
			
			if(MovimientoEn == "z" || MovimientoEn == "Z"){
				
				DisparoClon =(GameObject)Instantiate(Disparo,transform.position,transform.rotation);
				// The minus sign sends the copy toward the spawner's local minus Z; a negative
				// VelocidadAtaque would send it toward plus Z instead.
				DisparoClon.rigidbody.AddRelativeForce(0,0,-VelocidadAtaque,ForceMode.Impulse);
				DisparoClon.name =  NombreObjeto;
				Destroy(DisparoClon,TiempoVidaDisparo);
			}
			
			
			if(MovimientoEn == "y" || MovimientoEn == "Y"){
				
				DisparoClon =(GameObject)Instantiate(Disparo,transform.position,transform.rotation);
				DisparoClon.rigidbody.AddRelativeForce(0,-VelocidadAtaque,0,ForceMode.Impulse);
				DisparoClon.name =  NombreObjeto;
				Destroy(DisparoClon,TiempoVidaDisparo);
			}
			
			
			if(MovimientoEn == "x" || MovimientoEn == "X"){
				
				DisparoClon =(GameObject)Instantiate(Disparo,transform.position,transform.rotation);
				DisparoClon.rigidbody.AddRelativeForce(-VelocidadAtaque,0,0,ForceMode.Impulse);
				DisparoClon.name =  NombreObjeto;
				Destroy(DisparoClon,TiempoVidaDisparo);
			}
			
		}
	}
}
