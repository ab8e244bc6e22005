/*
 * Turns on-screen arrow touches or device tilt into four direction flags on the ControlPersonaje
 * found on the "Protagonista" object. On each OnGUI call it first clears every flag, then sets to
 * 1 only the directions active right now. The PlayerPrefs key "acelerometro" picks the mode. When
 * it is 0, the four arrows are drawn and touches inside them count. Otherwise an accelerometer
 * picture is drawn and tilt past a threshold counts.
 */
using System;
using UnityEngine;

public class FlechasDireccion : MonoBehaviour
{
	private Vector3 scale;

	public GUISkin skinFlechas;

	public Texture2D flechaArriba;

	public Texture2D flechaAbajo;

	public Texture2D flechaDerecha;

	public Texture2D flechaIzquierda;

	public Texture2D movilAcelerometro;

	public GameObject protagonista;

	private Rect tokenPanelRect;

	/// <summary>
	/// Static, so it is shared by every instance; it is only assigned in Start, which must run
	/// before OnGUI uses it.
	/// </summary>
	private static ControlPersonaje variablePersonaje;

	/// <summary>
	/// Virtual canvas that all the Rects below are laid out in.
	/// </summary>
	private float originalWidth = 800f;

	private float originalHeight = 640f;

	private void Start()
	{
		protagonista = GameObject.Find("Protagonista");
		variablePersonaje = protagonista.GetComponent<ControlPersonaje>();
	}

	private void OnGUI()
	{
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1f;
		GUI.skin = skinFlechas;
		Matrix4x4 matrix = GUI.matrix;
		// Stretches the 800x640 layout to the real screen; the previous matrix is kept and
		// restored at the end.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		Rect posicionArriba = new Rect(639f, 450f, 75f, 80f);
		Rect posicionAbajo = new Rect(638f, 545f, 75f, 80f);
		Rect posicionDerecha = new Rect(715f, 545f, 75f, 80f);
		Rect posicionIzquierda = new Rect(561f, 545f, 75f, 80f);
		variablePersonaje.SetFlechaPantallaArriba(0);
		variablePersonaje.SetFlechaPantallaAbajo(0);
		variablePersonaje.SetFlechaPantallaIzquierda(0);
		variablePersonaje.SetFlechaPantallaDerecha(0);
		GUI.skin = skinFlechas;
		if (PlayerPrefs.GetInt("acelerometro") == 0)
		{
			GUI.Label(posicionArriba, flechaArriba);
			GUI.Label(posicionAbajo, flechaAbajo);
			GUI.Label(posicionDerecha, flechaDerecha);
			GUI.Label(posicionIzquierda, flechaIzquierda);
			foreach (Touch touch in Input.touches)
			{
				// Touch origin is bottom-left and GUI origin is top-left, so y is flipped. At
				// scale 2, touch (1352,180) gives (676,550), which falls inside posicionAbajo.
				Vector2 point = new Vector2(touch.position.x / scale.x, originalHeight - touch.position.y / scale.y);
				if (posicionArriba.Contains(point))
				{
					variablePersonaje.SetFlechaPantallaArriba(1);
				}
				if (posicionAbajo.Contains(point))
				{
					variablePersonaje.SetFlechaPantallaAbajo(1);
				}
				if (posicionDerecha.Contains(point))
				{
					variablePersonaje.SetFlechaPantallaDerecha(1);
				}
				if (posicionIzquierda.Contains(point))
				{
					variablePersonaje.SetFlechaPantallaIzquierda(1);
				}
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(580f, 480f, 200f, 160f), movilAcelerometro);
			// Mode 0 needs a tilt of 0.3; any other value reacts at 0.15. The x axis drives
			// up/down and y drives right/left, so a diagonal tilt sets two flags.
			if (PlayerPrefs.GetInt("modoAcelerometro") == 0)
			{
				if (Input.acceleration.x <= -0.3f)
				{
					variablePersonaje.SetFlechaPantallaAbajo(1);
				}
				if (Input.acceleration.x >= 0.3f)
				{
					variablePersonaje.SetFlechaPantallaArriba(1);
				}
				if (Input.acceleration.y <= -0.3f)
				{
					variablePersonaje.SetFlechaPantallaDerecha(1);
				}
				if (Input.acceleration.y >= 0.3f)
				{
					variablePersonaje.SetFlechaPantallaIzquierda(1);
				}
			}
			else
			{
				if (Input.acceleration.x <= -0.15f)
				{
					variablePersonaje.SetFlechaPantallaAbajo(1);
				}
				if (Input.acceleration.x >= 0.15f)
				{
					variablePersonaje.SetFlechaPantallaArriba(1);
				}
				if (Input.acceleration.y <= -0.15f)
				{
					variablePersonaje.SetFlechaPantallaDerecha(1);
				}
				if (Input.acceleration.y >= 0.15f)
				{
					variablePersonaje.SetFlechaPantallaIzquierda(1);
				}
			}
		}
		GUI.matrix = matrix;
	}
}
