/*
 * Plays the menu scene's save, store, switcher, main menu and store interface scripts through
 * clicks at screen positions, key presses and store events. It then checks the PlayerPrefs,
 * fields, drawn textures and texts, loaded scenes and opened URLs that result. MenuScene adds the
 * objects in scene order and plays one frame, and OpenStore and OpenMoneyPage then walk the GUI to
 * a page. The StoreController starts unpaid and uninitialized. Setting PurchasePaid lets purchases
 * complete, and Reset undoes initialization. Phase scores are saved under NivelNFaseM as the stars
 * plus one.
 */
using com.soomla.unity;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void FirstStartCreatesTheSaveAndLaterStartsOnlyRead()
	{
		// The first start writes the save: one world open, and in datosNiveles, indexed [world -
		// 1, phase - 1], 0 for world 5's first phase and -1 for its sixth. A later start reads
		// what is stored, so Nivel2Fase3 set to 4 shows at [1, 2].
		ArbitroGuardar save = Add<ArbitroGuardar>("ArbitroGuardar");
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("NivelDesbloqueado"));
		Assert.Equal(0, save.datosNiveles[4, 0]);
		Assert.Equal(-1, save.datosNiveles[4, 5]);

		PlayerPrefs.SetInt("Nivel2Fase3", 4);
		ArbitroGuardar later = Add<ArbitroGuardar>("ArbitroGuardar");
		Host.Frame();
		Assert.Equal(4, later.datosNiveles[1, 2]);
	}

	[Fact]
	public void SavingAPhaseKeepsItsScoreAndOpensTheNextPhaseOrWorld()
	{
		// GuardarPartida(world, phase, stars) stores the stars plus one, so 2 stars give 3, and it
		// opens the next phase with 1. Saving phase 6 opens the next world's first phase instead.
		// It also raises NivelDesbloqueado to 3 and sets ComentarAplicacion, which the rating
		// prompt reads.
		ArbitroGuardar.GuardarPartida(2, 3, 2);
		Assert.Equal(3, PlayerPrefs.GetInt("Nivel2Fase3"));
		Assert.Equal(1, PlayerPrefs.GetInt("Nivel2Fase4"));
		Assert.Equal(0, PlayerPrefs.GetInt("ComentarAplicacion"));

		ArbitroGuardar.GuardarPartida(2, 6, 1);
		Assert.Equal(1, PlayerPrefs.GetInt("Nivel3Fase1"));
		Assert.Equal(3, PlayerPrefs.GetInt("NivelDesbloqueado"));
		Assert.Equal(1, PlayerPrefs.GetInt("ComentarAplicacion"));
	}

	[Fact]
	public void GuardarPartidaKeepsTheBestScoreAndLowersNothingOpen()
	{
		// A worse result does not overwrite a better one: 3 stars, stored as 4, remain after
		// saving 1 star. Saving never lowers what is already open, so Nivel1Fase3 stays 3 and
		// NivelDesbloqueado stays 4.
		ArbitroGuardar.GuardarPartida(1, 2, 3);
		ArbitroGuardar.GuardarPartida(1, 2, 1);
		Assert.Equal(4, PlayerPrefs.GetInt("Nivel1Fase2"));

		PlayerPrefs.SetInt("Nivel1Fase3", 3);
		PlayerPrefs.SetInt("NivelDesbloqueado", 4);
		ArbitroGuardar.GuardarPartida(1, 2, 0);
		ArbitroGuardar.GuardarPartida(1, 6, 0);
		Assert.Equal(3, PlayerPrefs.GetInt("Nivel1Fase3"));
		Assert.Equal(4, PlayerPrefs.GetInt("NivelDesbloqueado"));
	}

	[Fact]
	public void UnlockedWorldsArePickedAndTheEnterButtonLoadsTheirMenu()
	{
		MenuScene();
		// With two worlds open, the locked texture is drawn three times, once for each remaining
		// world of five. Two clicks on the list leave world 2 selected, and the enter button loads
		// Nivel2Menu.
		PlayerPrefs.SetInt("NivelDesbloqueado", 2);
		menu.iconosMundos[5] = new Texture2D { name = "locked" };
		menu.seleccionMundos[1] = new Texture2D { name = "world2" };
		Host.Frame();
		Assert.Equal(3, Drawn("locked"));

		Click(60, 260);
		Click(60, 380);
		Assert.Equal(1, Drawn("world2"));
		Click(300, 450);
		Assert.Equal(new object[] { "Nivel2Menu" }, Host.levelsLoaded);
	}

	[Fact]
	public void TheRatingPromptRatesOrClosesAndTurnsItselfOff()
	{
		// With ComentarAplicacion 1 the rating prompt shows. The button at (200, 350) opens one
		// URL and the one at (500, 350) opens none. Both set the flag back to 0, and the enter
		// button then loads world 1, the only world open.
		PlayerPrefs.SetInt("ComentarAplicacion", 1);
		MenuScene();
		Click(200, 350);
		Assert.Single(Host.urlsOpened);
		Assert.Equal(0, PlayerPrefs.GetInt("ComentarAplicacion"));

		Host.Reset();
		PlayerPrefs.SetInt("ComentarAplicacion", 1);
		MenuScene();
		Click(500, 350);
		Assert.Empty(Host.urlsOpened);
		Assert.Equal(0, PlayerPrefs.GetInt("ComentarAplicacion"));
		Click(300, 450);
		Assert.Equal(new object[] { "Nivel1Menu" }, Host.levelsLoaded);
	}

	[Fact]
	public void TheOptionsPageSavesTheControlsAndGoesBack()
	{
		// The button at (60, 580) opens the options page, and the first click there turns on both
		// acelerometro and modoAcelerometro. The next clicks turn each one off in turn, and each
		// change draws the options image that matches it. The same button, or Escape, closes the
		// page.
		MenuScene();
		for (int i = 0; i < 3; i++)
			menu.menuOpcionesImagenes[i] = new Texture2D { name = "options" + i };
		Click(60, 580);
		Click(400, 300);
		Assert.Equal(1, PlayerPrefs.GetInt("acelerometro"));
		Assert.Equal(1, PlayerPrefs.GetInt("modoAcelerometro"));
		Click(600, 300);
		Host.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("acelerometro"));
		Assert.Equal(1, Drawn("options2"));
		Click(150, 300);
		Host.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("modoAcelerometro"));
		Assert.Equal(1, Drawn("options0"));

		Click(60, 580);
		Assert.False(menu.menuOpciones);
		Click(60, 580);
		Input.keysDown.Add(KeyCode.Escape);
		Host.Frame();
		Assert.False(menu.menuOpciones);
	}

	[Fact]
	public void TheHelpButtonOpensTheHelpPageAndTheExitButtonQuits()
	{
		MenuScene();
		// Help at (150, 580) opens a URL without quitting, and exit at (500, 580) asks the host to
		// quit.
		Click(150, 580);
		Assert.Single(Host.urlsOpened);
		Assert.False(Host.quitRequested);
		Click(500, 580);
		Assert.True(Host.quitRequested);
	}

	[Fact]
	public void BuyingTheNextWorldOpensOneMoreWorld()
	{
		MenuScene();
		// The buy-world button changes nothing while the store does not pay. Once PurchasePaid is
		// set, one click opens a second world.
		Click(250, 580);
		Assert.Equal(1, PlayerPrefs.GetInt("NivelDesbloqueado"));

		StoreController.PurchasePaid = true;
		Click(250, 580);
		Assert.Equal(2, PlayerPrefs.GetInt("NivelDesbloqueado"));
	}

	[Fact]
	public void NoWorldPurchaseIsOfferedWithFiveWorldsOpen()
	{
		MenuScene();
		// With five worlds open no purchase is made, and the store's notes keep their starting
		// status text.
		StoreController.PurchasePaid = true;
		PlayerPrefs.SetInt("NivelDesbloqueado", 5);
		Click(250, 580);
		Assert.Equal(5, PlayerPrefs.GetInt("NivelDesbloqueado"));
		Assert.StartsWith("Estado de las Compras", store.anotacionesEventos);
	}

	[Fact]
	public void ArbitroCambioStartsTheStoreAndSwitchesBetweenMenuAndStore()
	{
		MenuScene();
		// ArbitroCambio starts the store and keeps exactly one of the menu and store interfaces
		// enabled. The button at (600, 580) switches either way, and Escape returns from the
		// store.
		Assert.True(menu.enabled);
		Assert.False(store.enabled);
		Assert.StartsWith("Estado de las Compras", store.anotacionesEventos);

		OpenStore();
		Assert.False(menu.enabled);
		Assert.True(store.enabled);
		Click(600, 580);
		Assert.True(menu.enabled);
		Assert.False(store.enabled);

		OpenStore();
		Input.keysDown.Add(KeyCode.Escape);
		Host.Frame();
		Assert.True(menu.enabled);

		// The menu scene loads again: all is new but the ArbitroCambio kept from the first load.
		foreach (string name in new[] { "ArbitroGuardar", "ArbitroTienda", "InterfazMenu", "InterfazTienda" })
			Object.Destroy(GameObject.Find(name));
		// After the other objects are replaced, ArbitroCambio must reach the new interfaces for
		// the store to open.
		MenuScene();
		OpenStore();
		Assert.True(store.enabled);
	}

	[Fact]
	public void BuyingAnUpgradeTakesStarsAndDiamonds()
	{
		// Stars are saved scores plus bought less spent, so EstrellasGastadas -20 gives 20 stars.
		// Buying item 7 marks objetosTienda[6] and ObjetoTienda7, takes 20 of the 50 diamonds and
		// leaves 8 stars, so it costs 12 stars. A click outside at (10, 10), or Escape, closes the
		// details while the store stays open.
		PlayerPrefs.SetInt("numeroDiamantes", 50);
		PlayerPrefs.SetInt("EstrellasGastadas", -20);
		MenuScene();
		OpenStore();
		Click(300, 320);
		Assert.True(DrawnText("reloj Astral"));

		Click(480, 150);
		Assert.True(DrawnText("Compra realizada con exito"));
		Assert.Equal(1, shop.objetosTienda[6]);
		Assert.Equal(1, PlayerPrefs.GetInt("ObjetoTienda7"));
		Assert.Equal(30, PlayerPrefs.GetInt("numeroDiamantes"));
		Assert.Equal(8, shop.numeroEstrellas);

		Click(10, 10);
		Host.Frame();
		Assert.False(DrawnText("reloj Astral"));

		Click(300, 320);
		Input.keysDown.Add(KeyCode.Escape);
		Host.Frame();
		Assert.False(DrawnText("reloj Astral"));
		Assert.True(store.enabled);
	}

	[Fact]
	public void APriceMetInStarsButNotDiamondsOrAnOwnedItemBuysNothing()
	{
		PlayerPrefs.SetInt("numeroDiamantes", 100);
		PlayerPrefs.SetInt("EstrellasGastadas", -500);
		PlayerPrefs.SetInt("ObjetosTiendaIniciados", 1);
		PlayerPrefs.SetInt("ObjetoTienda1", 1);
		MenuScene();
		OpenStore();
		// The 500 stars meet the price of the item kept in objetosTienda[2], but the 100 diamonds
		// do not, so nothing is bought. The owned item at (100, 120) is refused too, and neither
		// attempt spends stars or diamonds.
		Click(100, 320);
		Click(480, 150);
		Assert.True(DrawnText("No hay dinero suficiente"));
		Assert.Equal(0, shop.objetosTienda[2]);

		Click(10, 10);
		Click(100, 120);
		Assert.True(DrawnText("Objeto ya comprado"));
		Click(480, 150);
		Assert.True(DrawnText("El Objeto ya ha sido comprado"));
		Assert.Equal(500, shop.numeroEstrellas);
		Assert.Equal(100, shop.numeroDiamantes);
	}

	[Fact]
	public void MoneyPacksStartAPurchaseAndACompletedOneIsCreditedOnce()
	{
		MenuScene();
		OpenMoneyPage();
		// With the store unpaid, a money pack only notes that a purchase started. Once paid, two
		// quick clicks credit the 300 diamonds once, both to the field and to PlayerPrefs. Escape
		// then leaves the money page but stays in the store.
		Click(200, 250);
		Assert.Equal("Comprando Objeto 300 Diamantes...", store.anotacionesEventos);
		Assert.Equal(0, shop.numeroDiamantes);

		StoreController.PurchasePaid = true;
		Click(200, 250);
		Click(200, 250);
		Assert.Equal(300, shop.numeroDiamantes);
		Assert.Equal(300, PlayerPrefs.GetInt("numeroDiamantes"));

		Input.keysDown.Add(KeyCode.Escape);
		Host.Frame();
		Assert.False(store.comprarConDinero);
		Assert.True(store.enabled);
	}

	[Fact]
	public void ArbitroCambioArmsThePurchaseEventsAgainAfterTwoSeconds()
	{
		MenuScene();
		OpenMoneyPage();
		StoreController.PurchasePaid = true;
		// The pack at (200, 130) credits 100 stars. A second purchase 1.9 seconds later is not
		// credited, but a third one at 2.1 seconds is, so purchase handling comes back two seconds
		// after a completion.
		Click(200, 130);
		Assert.Equal(100, shop.numeroEstrellas);
		Host.Frame(1.9f);
		Click(200, 130);
		Assert.Equal(100, shop.numeroEstrellas);
		Host.Frame(0.2f);
		Click(200, 130);
		Assert.Equal(200, shop.numeroEstrellas);
	}

	[Fact]
	public void APurchaseBeforeTheStoreIsInitializedReportsTheStoresError()
	{
		MenuScene();
		OpenMoneyPage();
		// Resetting the controller undoes initialization, so the purchase fails and the notes show
		// the product id followed by the store's error.
		StoreController.Reset();
		Click(200, 250);
		Assert.Equal("bownrd.diamantes_300 Error: The store is not initialized.", store.anotacionesEventos);
	}

	[Fact]
	public void StoreEventsAppearInTheStoresNotes()
	{
		MenuScene();
		OpenMoneyPage();
		// Each store event writes its own line to the notes. The closing message is also drawn on
		// the next frame.
		Events.OnClosingStore();
		Host.Frame();
		Assert.True(DrawnText("Tienda Virtual Cerrada"));
		Events.OnMarketRefund(new MarketItem("p"));
		Assert.Equal("Objeto Reembolsado: p", store.anotacionesEventos);
		Events.OnVirtualGoodPurchased(new VirtualGood("g"));
		Assert.Equal("Objeto Virtual Comprado: g", store.anotacionesEventos);
		Events.OnGoodsPurchaseProcessStarted();
		Assert.Equal("Procesos de Tienda virtual iniciandose", store.anotacionesEventos);
		Events.OnBillingNotSupported();
		Assert.Equal("Este dispositivo no soporta In App Billing", store.anotacionesEventos);
		Events.OnUnexpectedErrorInStore();
		Assert.Equal("Error inesperado en la Tienda Virtual", store.anotacionesEventos);
	}

	[Fact]
	public void StarsAreTheSavedScoresPlusBoughtLessSpent()
	{
		// Each saved score counts as one less, and -1 adds nothing; then the bought stars are
		// added and the spent ones taken off. Here 4 gives 3 and 2 gives 1, so 3 + 1 + 10 - 5 = 9.
		// After GuardarDinero(4), reading again gives 40 diamonds and 5 stars, that is 9 - 4.
		PlayerPrefs.SetInt("ObjetosTiendaIniciados", 1);
		PlayerPrefs.SetInt("Nivel1Fase1", 4);
		PlayerPrefs.SetInt("Nivel1Fase2", -1);
		PlayerPrefs.SetInt("Nivel3Fase6", 2);
		PlayerPrefs.SetInt("EstrellasCompradas", 10);
		PlayerPrefs.SetInt("EstrellasGastadas", 5);
		PlayerPrefs.SetInt("numeroDiamantes", 70);
		ArbitroTienda tienda = Add<ArbitroTienda>("ArbitroTienda");
		Host.Frame();
		Assert.Equal(3 + 1 + 10 - 5, tienda.numeroEstrellas);
		Assert.Equal(70, tienda.numeroDiamantes);

		tienda.numeroDiamantes = 40;
		tienda.GuardarDinero(4);
		tienda.LeerDatos();
		Assert.Equal(40, tienda.numeroDiamantes);
		Assert.Equal(5, tienda.numeroEstrellas);
	}

	[Fact]
	public void TheExampleWindowBuysItsPackAndShowsTheProductId()
	{
		MenuScene();
		// Example adds an Ejemplo on its first frame. While unpaid, the window's button draws the
		// product id and credits nothing. After a reset it draws the store's not-initialized
		// message.
		Example example = Add<Example>("Example");
		Host.Frame();
		Assert.NotNull(example.GetComponent<Ejemplo>());
		Host.Frame();
		Click(400, 320);
		Assert.Equal(1, Drawn("weldanor.diamantes_300"));
		Assert.Equal(0, shop.numeroDiamantes);

		StoreController.Reset();
		Click(400, 320);
		Assert.Equal(1, Drawn("SOOMLA/UNITY The store is not initialized."));
	}
}
