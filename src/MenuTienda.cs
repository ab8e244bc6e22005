/*
 * Draws an in-game store with Unity's immediate-mode GUI in a fixed 800x640 layout scaled to the
 * screen, and switches between two views with the comprarConDinero flag. The item view shows a
 * grid of ten items whose owned state is read from the ArbitroTienda component. Picking an item
 * opens a description panel, where ComprobarPrecio checks the star and diamond prices before the
 * purchase is saved back through that component. The money view shows up to six paid packages and
 * passes the chosen one to ComprarConDinero, which starts a StoreController purchase and writes
 * its progress or error to anotacionesEventos. Start must find both ArbitroTienda and
 * ArbitroCambio first, since OnGUI reads them on every pass, and cuadroCerrado keeps one Escape
 * press from both closing a panel and leaving the store.
 */
using UnityEngine;
using com.soomla.unity.example;
using com.soomla.unity;

public class MenuTienda : MonoBehaviour {

	/// <summary>
	/// Per-axis factor from the 800x640 design size to the real screen. It is recomputed on every
	/// OnGUI pass, so a resolution change is picked up at once.
	/// </summary>
	private Vector3 scale;
	private float originalWidth 	= 800;  // define here the original resolution
	private float originalHeight 	= 640; // you used to create the GUI approx. in this resolution
	public GUIStyle estiloEnBlanco;
	public GUIStyle estiloDescripcion;
	public GUIStyle estiloDinero;
	public Texture2D imagenPrincipal;
	public Texture2D fondoDescripcion;
	public Texture2D botonComprar;
	public Texture2D botonComprarDiamanEstre;
	/// <summary>
	/// Indexed by item number 0 to 9 and read for every i in the grid loop, so each array needs at
	/// least ten entries even if its size is changed in the Inspector. iconosObjetosComprados holds
	/// the look used once an item is owned.
	/// </summary>
	public Texture2D[] iconosObjetos 		= new Texture2D[10];
	public Texture2D[] iconosObjetosComprados 	= new Texture2D[10];

	/// <summary>
	/// Seconds spent on the loading screen. The loading block in OnGUI only runs while this is
	/// above zero, and invocarEscena makes sure cadenaInvocar is loaded just once.
	/// </summary>
	private float tiempoCargar;
	private bool invocarEscena;
	public Texture2D texturaCargando;
	private string cadenaInvocar;

	/// <summary>
	/// Index 0 to 9 of the item whose description panel is open while descripcionActiva is true. It
	/// also selects the price in ComprobarPrecio and the text in textoDescripciones.
	/// </summary>
	private int numeroDescripcion;
	private bool descripcionActiva;
	/// <summary>
	/// Status line drawn in the description panel: the purchase result, the owned notice, or a
	/// blank after closing.
	/// </summary>
	private string estadoCompra;
	private int estrellasAGastar;	//Estrellas Consumidas por el objeto
	/// <summary>
	/// Shown under the money view, where ComprarConDinero writes the progress or error of a paid
	/// purchase.
	/// </summary>
	public string anotacionesEventos = " ";

	/// <summary>
	/// Selects the view OnGUI draws: false shows the item grid, true shows the paid packages.
	/// </summary>
	public bool comprarConDinero;
	/// <summary>
	/// One texture per paid package button, indexed as in ComprarConDinero. A null entry hides that
	/// button.
	/// </summary>
	public Texture2D[] texturaCompras = new Texture2D[6];
	// The frame in which a page of the store was closed: Escape in that frame does not leave the store.
	private int cuadroCerrado = -1;

	/// <summary>
	/// Static, so every MenuTienda shares the components found by the most recent Start.
	/// </summary>
	private static GameObject arbitroTienda;
	private static ArbitroTienda controlTienda;
	private static GameObject arbitroCambio;
	private static ArbitroCambio controlArbitroCambio;

	void Start(){
		// GameObject.Find returns null when no object has that name, and GetComponent would then
		// throw. Both objects must therefore exist in the scene when this menu starts.
		arbitroTienda = GameObject.Find("ArbitroTienda");
		controlTienda = arbitroTienda.GetComponent<ArbitroTienda>();
		arbitroCambio = GameObject.Find("ArbitroCambio");
		controlArbitroCambio = arbitroCambio.GetComponent<ArbitroCambio>();
		// Keeps the screen awake while this menu is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	void OnGUI(){
		scale.x 		= Screen.width/originalWidth; // calculate hor scale
		scale.y 		= Screen.height/originalHeight; // calculate vert scale
		scale.z 		= 1;
		var svMat 		= GUI.matrix; // save current matrix
		
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		// All rectangles are in 800x640 design units. On a 1600x1280 screen scale is (2, 2), so
		// this background fills the screen.
		GUI.DrawTexture(new Rect(0, 0, 800, 640), imagenPrincipal);
		if (!comprarConDinero){
			for (int i = 0; i < 10; i ++){
				int hPos;
				int hLabel;
				int vPos;
				int vLabel;
				// Items are laid out in three columns of four, four and two, spaced 110 units
				// apart vertically. For i = 5 the icon sits at (270, 180), and its click area,
				// inset by 18 and 20, sits at (288, 200).
				if (i < 4){
					hPos = 0;
					hLabel = 18;
					vPos = 70 + 110 * (i);
					vLabel = 90 + 110 * (i);
				}else if (i < 8){
					hPos = 270;
					hLabel = 288;
					vPos = 70 + 110 * (i - 4);
					vLabel = 90 + 110 * (i - 4);
				}else{
					hPos = 540;
					hLabel = 558;
					vPos = 70 + 110 * (i - 8);
					vLabel = 90 + 110 * (i - 8);
				}
				// objetosTienda holds 0 for not owned and 1 for owned; any other value leaves the
				// slot empty. The whole grid is hidden while a description is open.
				if (controlTienda.objetosTienda[i] == 0 && descripcionActiva == false){
					GUI.DrawTexture(new Rect(hPos, vPos, 250, 130), iconosObjetos[i]);
					if (GUI.Button(new Rect(hLabel, vLabel, 220, 100), string.Empty, estiloEnBlanco)){
						numeroDescripcion = i;
						descripcionActiva = true;
					}
				}else if (controlTienda.objetosTienda[i] == 1 && descripcionActiva == false){
					GUI.DrawTexture(new Rect(hPos, vPos, 250, 130), iconosObjetosComprados[i]);
					if (GUI.Button(new Rect(hLabel, vLabel, 220, 100), string.Empty, estiloEnBlanco)){
						numeroDescripcion = i;
						descripcionActiva = true;
						// Opening an owned item presets the status, so the panel reports it before
						// any button is pressed.
						estadoCompra = "Objeto ya comprado";
					}
				}
			}
			if (descripcionActiva){
				GUI.DrawTexture(new Rect(0, 0, 800, 640), fondoDescripcion);
				// The panel always shows the not-owned icon, whatever state the item is in.
				GUI.DrawTexture(new Rect(80, 110, 250, 130), iconosObjetos[numeroDescripcion]);
				GUI.Label(new Rect(95, 235, 650, 400), textoDescripciones(numeroDescripcion), estiloDescripcion);
				GUI.DrawTexture(new Rect(465, 125, 250, 60), botonComprar);
				if (GUI.Button(new Rect(475, 135, 225, 40), string.Empty, estiloEnBlanco)){
					// ComprobarPrecio runs first because it deducts the diamonds and sets
					// estrellasAGastar, which GuardarDinero then receives, and LeerDatos is called
					// after both saves. For an owned item nothing is deducted, and the else
					// branches choose the message; "not enough money" is only shown for unowned
					// items.
					if (ComprobarPrecio(numeroDescripcion) == true && controlTienda.objetosTienda[numeroDescripcion] == 0){
						controlTienda.GuardarDatos(numeroDescripcion, 1);
						controlTienda.GuardarDinero(estrellasAGastar);
						controlTienda.LeerDatos();
						estadoCompra = "Compra realizada con exito";
					}else if(controlTienda.objetosTienda[numeroDescripcion] == 0){
						estadoCompra = "No hay dinero suficiente";
					}else{
						estadoCompra = "El Objeto ya ha sido comprado";
					}
				}
				GUI.DrawTexture(new Rect(465, 180, 250, 60), botonComprarDiamanEstre);
				if (GUI.Button(new Rect(478, 188, 219, 42), string.Empty, estiloEnBlanco)){
					comprarConDinero = true;
				}
				//Cerrar
				if (GUI.Button(new Rect(0, 0, 800, 640), string.Empty, estiloEnBlanco) || Input.GetKeyDown(KeyCode.Escape)){
					numeroDescripcion = 0;
					descripcionActiva = false;
					estadoCompra = " ";
					cuadroCerrado = Time.frameCount;
				}
				GUI.Label(new Rect(175, 215, 300, 100), estadoCompra, estiloDescripcion);
			}
			//NumeroDiamantes
			GUI.Label(new Rect(215, 600, 300, 100), string.Empty + controlTienda.numeroDiamantes, estiloDinero);
			// Balances are read straight from the component, so the diamond deduction made in
			// ComprobarPrecio shows at once.
			GUI.Label(new Rect(390, 600, 300, 100), string.Empty + controlTienda.numeroEstrellas, estiloDinero);
			//Comprar con Dinero
			if (GUI.Button(new Rect(22 , 544, 80, 80), " ", estiloEnBlanco)){
				comprarConDinero = true;
			}
			
			//Salir Menu
			if (GUI.Button(new Rect(564, 544, 210, 80), " ", estiloEnBlanco) || (Input.GetKeyDown(KeyCode.Escape) && cuadroCerrado != Time.frameCount)){
				controlArbitroCambio.CambioInterfaces(1);
			}
			
			//CargarEscena
			if (tiempoCargar > 0){
				GUI.DrawTexture(new Rect(0, 0, 800, 640), texturaCargando);
				tiempoCargar += 1 * Time.deltaTime;
				if (tiempoCargar >= 0.3f && invocarEscena == false){
					Application.LoadLevel(cadenaInvocar);
					invocarEscena = true;
				}
			}
		}else{ // Comprar/Tienda ///////////////////////////////////////////
			// Six package slots sit in two columns of three, spaced 120 units apart, and each
			// button covers its texture exactly. For example, k = 4 lands at (420, 190).
			for (int k = 0; k < 6; k++){	
				int hTextura = 110;
				int vTextura = 70;
				int hBoton = 110;
				int vBoton = 70;
				if (k > 2){
					hTextura = 420;
					vTextura += (k - 3) * 120;
					hBoton = 420;
					vBoton += (k - 3) * 120;
				}else{
					vTextura += k * 120;
					vBoton += k * 120;
				}
				if (texturaCompras[k] != null){			
					GUI.DrawTexture(new Rect(hTextura , vTextura, 260, 120), texturaCompras[k]);
					if (GUI.Button(new Rect(hBoton , vBoton, 260, 120), " ", estiloEnBlanco)){
						ComprarConDinero (k);
					}
				}
			}
			//Anotaciones
			GUI.DrawTexture(new Rect(-10, 400, 820, 155), fondoDescripcion);
			// Shows the latest message from ComprarConDinero.
			GUI.Label(new Rect(80, 440, 800, 130), anotacionesEventos, estiloDescripcion);
			//NumeroDiamantes
			GUI.Label(new Rect(215, 600, 300, 100), string.Empty + controlTienda.numeroDiamantes, estiloDinero);
			GUI.Label(new Rect(390, 600, 300, 100), string.Empty + controlTienda.numeroEstrellas, estiloDinero);
			//Comprar con Dinero
			if (GUI.Button(new Rect(22 , 544, 80, 80), " ", estiloEnBlanco)){
				// The same corner button toggles back to the item grid.
				comprarConDinero = false;
			}
			
			//Salir Menu
			if (GUI.Button(new Rect(564, 544, 210, 80), " ", estiloEnBlanco) || Input.GetKeyDown(KeyCode.Escape)){
				// In this view, exit only returns to the item grid. Marking the frame keeps the
				// grid's Escape check from also leaving the store on later passes in this frame.
				comprarConDinero = false;
				cuadroCerrado = Time.frameCount;
			}
			
		}
		
		// restore matrix before returning
		GUI.matrix = svMat; 
	}

	/// <summary>
	/// Looks up the price of item numeroDescripcion and returns true when both balances cover it;
	/// any index outside 0 to 9 costs 10000 of each. For an unowned item it also takes the diamonds
	/// off numeroDiamantes in memory and stores the star price in estrellasAGastar; stars are not
	/// deducted here. Example: index 3 costs 20 stars and 40 diamonds, so with 25 stars and 50
	/// diamonds it leaves 10 diamonds, sets estrellasAGastar to 20 and returns true. An affordable
	/// owned item returns true with nothing changed.
	/// </summary>
	bool ComprobarPrecio(int numeroDescripcion){
		int estrellasNecesarias;
		int diamantesNecesarios;
		// The switch is on the index plus one, so case 1 is item 0.
		switch (numeroDescripcion + 1){
		case 1:
			estrellasNecesarias = 15;
			diamantesNecesarios = 30;
			break;
		case 2:
			estrellasNecesarias = 50;
			diamantesNecesarios = 120;
			break;
		case 3:
			estrellasNecesarias = 105;
			diamantesNecesarios = 300;
			break;
		case 4:
			estrellasNecesarias = 20;
			diamantesNecesarios = 40;
			break;
		case 5:
			estrellasNecesarias = 56;
			diamantesNecesarios = 110;
			break;
		case 6:
			estrellasNecesarias = 108;
			diamantesNecesarios = 240;
			break;
		case 7:
			estrellasNecesarias = 12;
			diamantesNecesarios = 20;
			break;
		case 8:
			estrellasNecesarias = 210;
			diamantesNecesarios = 420;
			break;
		case 9:
			estrellasNecesarias = 360;
			diamantesNecesarios = 650;
			break;
		case 10:
			estrellasNecesarias = 600;
			diamantesNecesarios = 999;
			break;
		default:
			estrellasNecesarias = 10000;
			diamantesNecesarios = 10000;
			break;
		}
		if (controlTienda.numeroEstrellas >= estrellasNecesarias && controlTienda.numeroDiamantes >= diamantesNecesarios){
			if (controlTienda.objetosTienda[numeroDescripcion] == 0){
				controlTienda.numeroDiamantes -= diamantesNecesarios;
				estrellasAGastar = estrellasNecesarias;
			}
			return true;
		}else{
			return false;
		}
	}
	
	/// <summary>
	/// Returns the description-panel text for items 0 to 9, with line breaks placed by hand to fit
	/// the label. Any other index gets a not-available text.
	/// </summary>
	string textoDescripciones(int numeroDescripcion){	// NO Introducir mas de 440 Caracteres Aproximadamente
		switch (numeroDescripcion + 1){
		case 1:
			return "------------------------------------------------------------\n" +
				   "El Cinturon de poder otorgara vida a todos aquellos que lo \nencarnen. Fuerte como el duro acero, esplendido como " +
				   "la luz \ndel amanecer. \n\nCaracteristicas: \n + 1 Vida (*No Acumulable, se activara el mejor)";
		case 2:
			return "------------------------------------------------------------\n" +
				   "Las llamas del infierno se centraro un dia alrededor del mas \noscuro circulo de poder, asi, entre las llamas, " +
				   "se forjo el \ncirculo de fuego. \nCaracteristicas: \n+ 2 Vidas (*No Acumulable, se activara el mejor)\n" +
				   "+ Efecto en Llamas" ;
		case 3:
			return "------------------------------------------------------------\n" +
				   "Argos, el dios del trueno. \"Cuenta la leyenda, que un dia de \nmuchos, bajo a la tierra a destruirla entera. Al ser derrotado\n" +
				   "por un mago muy poderoso, este, le arrebato el anillo. " +
				   "\nCaracteristicas: \n+ 3 Vidas (*No Acumulable, se activara el mejor)" +
				   "\n+ Efecto Trueno (Se puede mezclar con Cierculo de Fuego)";
		case 4:
			return "------------------------------------------------------------\n" +
				   "La Luz Sagrada, un objeto codiciado por muchos, pero solo un " +
				   "\nviejo Sacerdote consiguio dominarlo. Donde este la luz, el  \ncamino sin cesar alumbrara. " +
				   "\n\nCaracteristicas: \n + 15% de Velocidad (*No Acumulable, se activara el mejor)";
		case 5:
			return "------------------------------------------------------------\n" +
				   "Cuando Bown es imbuido por esta luz, dejara un rastro a su " +
				   " \npaso, iluminando el camino que ha pasado, e iendo mas rapido" +
				   "\ncada paso que da. \nCaracteristicas: \n + 25% de Velocidad (*No Acumulable, se activara el mejor)" +
				   "\n+ Efecto Rastro de Luz";
		case 6:
			return "------------------------------------------------------------\n" +
				   "Destino Final asombra a todo aquelque lo intenta observar," +
				   " \ndestellos de luz y potentes rayos desataran la perdicion de" +
				   " \ncualquiera que lo intente obtener. " +
				   "\n\nCaracteristicas: \n + 35% de Velocidad (*No Acumulable, se activara el mejor)";
		case 7:
			return "------------------------------------------------------------\n" +
				"Quien lo tuviera, y por desearlo lo perdiese. Este magnifico" +
				"\nreloj Astral, no solo contara el tiempo, contara los astros" +
				"\nque por el mundo pasen sin cesar. \n\nCaracteristicas: " +
				"\n + 5 Segundos de Tiempo (*No Acumulable, se activara el mejor)";
		case 8:
			return "------------------------------------------------------------\n" +
				"Esta arena magica contiene los secretos del desierto, lejos" +
				" \nde la realidad y cerca de lo inimaginable, esta arena ha sido" +
				"\nextraida del desierto olvidado de fantasmal." +
				"\n\nCaracteristicas: \n + 10 Segundos de Tiempo (*No Acumulable, se activara el mejor)";
		case 9:
			return "------------------------------------------------------------\n" +
				"El Geiser de Hielo fue extraido del congelado mundo de Bown" +
				" \nhace ya bastantes siglos. Cuando el mundo sucumbia congelado" +
				"\na la destruccion y a la desesperacion. \nCaracteristicas: " +
				"\n + 15 Segundos de Tiempo (*No Acumulable, se activara el mejor)" +
				"\n+ Efecto Congelado, aura congelacion.";
		case 10:
			return "------------------------------------------------------------\n" +
				"El nudo que ata el mundo, el que lo sostiene, el que mantiene" +
				"\nel equilibrio mundial. Muy pocos han sabido del mismo, y muy" +
				"\npocos han logrado contenerlo. " +
				"\"El Final esta Cerca...\"\nCaracteristicas: \n + 3 Vida en todas los mundos (Acumulable)" +
				"\n+ 15 Segundos de Tiempo en todos los mundos (Acumulable)";
		default:
			return "------------------------------------------------------------\n" +
				 "Descripcion No disponible";			
		}
	}
	
	/// <summary>
	/// Starts a real-money purchase for package button 0 to 5 through
	/// StoreController.BuyMarketItem, using the product id of the matching ControlTienda package;
	/// any other value does nothing. The progress text is set only after the call returns, so if
	/// BuyMarketItem throws, just the error text with the product id reaches anotacionesEventos.
	/// </summary>
	void ComprarConDinero (int numeroCompra){
		// Index 0 is 100 stars, 1 is 300 diamonds, 2 is 500 stars, 3 is 2500 diamonds, 4 is 1500
		// stars and 5 is 5500 diamonds, which fixes the order of texturaCompras.
		switch (numeroCompra){
		case 0:
			try {
				StoreController.BuyMarketItem(ControlTienda.Paquete100Estrellas.MarketItem.ProductId);
				anotacionesEventos = "Comprando Objeto 100 Estrellas...";
				Debug.Log("Intentando Comprar 100 Estrellas (Codigo: " + ControlTienda.Paquete100Estrellas.MarketItem.ProductId);
			} catch (System.Exception e) {
				anotacionesEventos = ControlTienda.Paquete100Estrellas.MarketItem.ProductId + " Error: " + e.Message;
			}
			break;
		case 1:
			try {
				StoreController.BuyMarketItem(ControlTienda.Paquete300Diamantes.MarketItem.ProductId);
				anotacionesEventos = "Comprando Objeto 300 Diamantes...";
				Debug.Log("Intentando Comprar 300 Diamantes (Codigo: " + ControlTienda.Paquete300Diamantes.MarketItem.ProductId);
			} catch (System.Exception e) {
				anotacionesEventos = ControlTienda.Paquete300Diamantes.MarketItem.ProductId + " Error: " + e.Message;
			}
			break;
		case 2:
			try {
				StoreController.BuyMarketItem(ControlTienda.Paquete500Estrellas.MarketItem.ProductId);
				anotacionesEventos = "Comprando Objeto 500 Estrellas...";
				Debug.Log("Intentando Comprar 500 Estrellas (Codigo: " + ControlTienda.Paquete500Estrellas.MarketItem.ProductId);
			} catch (System.Exception e) {
				anotacionesEventos = ControlTienda.Paquete500Estrellas.MarketItem.ProductId + " Error: " + e.Message;
				} 
			break;
		case 3:
			try {
				StoreController.BuyMarketItem(ControlTienda.Paquete2500Diamantes.MarketItem.ProductId);
				anotacionesEventos = "Comprando Objeto 2500 Diamantes...";
				Debug.Log("Intentando Comprar 2500 Diamantes (Codigo: " + ControlTienda.Paquete2500Diamantes.MarketItem.ProductId);
			} catch (System.Exception e) {
				anotacionesEventos = ControlTienda.Paquete2500Diamantes.MarketItem.ProductId + " Error: " + e.Message;
				}
			break;
		case 4:
			try {
				StoreController.BuyMarketItem(ControlTienda.Paquete1500Estrellas.MarketItem.ProductId);
				anotacionesEventos = "Comprando Objeto 1500 Estrellas...";
				Debug.Log("Intentando Comprar 1500 Estrellas (Codigo: " + ControlTienda.Paquete1500Estrellas.MarketItem.ProductId);
			} catch (System.Exception e) {
				anotacionesEventos = ControlTienda.Paquete1500Estrellas.MarketItem.ProductId + " Error: " + e.Message;
				} 
			break;
		case 5:
			try {
				StoreController.BuyMarketItem(ControlTienda.Paquete5500Diamantes.MarketItem.ProductId);
				anotacionesEventos = "Comprando Objeto 5500 Diamantes...";
				Debug.Log("Intentando Comprar 5500 Diamantes (Codigo: " + ControlTienda.Paquete5500Diamantes.MarketItem.ProductId);
			} catch (System.Exception e) {
				anotacionesEventos = ControlTienda.Paquete5500Diamantes.MarketItem.ProductId + " Error: " + e.Message;
				}
			break;
		}
	}
}
