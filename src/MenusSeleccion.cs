/*
 * Draws a level-select screen for one world, nivelSeleccion, in a virtual 800x640 layout scaled to
 * the real screen. It shows six phase slots whose lock state and star images come from PlayerPrefs
 * keys built as "Nivel" + world + "Fase" + slot. A pressed slot stores its scene name and starts
 * tiempoCargar; later OnGUI calls draw a loading image and load the scene once tiempoCargar
 * reaches 0.2. A second page, toggled by menuOpciones, stores the acelerometro and
 * modoAcelerometro settings, and cuadroCerrado keeps the Escape press that closes that page from
 * also leaving the menu.
 */
using UnityEngine;

public class MenusSeleccion : MonoBehaviour {
    
    Vector3 scale;
	//Estilo de el menú.
	public GUIStyle estiloNiveles;
	public GUIStyle estiloEnBlanco;
	//Ancho de la pantalla para ajustes.
	private float originalWidth = 800f;
	private float originalHeight = 640f;
	public GUIStyle estiloEstrellas;
	public GUIStyle estiloCandado;
	/// <summary>
	/// World number placed into every PlayerPrefs key; with 2, the first slot reads the key
	/// Nivel2Fase1.
	/// </summary>
	public int nivelSeleccion;
	private string cadenaCrear;
	/// <summary>
	/// Scene name to load, set by the last pressed button and read only when tiempoCargar reaches
	/// 0.2.
	/// </summary>
	private string cadenaInvocar;
	public bool menuOpciones;
	/// <summary>
	/// Index i is drawn when a slot's stored value is i+1, so values 1 to 4 map to indexes 0 to 3.
	/// </summary>
	public Texture2D[] estrellasPuntuacion = new Texture2D[4];
	public Texture2D[] menuOpcionesImagenes = new Texture2D[3];
	public Texture2D imagenPrincipal;
	/// <summary>
	/// A value of 0 means idle; a button sets it to 0.1, and it then grows by Time.deltaTime on
	/// every OnGUI call until it reaches 0.2.
	/// </summary>
	private float tiempoCargar;
	/// <summary>
	/// Latches after the first LoadLevel, so the later OnGUI calls made while the scene switches do
	/// not request it again.
	/// </summary>
	private bool invocarEscena;
	// The frame in which the options page was closed: Escape in that frame does not leave the menu.
	private int cuadroCerrado = -1;
		public Texture2D texturaCargando;
	//Cuando arranca.
	void Start(){
		//Asigna la velocidad 1:1
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Time.timeScale carries over from the previous scene; at 0, Time.deltaTime would be 0 and
		// tiempoCargar would never reach 0.2.
		Time.timeScale = 1;
		
		
	}
	//Cuando interactua con la interface.
	void OnGUI(){
		//Escala.
		scale.x = Screen.width/originalWidth;
		// On a 1600x1280 screen both factors are 2, so the layout fills the screen; unequal ratios
		// stretch it.
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		//Habilita ajuste de escala.
		Matrix4x4 svMat = GUI.matrix;
		// Every Rect below is in 800x640 units because of this matrix; svMat is restored at the
		// end so the scaling does not leak past this method.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		//Añade la imagen del logo.
		GUI.DrawTexture(new Rect(0,0,800,640),imagenPrincipal);
		if(GUI.Button(new Rect(54+64,480+64,80,80)," ",estiloEnBlanco)){
			//Descarga Android.
			Application.OpenURL("http://downloads.example/juegos/Bown3d.html");
		}
		
		if(GUI.Button(new Rect(214+0,480+64,80,80)," ",estiloEnBlanco)){
			Application.LoadLevel("MenuTienda");
		}
		
		
		
		Rect rectBoton1 = new Rect(60,80,305,90);
		Rect rectBoton2 = new Rect(435,80,305,90);
		
		Rect rectBoton3 = new Rect(60,80+150,305,90);
		Rect rectBoton4 = new Rect(435,80+150,305,90);
		
		
		Rect rectBoton5 = new Rect(60,230+150,305,90);
		Rect rectBoton6 = new Rect(435,230+150,305,90);
		
		
		if(menuOpciones == false){
			
		
			// PlayerPrefs.GetInt returns 0 for a missing key, so a slot is locked only when its
			// key holds a negative value.
			cadenaCrear = "Nivel" + nivelSeleccion + "Fase" + 1;
		

			if (PlayerPrefs.GetInt(cadenaCrear) >= 0){
				if(GUI.Button(rectBoton1,"Nivel 1",estiloNiveles)){
					cadenaInvocar = "Nivel" + nivelSeleccion + "Fase" + 1;
					// Only starts the countdown; the scene loads in a later OnGUI call.
					tiempoCargar = 0.1f;
				}
				
				GUI.Label(new Rect(130,165,170,60)," ",estiloEstrellas);
			
			
			
			}else{
			
				GUI.Label(rectBoton1," ",estiloCandado);
			
			}

			cadenaCrear = "Nivel" + nivelSeleccion + "Fase" + 2;
			
			
			if (PlayerPrefs.GetInt(cadenaCrear) >= 0){
				if(GUI.Button(rectBoton2,"Nivel 2",estiloNiveles)){
					cadenaInvocar = "Nivel" + nivelSeleccion + "Fase" + 2;
					tiempoCargar = 0.1f;
				}
				
				GUI.Label(new Rect(130+375,165,170,60)," ",estiloEstrellas);
				
				
				
			}else{
				
				GUI.Label(rectBoton2," ",estiloCandado);
				
			}

			cadenaCrear = "Nivel" + nivelSeleccion + "Fase" + 3;
			
			
			if (PlayerPrefs.GetInt(cadenaCrear) >= 0){
				if(GUI.Button(rectBoton3,"Nivel 3",estiloNiveles)){
					cadenaInvocar = "Nivel" + nivelSeleccion + "Fase" + 3;
					tiempoCargar = 0.1f;
				}
				
				GUI.Label(new Rect(130,315,170,60)," ",estiloEstrellas);
				
				
				
			}else{
				
				GUI.Label(rectBoton3," ",estiloCandado);
				
			}
		
			cadenaCrear = "Nivel" + nivelSeleccion + "Fase" + 4;
			
			
			if (PlayerPrefs.GetInt(cadenaCrear) >= 0){
				if(GUI.Button(rectBoton4,"Nivel 4",estiloNiveles)){
					cadenaInvocar = "Nivel" + nivelSeleccion + "Fase" + 4;
					tiempoCargar = 0.1f;
				}
				
				GUI.Label(new Rect(130+375,315,170,60)," ",estiloEstrellas);
				
				
				
			}else{
				
				GUI.Label(rectBoton4," ",estiloCandado);
				
			}
		

			cadenaCrear = "Nivel" + nivelSeleccion + "Fase" + 5;
			
			
			if (PlayerPrefs.GetInt(cadenaCrear) >= 0){
				if(GUI.Button(rectBoton5,"Nivel 5",estiloNiveles)){
					cadenaInvocar = "Nivel" + nivelSeleccion + "Fase" + 5;
					tiempoCargar = 0.1f;
				}
				
				GUI.Label(new Rect(130,465,170,60)," ",estiloEstrellas);
				
				
				
			}else{
				
				GUI.Label(rectBoton5," ",estiloCandado);
				
			}
			
			cadenaCrear = "Nivel" + nivelSeleccion + "Fase" + 6;
			
			
			if (PlayerPrefs.GetInt(cadenaCrear) >= 0){
				// The sixth slot is labelled Final but still loads the Fase6 scene of this world.
				if(GUI.Button(rectBoton6,"Final",estiloNiveles)){
					cadenaInvocar = "Nivel" + nivelSeleccion + "Fase" + 6;
					tiempoCargar = 0.1f;
				}
				
				GUI.Label(new Rect(130+375,465,170,60)," ",estiloEstrellas);
				
				
				
			}else{
				
				GUI.Label(rectBoton6," ",estiloCandado);
				
			}
			
			// The buttons above are still live under the loading image; a second click resets
			// tiempoCargar to 0.1 and may change cadenaInvocar.
			if(tiempoCargar > 0){
				GUI.DrawTexture(new Rect(0,0,800,640),texturaCargando);
				tiempoCargar += 1*Time.deltaTime;
				// Starting from 0.1 and adding about 0.0167 per call, this passes 0.2 after about
				// six calls.
				if(tiempoCargar >= 0.2f && invocarEscena == false){
					
					Application.LoadLevel(cadenaInvocar);
					invocarEscena = true;
					
				}
			}
			
			

			// Star pass: a stored value of 3 on Fase1 draws estrellasPuntuacion[2] at (130,165),
			// while 0 (which includes a missing key) or any value above 4 draws nothing.
			cadenaCrear = "Nivel" + nivelSeleccion + "Fase" + 1;
			
			if (PlayerPrefs.GetInt(cadenaCrear) == 1){
				GUI.DrawTexture(new Rect(130,165,170,60),estrellasPuntuacion[0]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 2){
				GUI.DrawTexture(new Rect(130,165,170,60),estrellasPuntuacion[1]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 3){
				GUI.DrawTexture(new Rect(130,165,170,60),estrellasPuntuacion[2]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 4){
				GUI.DrawTexture(new Rect(130,165,170,60),estrellasPuntuacion[3]);
			}
			
			cadenaCrear = "Nivel" + nivelSeleccion + "Fase" + 2;
			
			if (PlayerPrefs.GetInt(cadenaCrear) == 1){
				GUI.DrawTexture(new Rect(130+375,165,170,60),estrellasPuntuacion[0]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 2){
				GUI.DrawTexture(new Rect(130+375,165,170,60),estrellasPuntuacion[1]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 3){
				GUI.DrawTexture(new Rect(130+375,165,170,60),estrellasPuntuacion[2]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 4){
				GUI.DrawTexture(new Rect(130+375,165,170,60),estrellasPuntuacion[3]);
			}
			
			
			
			cadenaCrear = "Nivel" + nivelSeleccion + "Fase" + 3;
			
			if (PlayerPrefs.GetInt(cadenaCrear) == 1){
				GUI.DrawTexture(new Rect(130,165+150,170,60),estrellasPuntuacion[0]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 2){
				GUI.DrawTexture(new Rect(130,165+150,170,60),estrellasPuntuacion[1]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 3){
				GUI.DrawTexture(new Rect(130,165+150,170,60),estrellasPuntuacion[2]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 4){
				GUI.DrawTexture(new Rect(130,165+150,170,60),estrellasPuntuacion[3]);
			}
			
			
			cadenaCrear = "Nivel" + nivelSeleccion + "Fase" + 4;
			
			if (PlayerPrefs.GetInt(cadenaCrear) == 1){
				GUI.DrawTexture(new Rect(130+375,165+150,170,60),estrellasPuntuacion[0]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 2){
				GUI.DrawTexture(new Rect(130+375,165+150,170,60),estrellasPuntuacion[1]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 3){
				GUI.DrawTexture(new Rect(130+375,165+150,170,60),estrellasPuntuacion[2]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 4){
				GUI.DrawTexture(new Rect(130+375,165+150,170,60),estrellasPuntuacion[3]);
			}
			
			

			
			
			cadenaCrear = "Nivel" + nivelSeleccion + "Fase" + 5;
			
			if (PlayerPrefs.GetInt(cadenaCrear) == 1){
				GUI.DrawTexture(new Rect(130,465,170,60),estrellasPuntuacion[0]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 2){
				GUI.DrawTexture(new Rect(130,465,170,60),estrellasPuntuacion[1]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 3){
				GUI.DrawTexture(new Rect(130,465,170,60),estrellasPuntuacion[2]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 4){
				GUI.DrawTexture(new Rect(130,465,170,60),estrellasPuntuacion[3]);
			}
			
			cadenaCrear = "Nivel" + nivelSeleccion + "Fase" + 6;
			
			if (PlayerPrefs.GetInt(cadenaCrear) == 1){
				GUI.DrawTexture(new Rect(130+375,465,170,60),estrellasPuntuacion[0]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 2){
				GUI.DrawTexture(new Rect(130+375,465,170,60),estrellasPuntuacion[1]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 3){
				GUI.DrawTexture(new Rect(130+375,465,170,60),estrellasPuntuacion[2]);
			}else if(PlayerPrefs.GetInt(cadenaCrear) == 4){
				GUI.DrawTexture(new Rect(130+375,465,170,60),estrellasPuntuacion[3]);
			}
			
			
			
			if(GUI.Button(new Rect(22,480+64,80,80)," ",estiloEnBlanco)){
				//Invocar Menu.
				menuOpciones = true;
			
			}
			
			// Escape stays down for the whole frame, and OnGUI runs several times per frame.
			// Ignoring it in the frame stored in cuadroCerrado keeps the press that just closed
			// the options page from also starting the load of MenuPrincipal.
			if(GUI.Button(new Rect(500+64,480+64,210,80)," ",estiloEnBlanco) || (Input.GetKeyDown(KeyCode.Escape) && cuadroCerrado != Time.frameCount)){
				//Invocar Menu.
				cadenaInvocar = "MenuPrincipal";
				tiempoCargar = 0.1f;
			}
		
		}else{
			
			// When acelerometro is 0, image 2 is shown whatever modoAcelerometro holds; otherwise
			// modoAcelerometro 0 shows image 0, and any other value shows image 1.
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
				
				// Only acelerometro changes here; modoAcelerometro keeps its last value, and both
				// other buttons overwrite it.
				PlayerPrefs.SetInt("acelerometro",0);

				
			}
			
			
			
			if(GUI.Button(new Rect(22,480+64,80,80)," ",estiloEnBlanco)){
				//Invocar Menu.
				menuOpciones = false;
				
			}
			
			if(GUI.Button(new Rect(500+64,480+64,210,80)," ",estiloEnBlanco)|| Input.GetKeyDown(KeyCode.Escape)){
				//Invocar Menu.
				menuOpciones = false;
				// Records the closing frame for the Escape guard on the level page; the
				// bottom-left button does not record it.
				cuadroCerrado = Time.frameCount;
				
			}
			
		}
		//Devuelve la escala.
		GUI.matrix = svMat;
		
	}
}
