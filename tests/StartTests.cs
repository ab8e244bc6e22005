/*
 * Checks the scripts of the start scenes: hexagon buttons, level squares, ad panels, logo, loading
 * object, title and world selection menus. MainCamera and Touch map a world point to the 800x640
 * screen at 64 pixels per unit from its centre, so Touch(2, 1) lands on a button placed at (2, 1).
 * Tests then count frames and clicks before a scene shows up in Host.levelsLoaded.
 */
using UnityEngine;
using Xunit;

public class StartTests : Scene
{
	/// <summary>
	/// Places a hexagon button at world (2, 1), where Touch(2, 1) lands, linked to the hexagon and
	/// selector it moves.
	/// </summary>
	static BotonesExagono HexagonButton(int number, ControlHexagono hexagon, GameObject selector)
	{
		BotonesExagono button = Add<BotonesExagono>("Boton" + number);
		button.gameObject.AddComponent<Collider>();
		button.transform.position = new Vector3(2, 1, 0);
		button.NumeroBoton = number;
		button.Hexagono = hexagon.gameObject;
		button.Selector = selector;
		return button;
	}

	[Fact]
	public void ATouchedHexagonButtonSlidesTheHexagonAndTheSelectorFollows()
	{
		MainCamera();
		GameObject selector = new GameObject("Selector");
		ControlHexagono hexagon = Add<ControlHexagono>("Hexagono");
		HexagonButton(3, hexagon, selector);
		hexagon.transform.position = new Vector3(50, 0, 0);

		// The first touch only picks the target, Posicion3, and leaves the hexagon and selector in
		// place through the next frame. With the mouse held, the hexagon moves to x 51 and the
		// selector goes to the button's x of 2.
		Touch(2, 1);
		Host.Frame();
		Assert.Equal(hexagon.Posicion3, hexagon.PosicionSeleccionada);
		Assert.Equal(0, selector.transform.position.x);
		Host.Frame();
		Assert.Equal(50, hexagon.transform.position.x);

		Touch(2, 1);
		Input.mouseHeld = true;
		Host.Frame();
		Assert.Equal(51, hexagon.transform.position.x);
		Assert.Equal(2, selector.transform.position.x);
	}

	[Fact]
	public void AButtonNumberOutsideOneToSixLeavesTheHexagonsTarget()
	{
		MainCamera();
		ControlHexagono hexagon = Add<ControlHexagono>("Hexagono");
		HexagonButton(6, hexagon, new GameObject("Selector"));
		Touch(2, 1);
		Host.Frame();
		// nivel1 with 0 or 7 leaves the selection at Posicion6, set by button 6.
		hexagon.nivel1(0);
		hexagon.nivel1(7);
		Assert.Equal(hexagon.Posicion6, hexagon.PosicionSeleccionada);
	}

	[Fact]
	public void ATouchedLevelSquareLoadsItsSceneAfterTenFrames()
	{
		MainCamera();
		CuadrosNiveles square = Add<CuadrosNiveles>("Cuadro");
		square.gameObject.AddComponent<Collider>();
		square.NumeroBuildingNivel = 4;
		square.IconoCargando = new Texture2D { name = "cargando" };
		// A touched square loads nothing for ten frames. On the eleventh it loads build index 4
		// and draws its loading icon.
		Touch(0, 0);
		Frames(10);
		Assert.Empty(Host.levelsLoaded);
		Host.Frame();
		Assert.Equal(4, Host.levelsLoaded[0]);
		Assert.Equal(1, Drawn("cargando"));
	}

	[Fact]
	public void ATouchOrClickOnAnAdPanelOpensItsAddress()
	{
		MainCamera();
		PanelesPublicidad near = Add<PanelesPublicidad>("Panel1");
		near.gameObject.AddComponent<Collider>();
		near.Direccion = "http://uno.example";
		PanelesPublicidad far = Add<PanelesPublicidad>("Panel2");
		far.gameObject.AddComponent<Collider>();
		far.transform.position = new Vector3(3, 0, 0);
		far.Direccion = "http://dos.example";

		// Only the panel under the touch opens, so with the panels 3 units apart only Panel2's
		// address opens. A mouse press on Panel1 opens its own.
		Touch(3, 0);
		Host.Frame();
		Assert.Contains("http://dos.example", Host.urlsOpened);
		Assert.DoesNotContain("http://uno.example", Host.urlsOpened);
		Assert.Single(Host.urlsOpened);

		Input.mouseHeld = true;
		near.SendMessage("OnMouseDown");
		Assert.Contains("http://uno.example", Host.urlsOpened);
	}

	[Fact]
	public void TheLogoLoadsSceneOneAfterItsTime()
	{
		// With TiempoEstancia 2, nothing loads after 1.5 seconds, and scene 1 loads at 2 seconds.
		Add<ScriptLogo>("Logo").TiempoEstancia = 2;
		Frames(3, 0.5f);
		Assert.Empty(Host.levelsLoaded);
		Host.Frame(0.5f);
		Assert.Equal(1, Host.levelsLoaded[0]);
	}

	[Fact]
	public void TheLoadingObjectIsCreatedAndLoadsItsSceneOnceAfterTwoSeconds()
	{
		// Instantiating the creator spawns its loading object at once. That object loads scene 3
		// after its time has passed, and only once, although frames run on to 4.5 seconds.
		Cargando loading = Host.Prefab("Cargando").AddComponent<Cargando>();
		loading.NumeroEscena = 3;
		InstanciarCargando creator = Host.Prefab("Instanciar").AddComponent<InstanciarCargando>();
		creator.ObjetoCargando = loading.gameObject;
		Object.Instantiate(creator.gameObject);
		Assert.NotNull(GameObject.Find("Cargando(Clone)"));

		Frames(3, 0.5f);
		Assert.Empty(Host.levelsLoaded);
		Frames(6, 0.5f);
		Assert.Equal(new object[] { 3 }, Host.levelsLoaded);
	}

	[Fact]
	public void TheTitlePlaysOrQuits()
	{
		// The title draws Play. The button at (150, 560) quits, and the one at (150, 450) draws
		// the loading icon and loads scene 2.
		PantallaPrincipal title = Add<PantallaPrincipal>("Titulo");
		title.IconoCargando = new Texture2D { name = "cargando" };
		Host.Frame();
		Assert.Equal(1, Drawn("Play"));
		Click(150, 560);
		Assert.True(Host.quitRequested);
		Assert.Empty(Host.levelsLoaded);
		Click(150, 450);
		Assert.Equal(2, Host.levelsLoaded[0]);
		Assert.Equal(1, Drawn("cargando"));
	}

	[Fact]
	public void APhaseButtonOfTheWorldsMenuLoadsItsSceneOnce()
	{
		MenusSeleccion select = Add<MenusSeleccion>("MenuSeleccion");
		select.nivelSeleccion = 2;
		select.texturaCargando = new Texture2D { name = "cargando" };
		for (int k = 0; k < 4; k++)
			select.estrellasPuntuacion[k] = new Texture2D { name = "estrellas" + (k + 1) };
		// A saved 3, that is 2 stars, draws estrellasPuntuacion[2], named estrellas3 here. A phase
		// saved as -1 draws no button, while the unsaved phase 3 does.
		PlayerPrefs.SetInt("Nivel2Fase1", 3);
		PlayerPrefs.SetInt("Nivel2Fase2", -1);
		Host.Frame();
		Assert.Equal(1, Drawn("estrellas3"));
		Assert.Equal(0, Drawn("Nivel 2"));
		Assert.Equal(1, Drawn("Nivel 3"));

		// Opening options and closing them with Escape loads nothing. The button at (200, 270)
		// draws the loading texture first and loads Nivel2Fase3 within two frames, once.
		Click(60, 580);
		Input.keysDown.Add(KeyCode.Escape);
		Frames(3, 0.1f);
		Assert.False(select.menuOpciones);
		Assert.Empty(Host.levelsLoaded);

		Click(200, 270);
		Assert.Equal(1, Drawn("cargando"));
		Assert.Empty(Host.levelsLoaded);
		Frames(2, 0.1f);
		Assert.Equal(new object[] { "Nivel2Fase3" }, Host.levelsLoaded);
	}

	[Fact]
	public void TheFinalMenuLoadsTheFinalLevelOnceAndItsBackButtonTheMainMenu()
	{
		MenusSeleccionFinal select = Add<MenusSeleccionFinal>("MenuSeleccionFinal");
		select.texturaCargando = new Texture2D { name = "cargando" };
		// The button at (200, 300) draws the loading texture and loads NivelFinal once. The back
		// button at (600, 580) then loads MenuPrincipal.
		Click(200, 300);
		Assert.Equal(1, Drawn("cargando"));
		Assert.Empty(Host.levelsLoaded);
		Host.Frame(0.1f);
		Click(600, 580);
		Assert.Equal(new object[] { "NivelFinal", "MenuPrincipal" }, Host.levelsLoaded);
	}
}
