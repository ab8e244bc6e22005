/*
 * Checks ControlPersonaje, the level player, along with the arrow input and follow camera scripts
 * around it. Player builds a player with 3 lives, 60 seconds, 2 gems and its effect prefabs. Tests
 * set PlayerPrefs before the first frame, then drive the player with frames, collisions and
 * trigger entries named after level objects. EstadoDelJuego is 98 and then 99 before play, 0 while
 * playing, 1 on a win and 2 on a loss. Time.timeScale goes to 0 when the game is lost.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Scene
{
	[Fact]
	public void OnlyTheBestTierOfEachUpgradeAppliesAndItemTenStacks()
	{
		// With these items bought, lives reach 9, speed 7.5 and time 60 + 10 + 15. The Trueno
		// effect is parented to the player, RastroDeLuz is spawned and EnLlamas is not.
		foreach (int item in new[] { 1, 3, 4, 5, 8, 10 })
			PlayerPrefs.SetInt("ObjetoTienda" + item, 1);
		ControlPersonaje player = Player();
		Host.Frame();
		Assert.Equal(3 + 3 + 3, player.totalVidas);
		Assert.Equal(7.5f, player.velocidadMovimiento, 3);
		Assert.Equal(60 + 10 + 15, player.tiempoNivel, 3);
		Assert.Same(player.transform, GameObject.Find("Trueno(Clone)").transform.parent);
		Assert.NotNull(GameObject.Find("RastroDeLuz(Clone)"));
		Assert.Null(GameObject.Find("EnLlamas(Clone)"));
	}

	[Fact]
	public void PlayingMovesCountsDownWarnsOnceAndWinsWithAllGems()
	{
		ControlPersonaje player = Player();
		player.tiempoNivel = 12;
		player.SonidoSintiempo = new AudioClip();
		// Before play, 0.5 seconds leave the state at 98 and a full second at 99. A frame with the
		// mouse held follows, as PlayingPlayer uses it.
		Host.Frame(0.5f);
		Assert.Equal(98, player.EstadoDelJuego);
		Host.Frame(0.5f);
		Assert.Equal(99, player.EstadoDelJuego);
		Input.mouseHeld = true;
		Host.Frame(0.5f);
		Input.mouseHeld = false;

		// While playing, an up arrow of 1 and an x speed of 2 give a force of (2, 0, 180) for 0.5
		// seconds, and the clock falls from 12 to 11.5. Three more seconds take it to 8.5, and the
		// low-time clip plays once, not on every frame.
		player.EstadoDelJuego = 0;
		player.SetFlechaPantallaArriba(1);
		player.SetVelocidadMovimientoEnx(2);
		Host.Frame(0.5f);
		Near(2, 0, 180, player.rigidbody.force);
		Assert.Equal(11.5f, player.tiempoNivel, 3);
		Frames(3, 1f);
		Assert.Single(player.audio.oneShots);

		// Two gem hits, matching totalGemas 2, win the game on the next frame and spawn the win
		// effect.
		Collide(player, "Joyas");
		Collide(player, "Diamante");
		Host.Frame();
		Assert.Equal(1, player.EstadoDelJuego);
		Assert.NotNull(GameObject.Find("EfectoGanar(Clone)"));
	}

	[Fact]
	public void NoLivesEndTheGameAndStopTime()
	{
		// With no lives, the next frame ends the game and stops time, so the clock no longer
		// falls. With one life, Flame followed by EspadaEncantada also ends it.
		ControlPersonaje player = PlayingPlayer();
		player.totalVidas = 0;
		Host.Frame();
		Assert.Equal(2, player.EstadoDelJuego);
		Assert.Equal(0, Time.timeScale);
		float left = player.tiempoNivel;
		Host.Frame(1f);
		Assert.Equal(left, player.tiempoNivel);

		ControlPersonaje last = PlayingPlayer();
		last.totalVidas = 1;
		Enter(last, "Flame");
		Enter(last, "EspadaEncantada");
		Host.Frame();
		Assert.Equal(2, last.EstadoDelJuego);
	}

	[Fact]
	public void GameOverActsOnlyWhilePlayingButRunningOutOfTimeEndsAnyStateAtZero()
	{
		ControlPersonaje player = Player();
		Host.Frame();
		// SetGameOver outside play does nothing, and time keeps running. A negative clock ends the
		// game from any state and sets the clock to 0.
		player.SetGameOver();
		Assert.Equal(98, player.EstadoDelJuego);
		Assert.Equal(1, Time.timeScale);

		player.tiempoNivel = -2;
		Host.Frame();
		Assert.Equal(2, player.EstadoDelJuego);
		Assert.Equal(0, player.tiempoNivel);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PickupsAndHazardsChangeThePlayer()
	{
		ControlPersonaje player = Player();
		Host.Frame();
		// Pickups are told apart by the name of what the player hits. LibroVelocidadMayor sets the
		// special object to 3. LibroVidaMayor and PaqueteTiempo raise lives to 8 and time to 70,
		// and NudoInfinito sets them back to 3 and 60.
		Collide(player, "LibroVelocidadMayor");
		Assert.Equal(3, player.GetObjetoEspecial());
		Collide(player, "LibroVidaMayor");
		Collide(player, "PaqueteTiempo");
		Assert.Equal(8, player.totalVidas);
		Assert.Equal(70, player.tiempoNivel);
		Collide(player, "NudoInfinito");
		Assert.Equal(3, player.totalVidas);
		Assert.Equal(60, player.tiempoNivel);

		// A bear trap takes one life and is destroyed about a second later: it is still there at
		// 0.9 seconds and gone at 1.1.
		GameObject trap = Collide(player, "TrampaBear");
		Assert.Equal(2, player.totalVidas);
		Host.Frame(0.9f);
		Assert.True(trap);
		Host.Frame(0.2f);
		Assert.False(trap);

		// Entering a fountain pushes the player up with a force of 600 over half a second.
		Enter(player, "FuenteAgua");
		Host.Frame(0.5f);
		Assert.Equal(600, player.rigidbody.force.y, 3);

		// Enter returns the touched object. Flame survives the touch while EspadaEncantada is
		// destroyed, and the two take the last two lives.
		Assert.True(Enter(player, "Flame"));
		Assert.False(Enter(player, "EspadaEncantada"));
		Assert.Equal(0, player.totalVidas);
	}

	[Fact]
	public void LifePickupsAddOnlyBelowTheBaseline()
	{
		ControlPersonaje player = Player();
		Host.Frame();
		// Life books only help below a baseline. At 3 lives they add nothing, while from 2 lives
		// LibroVidaMedia gives 4 and LibroVidaMenor gives 3.
		Collide(player, "LibroVidaMenor");
		Collide(player, "LibroVidaMedia");
		Assert.Equal(3, player.totalVidas);
		player.totalVidas = 2;
		Collide(player, "LibroVidaMedia");
		Assert.Equal(4, player.totalVidas);
		player.totalVidas = 2;
		Collide(player, "LibroVidaMenor");
		Assert.Equal(3, player.totalVidas);
	}

	[Fact]
	public void TouchedArrowsOrTiltSetThePlayersArrowsEachPass()
	{
		ControlPersonaje player = Player();
		Add<FlechasDireccion>("Flechas");
		// A touch at (676, 150) on the default screen sets the up arrow to 1. On the next frame it
		// reads 0 again, so the arrows are set afresh on every frame.
		Input.touches = new[] { new Touch { position = new Vector2(676, 150) } };
		Host.Frame();
		Assert.Equal(1, player.GetFlechaPantallaArriba());
		Host.Frame();
		Assert.Equal(0, player.GetFlechaPantallaArriba());

		// With acelerometro 1, a tilt of -0.5 on y sets the right arrow.
		PlayerPrefs.SetInt("acelerometro", 1);
		Input.acceleration = new Vector3(0, -0.5f, 0);
		Host.Frame();
		Assert.Equal(1, player.GetFlechaPantallaDerecha());
	}

	[Fact]
	public void ArrowTouchesMapThroughTheScaleAndFlippedYAndTheTiltModesHaveTwoThresholds()
	{
		// On a 1600x1280 screen a touch at (1300, 100) reads as the down arrow, because touch
		// positions are scaled to the screen and their y is flipped.
		Screen.width = 1600;
		Screen.height = 1280;
		ControlPersonaje player = Player();
		Add<FlechasDireccion>("Flechas");
		Input.touches = new[] { new Touch { position = new Vector2(1300, 100) } };
		Host.Frame();
		Assert.Equal(1, player.GetFlechaPantallaAbajo());
		Assert.Equal(0, player.GetFlechaPantallaArriba());

		PlayerPrefs.SetInt("acelerometro", 1);
		// A tilt of 0.2 on x sets no up arrow in the default mode but does with modoAcelerometro
		// 1, so the second mode's threshold is lower.
		Input.acceleration = new Vector3(0.2f, 0, 0);
		Host.Frame();
		Assert.Equal(0, player.GetFlechaPantallaArriba());
		PlayerPrefs.SetInt("modoAcelerometro", 1);
		Host.Frame();
		Assert.Equal(1, player.GetFlechaPantallaArriba());
	}

	[Fact]
	public void TheCameraEasesBehindThePlayerAndTurnsOrLightsTheLastArrow()
	{
		ControlPersonaje player = Player();
		player.transform.position = new Vector3(0, 0, 10);
		ProtagonistaSeguir follow = Add<ProtagonistaSeguir>("Camara");
		follow.target = player.transform;
		player.SetFlechaPantallaIzquierda(1);
		// The camera eases toward the target: starting from the origin with the player at z 10, it
		// reaches (0, 5, 2.5) in 0.25 seconds. The left arrow turns it to Euler (0, 90, -180).
		Host.Frame(0.25f);
		Near(0, 5, 2.5f, follow.transform.position);
		Quaternion left = Quaternion.Euler(new Vector3(0, 90, -180));
		Assert.Equal(left, follow.transform.rotation);

		// With ExcepcionActivada on, the last arrow pressed lights its own light at 1 and sets the
		// others to 0, and the camera keeps its previous rotation.
		follow.ExcepcionActivada = true;
		follow.LuzArriba = new GameObject("Arriba");
		follow.LuzAbajo = new GameObject("Abajo");
		follow.LuzDerecha = new GameObject("Derecha");
		follow.LuzIzquierda = new GameObject("Izquierda");
		foreach (GameObject luz in new[] { follow.LuzArriba, follow.LuzAbajo, follow.LuzDerecha, follow.LuzIzquierda })
			luz.AddComponent<Light>();
		player.SetFlechaPantallaIzquierda(0);
		player.SetFlechaPantallaAbajo(1);
		Host.Frame();
		Assert.Equal(1, follow.LuzAbajo.light.intensity);
		Assert.Equal(0, follow.LuzArriba.light.intensity);
		Assert.Equal(0, follow.LuzIzquierda.light.intensity);
		Assert.Equal(left, follow.transform.rotation);
	}
}
