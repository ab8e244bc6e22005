/*
 * Listens to the in-app store's static events and writes a status line for each one to the shop
 * menu's anotacionesEventos. When a known product is bought, it credits diamonds, stars or a level
 * unlock. The constructor caches components from objects named ArbitroTienda and InterfazTienda,
 * so both must exist when it runs. The static eventosActivos flag lets one purchase be credited,
 * then stays false until ArbitroCambio.Update sets it back two seconds later.
 */
using UnityEngine;
using System.Runtime.InteropServices;

namespace com.soomla.unity.example {
    public class EventosBown{
    	
    	private static GameObject arbitroTienda;
		private static ArbitroTienda controlTienda;
		
		private static GameObject menuTienda;
		private static MenuTienda controlMenuTienda;
		
		/// <summary>
		/// It is static so ArbitroCambio can reset it without holding an instance.
		/// </summary>
		public static bool eventosActivos;
		
		public EventosBown () {
			arbitroTienda = GameObject.Find("ArbitroTienda");
			controlTienda = arbitroTienda.GetComponent<ArbitroTienda>();
			
			menuTienda = GameObject.Find("InterfazTienda");
			controlMenuTienda = menuTienda.GetComponent<MenuTienda>();
			
			eventosActivos = true;
			// These events are static, so each new instance adds another set of handlers, and
			// every event then runs once per instance.
			Events.OnMarketPurchase += onMarketPurchase;
			Events.OnMarketRefund += onMarketRefund;
			Events.OnVirtualGoodPurchased += onVirtualGoodPurchased;
			Events.OnVirtualGoodEquipped += onVirtualGoodEquipped;
			Events.OnVirtualGoodUnEquipped += onVirtualGoodUnequipped;
			Events.OnBillingSupported += onBillingSupported;
			Events.OnBillingNotSupported += onBillingNotSupported;
			Events.OnMarketPurchaseProcessStarted += onMarketPurchaseProcessStarted;
			Events.OnGoodsPurchaseProcessStarted += onGoodsPurchaseProcessStarted;
			Events.OnClosingStore += onClosingStore;
			Events.OnOpeningStore += onOpeningStore;
			Events.OnUnexpectedErrorInStore += onUnexpectedErrorInStore;
			Events.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
			Events.OnGoodBalanceChanged += onGoodBalanceChanged;
		}

		/// <summary>
		/// Diamond products add to numeroDiamantes and save it through GuardarDinero(0), which
		/// leaves the spent-star total as it was. Star products pass a negative spend, so
		/// estrellas_500 lowers EstrellasGastadas by 500 and the computed stars rise by 500. A
		/// purchase that arrives while eventosActivos is false, or that has an unknown id, credits
		/// nothing but still reloads the data and shows the bought message.
		/// </summary>
		public void onMarketPurchase(MarketItem marketItem) {
			controlMenuTienda.anotacionesEventos = "Comprando Objeto o Mejora... ("+marketItem.ProductId+")";
			if(marketItem.ProductId == "bownrd.diamantes_300" && eventosActivos == true){
				controlTienda.numeroDiamantes = controlTienda.numeroDiamantes + 300;
				controlTienda.GuardarDinero(0);
				eventosActivos = false;
			}
			else if(marketItem.ProductId == "bownrd.diamantes_2500" && eventosActivos == true){
				controlTienda.numeroDiamantes = controlTienda.numeroDiamantes + 2500;
				controlTienda.GuardarDinero(0);
				eventosActivos = false;
			}
			else if(marketItem.ProductId == "bownrd.diamantes_5500" && eventosActivos == true){
				controlTienda.numeroDiamantes = controlTienda.numeroDiamantes + 5500;
				controlTienda.GuardarDinero(0);
				eventosActivos = false;
			}
			else if(marketItem.ProductId == "bownrd.estrellas_100" && eventosActivos == true){
				controlTienda.GuardarDinero(-100);
				eventosActivos = false;
			}
			else if(marketItem.ProductId == "bownrd.estrellas_500" && eventosActivos == true){
				controlTienda.GuardarDinero(-500);
				eventosActivos = false;
			}
			else if(marketItem.ProductId == "bownrd.estrellas_1500" && eventosActivos == true){
				controlTienda.GuardarDinero(-1500);
				eventosActivos = false;
			}
			else if(marketItem.ProductId == "bownrd.nivel_superior" && eventosActivos == true){
				// The level unlock writes to PlayerPrefs directly instead of through
				// ArbitroTienda's fields.
				PlayerPrefs.SetInt("NivelDesbloqueado", PlayerPrefs.GetInt("NivelDesbloqueado") + 1);
				eventosActivos = false;
			}
			
			// Reloads diamonds and stars from PlayerPrefs so the shop shows the new totals.
			controlTienda.LeerDatos();
			controlMenuTienda.anotacionesEventos = "Objeto Comprado: "+marketItem.ProductId;
		}
		public void onMarketRefund(MarketItem marketItem) {
			controlMenuTienda.anotacionesEventos = "Objeto Reembolsado: " + marketItem.ProductId;
		}
		public void onVirtualGoodPurchased(VirtualGood good) {
			controlMenuTienda.anotacionesEventos = "Objeto Virtual Comprado: " + good.ItemId;
		}
		public void onVirtualGoodEquipped(VirtualGood good) {
			controlMenuTienda.anotacionesEventos = "Objeto Virtual Equipado: " + good.ItemId;
		}
		public void onVirtualGoodUnequipped(VirtualGood good) {
			controlMenuTienda.anotacionesEventos = "Objeto Virtual Quitado: " + good.ItemId;
		}
		public void onBillingSupported() {
		}
		public void onBillingNotSupported() {
			controlMenuTienda.anotacionesEventos = "Este dispositivo no soporta In App Billing";
		}
		
		public void onMarketPurchaseProcessStarted(MarketItem marketItem) {
			controlMenuTienda.anotacionesEventos = "Tienda virtual comprando: " + marketItem;
		}
		public void onGoodsPurchaseProcessStarted() {
			controlMenuTienda.anotacionesEventos = "Procesos de Tienda virtual iniciandose";
		}
		public void onClosingStore() {
			controlMenuTienda.anotacionesEventos = "Tienda Virtual Cerrada";
		}
		public void onUnexpectedErrorInStore() {
			controlMenuTienda.anotacionesEventos = "Error inesperado en la Tienda Virtual";
		}
		public void onOpeningStore() {
			controlMenuTienda.anotacionesEventos = "Estado de las Compras: \nAun no has comprado ninguna mejora de Diamantes o Estrellas!!";
		}
		
		
		/// <summary>
		/// Both balance handlers ignore their arguments and leave the refresh to
		/// InformacionTienda.UpdateBalances.
		/// </summary>
		public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance) {
			InformacionTienda.UpdateBalances();
		}
		public void onGoodBalanceChanged (VirtualGood good, int balance){
			InformacionTienda.UpdateBalances();	
		}
    }
}
