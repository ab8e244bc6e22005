using System.Linq;
using com.soomla.unity;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its scene in static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, empty PlayerPrefs and an unpaid, uninitialized store.
public abstract class Scene
{
	protected ArbitroTienda shop;
	protected InterfazMenuPrinc menu;
	protected MenuTienda store;

	protected Scene()
	{
		Host.Reset();
		StoreController.Reset();
	}

	protected static T Add<T>(string name) where T : MonoBehaviour, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	protected static T AddBody<T>(string name) where T : MonoBehaviour, new()
	{
		T script = Add<T>(name);
		script.gameObject.AddComponent<Rigidbody>();
		return script;
	}

	protected static void Frames(int count, float seconds = 0.02f)
	{
		for (int i = 0; i < count; i++)
			Host.Frame(seconds);
	}

	protected static void Click(float x, float y)
	{
		Host.Click(x, y);
		Host.Frame();
	}

	protected static int Drawn(string what)
	{
		return Host.drawn.Count(d => d.ToString() == what);
	}

	protected static bool DrawnText(string part)
	{
		return Host.drawn.Any(d => d.text != null && d.text.Contains(part));
	}

	protected static void Near(float x, float y, float z, Vector3 v)
	{
		Assert.Equal(x, v.x, 3);
		Assert.Equal(y, v.y, 3);
		Assert.Equal(z, v.z, 3);
	}

	// The menu scene as Unity loads it, played for one frame.
	protected void MenuScene()
	{
		Add<ArbitroGuardar>("ArbitroGuardar");
		shop = Add<ArbitroTienda>("ArbitroTienda");
		Add<ArbitroCambio>("ArbitroCambio");
		menu = Add<InterfazMenuPrinc>("InterfazMenu");
		store = Add<MenuTienda>("InterfazTienda");
		Host.Frame();
	}

	// The menu's store button, then the frame in which the store starts.
	protected void OpenStore()
	{
		Click(600, 580);
		Host.Frame();
	}

	// The store's money page, with the pack textures that make the packs show.
	protected void OpenMoneyPage()
	{
		OpenStore();
		for (int k = 0; k < 6; k++)
			store.texturaCompras[k] = new Texture2D();
		Click(60, 580);
	}

	// The player of a level scene, with what the scene gives it.
	protected static ControlPersonaje Player()
	{
		GameObject o = new GameObject("Protagonista");
		o.AddComponent<Rigidbody>();
		o.AddComponent<AudioSource>();
		o.AddComponent<Collider>();
		ControlPersonaje player = o.AddComponent<ControlPersonaje>();
		player.totalVidas = 3;
		player.tiempoNivel = 60;
		player.totalGemas = 2;
		player.efectoGanar = Host.Prefab("EfectoGanar");
		player.efectoEnLlamas = Host.Prefab("EnLlamas");
		player.efectoTrueno = Host.Prefab("Trueno");
		player.efectoRastroDeLuz = Host.Prefab("RastroDeLuz");
		player.efectoCongelado = Host.Prefab("Congelado");
		return player;
	}

	// Playing, as the level's own start hands over, with the intro skipped by a click.
	protected static ControlPersonaje PlayingPlayer()
	{
		ControlPersonaje player = Player();
		Host.Frame();
		player.EstadoDelJuego = 0;
		Input.mouseHeld = true;
		Host.Frame();
		Input.mouseHeld = false;
		return player;
	}

	protected static GameObject Collide(MonoBehaviour script, string otherName)
	{
		GameObject other = new GameObject(otherName);
		script.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
		return other;
	}

	protected static GameObject Enter(MonoBehaviour script, string otherName, string message = "OnTriggerEnter")
	{
		GameObject other = new GameObject(otherName);
		script.SendMessage(message, other.AddComponent<Collider>());
		return other;
	}

	// A camera tagged MainCamera at the origin: a world unit is 64 pixels of the 800x640 screen.
	protected static void MainCamera()
	{
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
	}

	protected static void Touch(float worldX, float worldY)
	{
		Input.touches = new[] { new Touch { position = new Vector2(400 + 64 * worldX, 320 + 64 * worldY), phase = TouchPhase.Began } };
	}
}
