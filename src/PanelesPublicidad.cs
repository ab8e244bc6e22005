using UnityEngine;

/// <summary>
/// Opens the panel's address when a new touch hits this panel.
/// </summary>
public class PanelesPublicidad : MonoBehaviour {
	
	public string Direccion;
	// Update is called once per frame
	void Update () {
		foreach(Touch touch in Input.touches){
			if(touch.phase == TouchPhase.Began){
				Ray ray = Camera.main.ScreenPointToRay(touch.position);
				RaycastHit hit;
				
				if(Physics.Raycast(ray, out hit) && hit.transform == transform){
					Selected();
				}
			}
		}
	}
	
	public void Selected(){
		Application.OpenURL(Direccion);
	}
	
	
	public void OnMouseDown(){
		// The mouse path checks the left button, which covers editor and desktop testing.
		if(Input.GetMouseButton(0)){
			Selected ();
		}
	}
}
