/*
 * Keeps one object alive across scene loads. It starts the in-app store, switches between the main
 * menu and shop interfaces, and lets purchases be credited again two seconds after EventosBown
 * stops crediting them.
 */
using UnityEngine;

using com.soomla.unity;
using com.soomla.unity.example;

public class ArbitroCambio : MonoBehaviour {

	private GameObject menuTienda;
	private GameObject menuPrincipal;
	
	private MenuTienda interfazTienda;
	private InterfazMenuPrinc interfazPrincipal;
	
	private static EventosBown eventos;
	
	private float tiempoEventos;
	
	private static ArbitroCambio instance;
	
	void Awake(){
		// The copy of a scene loaded again takes over from the one kept from before.
		if(instance != null ){
			Destroy(instance.gameObject);
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// Both interface objects must exist by these names when Start runs. The main menu is shown
	/// first, and the store is closed before EventosBown and InformacionTienda are set up and it is
	/// opened.
	/// </summary>
	void Start () {
		menuTienda = GameObject.Find("InterfazTienda");
		menuPrincipal = GameObject.Find("InterfazMenu");
		
		interfazTienda = menuTienda.GetComponent<MenuTienda>();
		interfazPrincipal = menuPrincipal.GetComponent<InterfazMenuPrinc>();
		
		interfazPrincipal.enabled = true;
		interfazTienda.enabled = false;
		
		StoreController.Initialize(new ControlTienda());
		StoreClosing();
		
		eventos = new EventosBown();
		InformacionTienda.Init();
		StoreOpening();
	}
	
	/// <summary>
	/// Time counts only while crediting is off, and the flag is reset once it reaches 2 seconds,
	/// which is about 120 frames at 60 fps.
	/// </summary>
	void Update(){
		if(!EventosBown.eventosActivos){
			tiempoEventos = tiempoEventos + (1 * Time.deltaTime);
		}
		if(tiempoEventos >= 2){
			EventosBown.eventosActivos = true;
			tiempoEventos = 0;
		}
	}
	
	/// <summary>
	/// A value of 0 shows the shop and 1 shows the main menu; any other value changes nothing but
	/// is still logged.
	/// </summary>
	public void CambioInterfaces(int numeroInterfaz){
		if(numeroInterfaz == 0){
			interfazPrincipal.enabled = false;
			interfazTienda.enabled = true;
		}
		else if(numeroInterfaz == 1){
			interfazPrincipal.enabled = true;
			interfazTienda.enabled = false;
		}
		Debug.Log("Cambio de Menu Ejecutado");
	}
	
	public static void StoreOpening (){
        StoreController.StoreOpening();
    }

    public static void StoreClosing () {
        StoreController.StoreClosing();
    }
}
