using UnityEngine;
using com.soomla.unity;
using com.soomla.unity.example;

/// <summary>
/// Main menu drawn with immediate-mode GUI on a fixed 800x640 layout. It shows the rating prompt,
/// the world picker or the control options page.
/// </summary>
public class InterfazMenuPrinc : MonoBehaviour {
	
	// Se Inicializan las variables.
	// Variables del escalado.
	private Vector3 scale;
	/// <summary>
	/// Every Rect in OnGUI is in this 800x640 design space and is stretched to the real screen. For
	/// example, a 1600x960 screen gives a scale of 2 by 1.5.
	/// </summary>
	private float originalWidth = 800.0f;
	private float originalHeight = 640.0f;
	// Se inicializa para utilizar el boton en blanco.
	public GUIStyle estiloEnBlanco;
	// Carga los comentarios al arrancar y le borra de ver los comentarios
	private bool comentarAplicacion = false;
	// Sirve para cargar la textura de los comentarios.
	public Texture2D comentarAplicacionTextura;
	// Sirve para desloquear el mundo superior.
	public bool comprarConDinero = false;
	// Mundo seleccionado.
	private int mundoSeleccinado = 1;
	// Cambiar Mundos.
	public bool menuOpciones = false;
	// Creado para invocar la escena de carga y que luego invoque la escena que quiera.
	private float tiempoCargar = 0.0f;
	private bool invocarEscena = false;
	// La textura de Carga.
	public Texture2D texturaCargando;
	private string cadenaInvocar;
	
	// Cargar el objeto del arbitro.
	private static GameObject arbitroCambio;
	private static ArbitroCambio controlArbitroCambio;
	
	// se Inicializa para la interfaz menu principal/Opciones BACKGROUND
	public Texture2D imagenPrincipal;
	// Crea las diferentes imagenes de menu opciones
	public Texture2D[] menuOpcionesImagenes = new Texture2D[3];
	// se Inicializa para el menu principal parte inferior texturas.
	public Texture2D entrarAlMundo;
	// Crear los iconos de los laterales.
	public Texture2D[] iconosMundos = new Texture2D[6];
	// Crear las iamgenes de seleccionMundos.
	public Texture2D[] seleccionMundos = new Texture2D[5];
	
	// Se utiliza el Start.
	void Start() {
		
		// cargar los objetos
		arbitroCambio = GameObject.Find("ArbitroCambio");
		
		// cargar objetos y scripts
		controlArbitroCambio = arbitroCambio.GetComponent<ArbitroCambio>();
		
		// Keeps the device screen from dimming while the menu is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// Poner el tiempo a velocidad normal.
		Time.timeScale = 1;

		// Comprobar si los comentarios estan activos o no.
		if(PlayerPrefs.GetInt("ComentarAplicacion") == 1) {
			print("Pantalla de Comentarios");
			comentarAplicacion = true;
		}
		
	}
	
	void OnGUI() {
		// Se escalan Dinamicamente.
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		// The matrix is saved here and restored at the end of OnGUI so the scaling does not leak
		// into other GUI drawing.
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		// Se dibuja el Background.
		GUI.DrawTexture(new Rect(0, 0, 800, 640), imagenPrincipal);
		
		// Se define Posicion de los iconos de los lados.
		Rect RectIconoMundosL1 = new Rect(8, 80, 120f, 120f);
		Rect RectIconoMundosL2 = new Rect(8, 200, 120f, 120f);
		Rect RectIconoMundosL3 = new Rect(8, 320, 120f, 120f);
		Rect RectIconoMundosR1 = new Rect(672, 80, 120f, 120f);
		Rect RectIconoMundosR2 = new Rect(672, 200, 120f, 120f);
		Rect RectIconoMundosR3 = new Rect(672, 320, 120f, 120f);
		
		
		// Dibuja los comentarios en el arranque del Menu Principal.
		if(comentarAplicacion == true) {
			print("Pantalla de Comentarios");
			// Se dibuja la Pantalla de comentarios
			GUI.DrawTexture(new Rect(0, 0, 800, 640), comentarAplicacionTextura);
			// Boton para ir a comentar
			if (GUI.Button (new Rect (95, 320, 270, 80), " ", estiloEnBlanco)) {
				// Both prompt buttons store 0, so the prompt does not come back on later starts.
				PlayerPrefs.SetInt("ComentarAplicacion", 0);
				comentarAplicacion = false;
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.zalreren.bownrd");
			}
			// Boton para salir de esta ventana.
			if (GUI.Button (new Rect (425, 320, 270, 80), " ", estiloEnBlanco)) {
				PlayerPrefs.SetInt("ComentarAplicacion", 0);
				comentarAplicacion = false;
			}
		}
		// Menu principal.
		else if(menuOpciones == false) {
			// Se dibuja la interfaz del menu principal.
			GUI.DrawTexture(new Rect(0, 0, 800, 640), entrarAlMundo);
			

			// Condiciones de seleccion de mundos y desbloqueo de MundosSuperiores.
			if(PlayerPrefs.GetInt("NivelDesbloqueado") > 0) {
				// Boton1 Cuadro de Cambio de Mundo
				if (GUI.Button (RectIconoMundosL1, " ", estiloEnBlanco)) {
					// Only these buttons change mundoSeleccinado, so it stays in 1..5. The preview
					// indexes seleccionMundos with it minus one.
					mundoSeleccinado = 1;
				}
				// Se dibuja el cuadro de Mundo Desbloqueado.
				GUI.DrawTexture(RectIconoMundosL1, iconosMundos[0]);
			} else {
				// Se dibuja el cuadro de Mundo Desbloqueado.
				GUI.DrawTexture(RectIconoMundosL1, iconosMundos[5]);
			}
			// NivelDesbloqueado counts unlocked worlds. World n gets a button only when the value
			// is above n-1. Locked slots only draw a texture.
			if(PlayerPrefs.GetInt("NivelDesbloqueado") > 1) {
				// Boton2 Cuadro de Cambio de Mundo
				if (GUI.Button (RectIconoMundosL2, " ", estiloEnBlanco)) {
					mundoSeleccinado = 2;
				}
				// Se dibuja el cuadro de Mundo Desbloqueado.
				GUI.DrawTexture(RectIconoMundosL2, iconosMundos[1]);
			} else {
				// Se dibuja el cuadro de Mundo Desbloqueado.
				GUI.DrawTexture(RectIconoMundosL2, iconosMundos[5]);
			}
			if(PlayerPrefs.GetInt("NivelDesbloqueado") > 2) {
				// Boton3 Cuadro de Cambio de Mundo
				if (GUI.Button (RectIconoMundosL3, " ", estiloEnBlanco)) {
					mundoSeleccinado = 3;
				}
				// Se dibuja el cuadro de Mundo Desbloqueado.
				GUI.DrawTexture(RectIconoMundosL3, iconosMundos[2]);
			} else {
				// Se dibuja el cuadro de Mundo Desbloqueado.
				GUI.DrawTexture(RectIconoMundosL3, iconosMundos[5]);
			}
			if(PlayerPrefs.GetInt("NivelDesbloqueado") > 3) {
				// Boton4 Cuadro de Cambio de Mundo
				if (GUI.Button (RectIconoMundosR1, " ", estiloEnBlanco)) {
					mundoSeleccinado = 4;
				}
				// Se dibuja el cuadro de Mundo Desbloqueado.
				GUI.DrawTexture(RectIconoMundosR1, iconosMundos[3]);
			} else {
				// Se dibuja el cuadro de Mundo Desbloqueado.
				GUI.DrawTexture(RectIconoMundosR1, iconosMundos[5]);
			}
			if(PlayerPrefs.GetInt("NivelDesbloqueado") > 4) {
				// Boton5 Cuadro de Cambio de Mundo
				if (GUI.Button (RectIconoMundosR2, " ", estiloEnBlanco)) {
					mundoSeleccinado = 5;
				}
				// Se dibuja el cuadro de Mundo Desbloqueado.
				GUI.DrawTexture(RectIconoMundosR2, iconosMundos[4]);
			} else {
				// Se dibuja el cuadro de Mundo Desbloqueado.
				GUI.DrawTexture(RectIconoMundosR2, iconosMundos[5]);
			}

			// Se dibuja la imagen del mundo seleccionado.
			GUI.DrawTexture(new Rect(210, 70, 380, 380), seleccionMundos[mundoSeleccinado -1]);

			// Boton parte Inferior central, entrar en mundo.
			if (GUI.Button (new Rect (150, 425, 495, 80), " ", estiloEnBlanco)) {
				// The scene name comes from the world number, e.g. world 3 loads "Nivel3Menu".
				// Each such scene must be in the build.
				Application.LoadLevel ("Nivel" + mundoSeleccinado + "Menu");
			}
			
			// Boton Opciones.
			if (GUI.Button (new Rect (22, 544, 80, 80), " ", estiloEnBlanco)) {
				// The options page replaces this branch from the next OnGUI pass.
				menuOpciones = true;
			}
			// Boton Salir.
			if (GUI.Button (new Rect (462, 544, 80, 80), " ", estiloEnBlanco)) {
				Application.Quit();
			}
		}
		// Cuando esta seleccionado la opcion de menu opciones.
		else {
			// Se dibuja la interfaz del Opciones.
			if (PlayerPrefs.GetInt ("acelerometro") == 0) {
				// The background mirrors the saved controls: acelerometro 0 shows image 2,
				// otherwise modoAcelerometro 0 shows image 0 and 1 shows image 1.
				GUI.DrawTexture (new Rect (0, 0, 800, 640), menuOpcionesImagenes [2]);
			} else if (PlayerPrefs.GetInt ("modoAcelerometro") == 0) {
				GUI.DrawTexture (new Rect (0, 0, 800, 640), menuOpcionesImagenes [0]);
			} else {
				GUI.DrawTexture (new Rect (0, 0, 800, 640), menuOpcionesImagenes [1]);
			}
			
			// Boton Modo clasico
			if (GUI.Button (new Rect (90, 200, 210, 280), "", estiloEnBlanco)) {
				PlayerPrefs.SetInt("acelerometro", 1);
				PlayerPrefs.SetInt("modoAcelerometro", 0);
			}
			// Boton Modo TouchScree
			if (GUI.Button (new Rect (310, 200, 200, 280), "", estiloEnBlanco)) {
				PlayerPrefs.SetInt("acelerometro", 1);
				PlayerPrefs.SetInt("modoAcelerometro", 1);
			}
			// Boton Modo Desactivado acelerometro
			if (GUI.Button (new Rect (520, 200, 190, 280), "", estiloEnBlanco)) {
				// Only acelerometro is cleared here. modoAcelerometro keeps its last value, so the
				// previous tilt mode returns when tilt is chosen again.
				PlayerPrefs.SetInt("acelerometro", 0);
			}
			
			// This uses the same Rect as the Options button, so one spot toggles the page. Escape,
			// the Android back key, also returns.
			if (GUI.Button (new Rect (22, 544, 80, 80), " ", estiloEnBlanco) || Input.GetKeyDown(KeyCode.Escape)) {
				menuOpciones = false;
			}
		}
		
		// Boton de la ayuda.
		if (GUI.Button (new Rect (118, 544, 80f, 80), " ", estiloEnBlanco)) {
			// The help, store and last buttons sit outside the page branches, so they are live on
			// every page, including the prompt.
			Application.OpenURL("http://zalreren.es/juegos/Bown3d.html");
		}
		// Boton desbloqueados por dinero.
		if (GUI.Button (new Rect (214, 544, 80, 80), " ", estiloEnBlanco)) {
			// Abre la tienda para desbloquear niveles.
			if(PlayerPrefs.GetInt("NivelDesbloqueado") < 5) {
				// Purchase is only offered while fewer than 5 worlds are unlocked. Store
				// exceptions are logged and swallowed so the GUI keeps drawing.
				try{
					StoreController.BuyMarketItem(ControlTienda.PaqueteNivelSuperior.MarketItem.ProductId);
					Debug.Log ("Intentando Comprar NivelS uperior (Codigo: " + ControlTienda.PaqueteNivelSuperior.MarketItem.ProductId);
				} catch (System.Exception e) {
					Debug.Log(ControlTienda.PaqueteNivelSuperior.MarketItem.ProductId + " Error: " + e.Message);
				}
			}
		}
		if (GUI.Button (new Rect (564, 544, 210, 80), " ", estiloEnBlanco)) {
			controlArbitroCambio.CambioInterfaces(0);
		}
		
		// Pantalla de carga al invocar Interfaces.
		if(tiempoCargar > 0) {
			GUI.DrawTexture(new Rect(0, 0, 800, 640), texturaCargando);
			// The timer counts up once it is positive. The loading texture is drawn until 0.3 s,
			// then the scene loads. invocarEscena stops repeat loads, since OnGUI runs several
			// times per frame.
			tiempoCargar += 1 * Time.deltaTime;
			if(tiempoCargar >= 0.3 && invocarEscena == false) {
				Application.LoadLevel(cadenaInvocar);
				invocarEscena = true;
			}
		}
		
		// Se añade el scaleo
		GUI.matrix = svMat; // restore matrix
		
	}
	
	/// <summary>
	/// Static pass-throughs, so callers need no reference to a menu instance.
	/// </summary>
	public static void StoreOpening() {
		StoreController.StoreOpening();
	}
	public static void StoreClosing() {
		StoreController.StoreClosing();
	}
}
