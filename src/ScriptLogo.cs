using UnityEngine;

/// <summary>
/// Splash screen that loads build index 1 after TiempoEstancia seconds.
/// </summary>
public class ScriptLogo : MonoBehaviour {
	
	//Contador De Saltar Escena.
	float ContadorSaltar;
	//Variable Para Elegir Cuanto Estará La Escena.
	public float TiempoEstancia = 2;
	



	// Use this for initialization
	void Start () {
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		ContadorSaltar += 1 * Time.deltaTime;
		
		if(ContadorSaltar >= TiempoEstancia){
			// Nothing stops this call from running again on the following frames until the scene
			// switch happens.
			Application.LoadLevel(1);
		}
		
	}
}
