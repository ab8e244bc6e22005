using UnityEngine;

/// <summary>
/// Boss that fires one Disparo copy every TiempoLanzamiento seconds along the negative local axis
/// named by MovimientoEn.
/// </summary>
public class JefeFinal1 : MonoBehaviour {
	
	// Cada cuanto Disparara
	public float TiempoLanzamiento;
	private float TiempoActivo;
	
	// Cuanto tiempo viven los Misiles
	public int TiempoVidaDisparo;
	
	// La velocidad se Inicializa en 30;
	public float VelocidadAtaque = 30;
	
	// Coje un Objeto que es el disparo.
	public GameObject Disparo;
	private GameObject DisparoClon;
	
	// La posicion que debe mirar a la hora de disparar o saber en que eje movimiento actua el jefe final.
	public string MovimientoEn;
	
	// El Protagonista al cual seguira apuntando y disparara.
	public GameObject Protagonista;
	
	void Update () {
		TiempoActivo += 1 * Time.deltaTime;
		// Resetting to 0 drops the leftover frame time. If MovimientoEn is not x, y or z in either
		// case, the timer still resets but nothing fires.
		if(TiempoActivo > TiempoLanzamiento){
			TiempoActivo =0;
			// Se cogera si se esta en Z.
			if(MovimientoEn == "z" || MovimientoEn == "Z"){
				// Informacion del proyectil
				DisparoClon = (GameObject)Instantiate(Disparo, transform.position, transform.rotation);
				// The impulse is relative to the clone, which copies the boss rotation. Disparo
				// must carry a Rigidbody.
				DisparoClon.rigidbody.AddRelativeForce(0,0,-VelocidadAtaque, ForceMode.Impulse);
				// Destruye el tiempo que le vea coloca en Inspector.
				Destroy(DisparoClon, TiempoVidaDisparo);
			}
			// Se cogera si se esta en Y.
			if(MovimientoEn == "y" || MovimientoEn == "Y"){
				// Informacion del proyectil
				DisparoClon = (GameObject)Instantiate(Disparo, transform.position, transform.rotation);
				DisparoClon.rigidbody.AddRelativeForce(0,-VelocidadAtaque,0, ForceMode.Impulse);
				// Destruye el tiempo que le vea coloca en Inspector.
				Destroy(DisparoClon, TiempoVidaDisparo);
			}
			// Se cogera si se esta en X.
			if(MovimientoEn == "x" || MovimientoEn == "X"){
				// Informacion del proyectil.
				DisparoClon = (GameObject)Instantiate(Disparo, transform.position, transform.rotation);
				DisparoClon.rigidbody.AddRelativeForce(-VelocidadAtaque,0,0, ForceMode.Impulse);
				// Destruye el tiempo que le vea coloca en Inspector.
				Destroy(DisparoClon, TiempoVidaDisparo);
			}
		}
	}
}
