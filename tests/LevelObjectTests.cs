/*
 * Drives the level scripts of a scene through frames, sent messages and collisions, then checks
 * the forces, torques, names, positions and game states they leave. Each test builds its objects
 * with the base class helpers and sets the public fields that a level would set. It moves time on
 * with Host.Frame or Frames and reads the results back through GameObject.Find and the rigidbody
 * values the host records. Several tests depend on timing or order, such as firing only after the
 * launch time, spawning once per touch, or a teleporter not sending the player straight back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelObjectTests : Scene
{
	/// <summary>
	/// Builds a prefab to be fired, with a Rigidbody so the force added to each clone can be read
	/// back. The name sets the clone's name, so "Bola" gives "Bola(Clone)".
	/// </summary>
	static GameObject Shot(string name = "Disparo")
	{
		GameObject shot = Host.Prefab(name);
		shot.AddComponent<Rigidbody>();
		return shot;
	}

	[Fact]
	public void ShootersFireNamedCopiesAlongTheirAxisAndShotsGoAway()
	{
		Disparo1de1 cannon = Add<Disparo1de1>("Canon");
		cannon.Disparo = Shot();
		cannon.MovimientoEn = "z";
		cannon.TiempoLanzamiento = 1;
		cannon.TiempoVidaDisparo = 2;
		DisparoEspada sword = Add<DisparoEspada>("Espadas");
		sword.Disparo = Shot();
		sword.MovimientoEn = "X";
		sword.TiempoLanzamiento = 1;
		sword.TiempoVidaDisparo = 2;
		sword.NombreObjeto = "EspadaEncantada";
		JefeFinal1 boss = Add<JefeFinal1>("Jefe");
		boss.Disparo = Shot("Bola");
		boss.MovimientoEn = "y";
		boss.TiempoLanzamiento = 1;
		boss.TiempoVidaDisparo = 2;
		DisparoMisil missile = Add<DisparoMisil>("Misil");
		missile.Disparo = Shot();

		// 0.6 seconds is under the launch time of 1, so nothing may be fired yet. The next frame,
		// with the mouse pressed, brings the total to 1.2 seconds.
		Host.Frame(0.6f);
		Assert.Null(GameObject.Find("Disparo(Clone)"));
		Input.mouseDown = true;
		Host.Frame(0.6f);
		GameObject shot = GameObject.Find("Disparo(Clone)");
		// Each shot is pushed along its shooter's axis. For "z" that is +30 on z, the sword's "X"
		// gives -30 on x and the boss's "y" gives -30 on y. The missile, left with no axis, gets
		// 10 on x. The sword's shot is found by NombreObjeto, so the sword renames what it fires.
		Near(0, 0, 30, shot.rigidbody.force);
		Near(-30, 0, 0, GameObject.Find("EspadaEncantada").rigidbody.force);
		Near(0, -30, 0, GameObject.Find("Bola(Clone)").rigidbody.force);
		Near(10, 0, 0, GameObject.Find("DisparoLanzado(Clone)").rigidbody.force);
		// After three more frames the shot is expected to be destroyed, and a destroyed Unity
		// object compares as false.
		Frames(3, 0.6f);
		Assert.False(shot);

		// The bullet survives hitting an object named Cube but is destroyed by one named Sphere,
		// so DisparoColider goes by the name of what it hits.
		DisparoColider hit = Add<DisparoColider>("Bala");
		Collide(hit, "Cube");
		Assert.True(hit);
		Collide(hit, "Sphere");
		Assert.False(hit);
	}

	[Fact]
	public void AShooterWithAnotherAxisFiresNothing()
	{
		Disparo1de1 cannon = Add<Disparo1de1>("Canon");
		cannon.Disparo = Shot();
		// With an axis that is not one of those used above, no clone appears over 1.8 seconds of
		// frames.
		cannon.MovimientoEn = "w";
		Frames(3, 0.6f);
		Assert.Null(GameObject.Find("Disparo(Clone)"));
	}

	[Fact]
	public void SpawnersTrapsTeleportersAndTheCircuitGameOver()
	{
		// PlayingPlayer gives a player already in the playing state, which the game over check at
		// the end depends on.
		ControlPersonaje player = PlayingPlayer();
		Collider body = player.GetComponent<Collider>();
		SpamearObjetos spawner = Add<SpamearObjetos>("Spawner");
		spawner.ObjetoSpamear = Host.Prefab("Gema");
		spawner.TiempoSpameo = 1;
		spawner.NombreObjeto = "Joyas";
		SpamearTrampas traps = Add<SpamearTrampas>("Trampas");
		traps.ObjetoSpamear = Host.Prefab("Trampa");
		traps.TiempoSpameo = 1;
		traps.TiempoVidaTrampa = 1;
		traps.NombreTrampa = "TrampaBear";
		// Touching the spawner with the player's collider starts it, and after one second at
		// TiempoSpameo 1 a gem named Joyas exists.
		spawner.SendMessage("OnTriggerEnter", body);
		Host.Frame(1f);
		Assert.NotNull(GameObject.Find("Joyas"));
		GameObject trap = GameObject.Find("TrampaBear");
		// The trap looked up after one second must be gone a second later, since TiempoVidaTrampa
		// is 1. A missing or destroyed object compares as false.
		Host.Frame(1f);
		Assert.False(trap);

		TrampaBear bear = Add<TrampaBear>("Cepo");
		bear.GarraDerecha = new GameObject("GarraDerecha").AddComponent<Rigidbody>().gameObject;
		bear.GarraIzquierda = new GameObject("GarraIzquierda").AddComponent<Rigidbody>().gameObject;
		// A collision with the player closes the trap: torque 70 about z on the right claw and -70
		// on the left.
		bear.SendMessage("OnCollisionEnter", new Collision { gameObject = player.gameObject });
		Near(0, 0, 70, bear.GarraDerecha.rigidbody.torque);
		Near(0, 0, -70, bear.GarraIzquierda.rigidbody.torque);

		Teletransportes from = Add<Teletransportes>("TeleA");
		Teletransportes to = Add<Teletransportes>("TeleB");
		to.transform.position = new Vector3(10, 0, 0);
		from.DestinoTele = to.gameObject;
		from.Protagonista = player.gameObject;
		// The teleporter moves the player to its destination, so x goes from 0 to 10.
		from.SendMessage("OnTriggerEnter", body);
		Assert.Equal(10, player.transform.position.x);

		// The circuit's game over trigger sets the state to 2, the same state the player tests
		// reach when the game is lost.
		Add<GameOverCircuito>("Circuito").SendMessage("OnTriggerEnter", body);
		Assert.Equal(2, player.EstadoDelJuego);
	}

	[Fact]
	public void SpamearObjetosSpawnsOnlyAfterATouchOncePerTouch()
	{
		ControlPersonaje player = Player();
		SpamearObjetos spawner = Add<SpamearObjetos>("Spawner");
		spawner.ObjetoSpamear = Host.Prefab("Gema");
		spawner.TiempoSpameo = 1;
		spawner.NombreObjeto = "Joyas";
		// Three seconds without a touch spawn nothing, so spawning waits for the player's trigger.
		Frames(3, 1f);
		Assert.Null(GameObject.Find("Joyas"));
		spawner.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		// After one touch, four seconds at TiempoSpameo 1 still leave exactly one gem, so each
		// touch spawns once rather than once every interval. An object named Otro adds none, and a
		// second touch by the player adds the second gem.
		Frames(4, 1f);
		Assert.Equal(1, Spawned());
		Enter(spawner, "Otro");
		Frames(2, 1f);
		Assert.Equal(1, Spawned());
		spawner.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		Frames(2, 1f);
		Assert.Equal(2, Spawned());
	}

	/// <summary>
	/// Counts the objects named Joyas among all tagged Untagged, which spawned copies keep.
	/// GameObject.Find alone would only show whether one exists.
	/// </summary>
	static int Spawned()
	{
		return GameObject.FindGameObjectsWithTag("Untagged").Count(o => o.name == "Joyas");
	}

	[Fact]
	public void ATeleporterDoesNotSendThePlayerStraightBack()
	{
		ControlPersonaje player = Player();
		Collider body = player.GetComponent<Collider>();
		Teletransportes from = Add<Teletransportes>("TeleA");
		Teletransportes to = Add<Teletransportes>("TeleB");
		to.transform.position = new Vector3(10, 0, 0);
		from.DestinoTele = to.gameObject;
		to.DestinoTele = from.gameObject;
		from.Protagonista = to.Protagonista = player.gameObject;
		// Entering TeleA moves the player to TeleB at x 10. The enter that TeleB then receives
		// must not send the player back. Only after an exit from TeleB does a new enter move the
		// player to TeleA at x 0.
		from.SendMessage("OnTriggerEnter", body);
		to.SendMessage("OnTriggerEnter", body);
		Assert.Equal(10, player.transform.position.x);
		to.SendMessage("OnTriggerExit", body);
		to.SendMessage("OnTriggerEnter", body);
		Assert.Equal(0, player.transform.position.x);
	}

	[Fact]
	public void CyclesSwitchAndRenameAndMoversPushOrTurn()
	{
		// These five pickups turn in place. After the 3.26 seconds of frames in this test, each
		// one's forward, which starts as +z, must point along +x.
		Transform[] turners =
		{
			Add<JoyasRojas>("Joya").transform, Add<LibroVelocidad>("Libro").transform, Add<NudoInfinito>("Nudo").transform,
			Add<Paquetes>("Paquete").transform, Add<PoderAstral>("Poder").transform,
		};
		Light light = new GameObject("LuzFuego").AddComponent<Light>();
		Fuego fire = Add<Fuego>("Fuego");
		fire.gameObject.AddComponent<ParticleEmitter>();
		// Fire and fountain emit for TiempoEmitiendo and then wait for TiempoEspera, both set to 1
		// second. At 0.5 seconds both are on, and at 1.5 seconds both are off, with the names
		// changed to match. The player tests react to the names Flame and FuenteAgua.
		fire.TiempoEmitiendo = fire.TiempoEspera = 1;
		fire.LuzFuego = light.gameObject;
		FuentesAzar fountain = Add<FuentesAzar>("Fuente");
		fountain.gameObject.AddComponent<ParticleEmitter>();
		fountain.TiempoEmitiendo = fountain.TiempoEspera = 1;
		// The lighthouse adds its VelocidadRotacion of 5 as torque on x and y only after its
		// Intervalo of 1 second: none at 0.5 seconds, then (5, 5, 0) at 1.5.
		Faro lighthouse = AddBody<Faro>("Faro");
		lighthouse.Intervalo = 1;
		lighthouse.VelocidadRotacion = 5;
		GirarD spinner = AddBody<GirarD>("Giro");

		Host.Frame(0.5f);
		Assert.Equal("Flame", fire.name);
		Assert.Equal("FuenteAgua", fountain.name);
		Assert.True(fire.particleEmitter.emit);
		Assert.Equal(1, light.intensity);
		Near(0, 0, 0, lighthouse.rigidbody.torque);
		Host.Frame(1f);
		Assert.Equal("FlameOff", fire.name);
		Assert.Equal("FuenteApagada", fountain.name);
		Assert.False(fountain.particleEmitter.emit);
		Assert.Equal(0, light.intensity);
		Near(5, 5, 0, lighthouse.rigidbody.torque);
		Near(0, 0, 2000, spinner.rigidbody.torque);

		Frames(88);
		foreach (Transform turner in turners)
			Near(1, 0, 0, turner.rotation * Vector3.forward);

		// A body leaving the ColisionTrigger gets an upward force of 100.
		ColisionTrigger push = Add<ColisionTrigger>("Empuje");
		Rigidbody leaving = new GameObject("Sale").AddComponent<Rigidbody>();
		push.SendMessage("OnTriggerExit", leaving.gameObject.AddComponent<Collider>());
		Near(0, 100, 0, leaving.force);
	}

	[Fact]
	public void TheCameraTurnsOrthographicAndCameraSoundsPlayOrStop()
	{
		// On its first frame CamaraAutoAjustable makes the camera orthographic. SonidosCamara
		// treats CambiarSonido 1 as a request and clears it to 0 once handled. With SonidoActivo 0
		// it starts the audio, and with SonidoActivo 1 it stops it.
		CamaraAutoAjustable adjust = Add<CamaraAutoAjustable>("Camara");
		Camera camera = adjust.gameObject.AddComponent<Camera>();
		SonidosCamara sounds = Add<SonidosCamara>("Sonidos");
		AudioSource source = sounds.gameObject.AddComponent<AudioSource>();
		sounds.CambiarSonido = 1;
		Host.Frame();
		Assert.True(camera.orthographic);
		Assert.True(source.isPlaying);
		Assert.Equal(0, sounds.CambiarSonido);
		sounds.SonidoActivo = 1;
		sounds.CambiarSonido = 1;
		Host.Frame();
		Assert.False(source.isPlaying);
	}

	/// <summary>
	/// Builds a gem the marble can collect: tagged Pickup, with a collider to pass in the trigger
	/// message.
	/// </summary>
	static GameObject Gem(string name)
	{
		GameObject gem = new GameObject(name) { tag = "Pickup" };
		gem.AddComponent<Collider>();
		return gem;
	}

	[Fact]
	public void TheMarbleMovesFollowedByItsCameraAndWinsWithEveryGem()
	{
		MarbleControl marble = AddBody<MarbleControl>("Protagonista");
		MarbleGameManager manager = Add<MarbleGameManager>("Manager");
		// With two Pickup gems in the scene, the first one taken leaves the state at playing and
		// the second makes it won. Falling into the GameoverTrigger afterwards keeps the won
		// state.
		GameObject first = Gem("Gema1");
		Gem("Gema2");
		MarbleCamera follow = Add<MarbleCamera>("Camara");
		// A Horizontal axis of 1 for a 0.25 second frame pushes the marble with force 6 on x. The
		// camera sits at (0, 5, -2.5) from the marble at the origin.
		Input.axes["Horizontal"] = 1;
		Host.Frame(0.25f);
		Near(6, 0, 0, marble.rigidbody.force);
		Near(0, 5, -2.5f, follow.transform.position);

		marble.SendMessage("OnTriggerEnter", first.GetComponent<Collider>());
		Assert.False(first);
		Assert.Equal(MarbleGameState.playing, manager.gameState);
		marble.SendMessage("OnTriggerEnter", GameObject.Find("Gema2").GetComponent<Collider>());
		Assert.Equal(MarbleGameState.won, manager.gameState);
		Add<GameoverTrigger>("Vacio").SendMessage("OnTriggerEnter", marble.gameObject.AddComponent<Collider>());
		Assert.Equal(MarbleGameState.won, manager.gameState);
	}

	[Fact]
	public void AGemFoundAfterAMarbleLossLeavesItLost()
	{
		// Losing is final: a gem taken after the GameoverTrigger leaves the state lost.
		MarbleControl marble = AddBody<MarbleControl>("Protagonista");
		MarbleGameManager manager = Add<MarbleGameManager>("Manager");
		GameObject gem = Gem("Gema");
		Host.Frame();
		Add<GameoverTrigger>("Vacio").SendMessage("OnTriggerEnter", marble.gameObject.AddComponent<Collider>());
		Assert.Equal(MarbleGameState.lost, manager.gameState);
		marble.SendMessage("OnTriggerEnter", gem.GetComponent<Collider>());
		Assert.Equal(MarbleGameState.lost, manager.gameState);
	}

	[Fact]
	public void KeyboardMoversPushAndTurnWhileArrowsAreHeld()
	{
		ControlMenuPrinc hexagons = AddBody<ControlMenuPrinc>("Hexagonos");
		MovimientoAvanzado advanced = AddBody<MovimientoAvanzado>("Avanzado");
		PruebaMover trial = AddBody<PruebaMover>("Prueba");
		// With the right and up arrows held for 0.5 seconds, the hexagons get -6 on z.
		// MovimientoAvanzado gets -500 on x and a torque of 30 on x, PruebaMover gets 10000 on z,
		// and PruebaMover's contador equals the elapsed 0.5 seconds.
		Input.keysHeld.Add(KeyCode.RightArrow);
		Input.keysHeld.Add(KeyCode.UpArrow);
		Host.Frame(0.5f);
		Near(0, 0, -6, hexagons.rigidbody.force);
		Near(-500, 0, 0, advanced.rigidbody.force);
		Near(30, 0, 0, advanced.rigidbody.torque);
		Near(0, 0, 10000, trial.rigidbody.force);
		Assert.Equal(0.5f, trial.contador, 3);

		// With only the left arrow held, the hexagons get no force and PruebaMover turns with a
		// torque of 5000 on y.
		Input.keysHeld.Clear();
		Input.keysHeld.Add(KeyCode.LeftArrow);
		Host.Frame();
		Near(0, 0, 0, hexagons.rigidbody.force);
		Near(0, 5000, 0, trial.rigidbody.torque);
	}
}
