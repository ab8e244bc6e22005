/*
 * Draws a one-slot selection screen in the same virtual 800x640 layout, scaled to the real screen.
 * The slot's lock state and stars come from the PlayerPrefs key built as "Nivel" + nivelSeleccion
 * + "Fase1". Pressing the slot starts tiempoCargar, and once it reaches 0.2 the NivelFinal scene
 * loads. The options page stores the acelerometro and modoAcelerometro settings, while the
 * bottom-right button loads MenuPrincipal directly.
 */
using UnityEngine;

public class MenusSeleccionFinal : MonoBehaviour {
	
	Vector3 scale;
	//Estilo de el menú.
	public GUIStyle estiloNiveles;
	public GUIStyle estiloEnBlanco;
	//Ancho de la pantalla para ajustes.
	private float originalWidth = 800f;
	private float originalHeight = 640f;
	public GUIStyle estiloEstrellas;
	public GUIStyle estiloCandado;
	public int nivelSeleccion;
	private string cadenaCrear;
	private string cadenaInvocar;
	public bool menuOpciones;
	public Texture2D[] estrellasPuntuacion = new Texture2D[4];
public Texture2D[] menuOpcionesImagenes = new Texture2D[3];
	private float tiempoCargar;
	private bool invocarEscena;
	public Texture2D texturaCargando;
	public Texture2D imagenPrincipal;
	//Cuando arranca.
	void Start(){
		// Time.timeScale is not set here, so the loading countdown depends on the time scale this
		// scene starts with.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
	}
	//Cuando interactua con la interface.
	void OnGUI(){
		//Escala.
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		//Habilita ajuste de escala.
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		//Añade la imagen del logo.
		GUI.DrawTexture(new Rect(0,0,800,640),imagenPrincipal);
		if(GUI.Button(new Rect(54+64,480+64,80,80)," ",estiloEnBlanco)){
			//Descarga Android.
			Application.OpenURL("http://downloads.example/juegos/Bown3d.html");
		}
		
		GUI.Button(new Rect(214+0,480+64,80,80)," ",estiloEnBlanco);
		
		
		
		
		// One large slot, with its star area to its right at rectEstrellasAjuste.
		Rect rectBoton1 = new Rect(40,100,405,405);
		
		
		if(menuOpciones == false){
			
			
			cadenaCrear = "Nivel" + nivelSeleccion + "Fase" + 1;
			
			// The slot is locked only when the stored value is negative; a missing key reads as 0,
			// so the slot shows as open.
			if (PlayerPrefs.GetInt(cadenaCrear) >= 0){
				if(GUI.Button(rectBoton1," ",estiloNiveles)){
					// No target name is stored; the countdown always ends in NivelFinal.
					tiempoCargar = 0.1f;
				}
				
				GUI.Label(new Rect(500,165,230,100)," ",estiloEstrellas);
				
				
				
			}else{
				
				GUI.Label(rectBoton1," ",estiloCandado);
				
			}
			
			if(tiempoCargar > 0){
				GUI.DrawTexture(new Rect(0,0,800,640),texturaCargando);
				tiempoCargar += 1*Time.deltaTime;
				// invocarEscena stops later OnGUI calls from calling LoadLevel again while the
				// scene switches.
				if(tiempoCargar >= 0.2f && invocarEscena == false){
					
					Application.LoadLevel("NivelFinal");
					invocarEscena = true;
					
				}
			}
			
			Rect rectEstrellasAjuste = new Rect(500,165,230,100);

			cadenaCrear = "Nivel" + nivelSeleccion + "Fase" + 1;
			
			// Stored values 1 to 4 choose estrellasPuntuacion[0] to [3]; for example, 2 draws
			// index 1, and 0 draws nothing.
			if (PlayerPrefs.GetInt(cadenaCrear) == 1){
				GUI.DrawTexture(rectEstrellasAjuste,estrellasPuntuacion[0]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 2){
				GUI.DrawTexture(rectEstrellasAjuste,estrellasPuntuacion[1]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 3){
				GUI.DrawTexture(rectEstrellasAjuste,estrellasPuntuacion[2]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 4){
				GUI.DrawTexture(rectEstrellasAjuste,estrellasPuntuacion[3]);
			}
			
			
			if(GUI.Button(new Rect(22,480+64,80,80)," ",estiloEnBlanco)){
				//Invocar Menu.
				menuOpciones = true;
				
			}
			
			// Loads MenuPrincipal at once, without the loading image; Escape is not checked on
			// this screen.
			if(GUI.Button(new Rect(500+64,480+64,210,80)," ",estiloEnBlanco)){
				//Invocar Menu.
				Application.LoadLevel("MenuPrincipal");
				
			}
			
		}else{
			
			// acelerometro 0 shows image 2; otherwise modoAcelerometro 0 shows image 0, and any
			// other value shows image 1.
			if(PlayerPrefs.GetInt("acelerometro") == 0){
				
				GUI.DrawTexture(new Rect(0,0,800,640),menuOpcionesImagenes[2]);
				
				
			}else{
				if(PlayerPrefs.GetInt("modoAcelerometro") == 0){
					GUI.DrawTexture(new Rect(0,0,800,640),menuOpcionesImagenes[0]);
				}else{
					GUI.DrawTexture(new Rect(0,0,800,640),menuOpcionesImagenes[1]);
				}
			}
			
			if(GUI.Button(new Rect(90+0,200,210,280),string.Empty,estiloEnBlanco)){
				
				PlayerPrefs.SetInt("acelerometro",1);
				PlayerPrefs.SetInt("modoAcelerometro",0);
				
			}
			
			if(GUI.Button(new Rect(310,200,200,280),string.Empty,estiloEnBlanco)){
				
				PlayerPrefs.SetInt("acelerometro",1);
				PlayerPrefs.SetInt("modoAcelerometro",1);
			}
			
			
			if(GUI.Button(new Rect(520,200,190,280),string.Empty,estiloEnBlanco)){
				
				PlayerPrefs.SetInt("acelerometro",0);
				
			}
			
			
			
			// Both bottom buttons only close the options page.
			if(GUI.Button(new Rect(22,480+64,80,80)," ",estiloEnBlanco)){
				//Invocar Menu.
				menuOpciones = false;
				
			}
			
			if(GUI.Button(new Rect(500+64,480+64,210,80)," ",estiloEnBlanco)){
				//Invocar Menu.
				menuOpciones = false;
				
			}
			
		}
		//Devuelve la escala.
		GUI.matrix = svMat;
		
	}
}
