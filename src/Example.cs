using UnityEngine;

/// <summary>
/// Script de ejemplo que abre la ventana de ejemplo.
/// </summary>
public class Example : MonoBehaviour
{
	/// <summary>
	/// Unity calls this once, before the first frame, opening the window.
	/// </summary>
	void Start()
	{
		gameObject.AddComponent<Ejemplo>();
	}
}
