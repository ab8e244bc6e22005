/*
 * Draws a main menu with Play and Exit buttons whose rectangles follow the current screen size.
 * Update recomputes the group and button positions as fractions of Screen.width and Screen.height,
 * and OnGUI reads them to place the buttons inside that group. Pressing Play sets a flag that
 * makes each later OnGUI pass cover the screen with the loading texture and load build index 2.
 */
using UnityEngine;

public class PantallaPrincipal : MonoBehaviour {
	//—Skin FOR GUI
	
	public GUISkin SkinSeleccionada;
	
	int GUIPrincipal;
	int Normal;
	
	int Idioma = 1;
	
	public int NumeroBuildingNivel;
	public Texture2D IconoCargando;
	int CargarPartida;

	//GUI
	float GUIAncho1_1;
	float GUIAlto1_1;
	float GUIAncho1_2;
	float GUIAlto1_2;

	float GUIAncho2_1;
	float GUIAlto2_1;
	float GUIAncho2_2;
	float GUIAlto2_2;

	float GUIAncho3_1;
	float GUIAlto3_1;
	float GUIAncho4_1;
	float GUIAlto4_1;

	float GUIAncho3_2;
	float GUIAlto3_2;
	float GUIAncho4_2;
	float GUIAlto4_2;
	
	void Update () {
		GUIAncho1_1 = 0;
		GUIAlto1_1 = Screen.height / 6.2f;
		GUIAncho1_2 = Screen.width / 1.5833334f;
		// Example: at 480 pixels high, the group starts near y 77 and is 450 tall.
		GUIAlto1_2 = Screen.height / 1.0666667f;
		GUIAncho2_1 = Screen.width / 8.333333f;
		GUIAlto2_1 = Screen.height / 2.0382166f;
		GUIAncho2_2 = Screen.width / 3.9583333f;
		GUIAlto2_2 = Screen.height / 7.111111f;
		GUIAncho3_1 = Screen.width / 8.333333f;
		GUIAlto3_1 =  Screen.height / 1.5458937f;
		GUIAncho3_2 = Screen.width / 3.9583333f;
		GUIAlto3_2 = Screen.height / 7.111111f;
	}
	
	void OnGUI () {
		GUI.skin = SkinSeleccionada;
		// At 480 pixels high, box text is 25, label 40 and button 20.
		GUI.skin.box.fontSize = Screen.height/19;
		GUI.skin.label.fontSize = Screen.height/12;
		GUI.skin.button.fontSize = Screen.height/23;
		
		
		// Menu Principal.
		if(GUIPrincipal == Normal){
			GUI.BeginGroup (new Rect (GUIAncho1_1, GUIAlto1_1, GUIAncho1_2, GUIAlto1_2));
			if (GUI.Button (new Rect (GUIAncho2_1, GUIAlto2_1, GUIAncho2_2, GUIAlto2_2), "Play")) {
				CargarPartida = 1;
			}
			if (GUI.Button (new Rect (GUIAncho3_1, GUIAlto3_1, GUIAncho3_2, GUIAlto3_2), "Exit")) {
				Application.Quit();
			}
			GUI.EndGroup ();
		}
		
		if(CargarPartida == 1){
			GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), IconoCargando);
			Application.LoadLevel(2);
		}

	}
}
