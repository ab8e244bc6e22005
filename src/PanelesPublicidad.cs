using UnityEngine;

/// <summary>
/// Sends "Selected" to whatever object a new touch hits, so any panel with this script reacts, not
/// only this one.
/// </summary>
public class PanelesPublicidad : MonoBehaviour {
	
	public string Direccion;
	// Update is called once per frame
	void Update () {
		foreach(Touch touch in Input.touches){
			if(touch.phase == TouchPhase.Began){
				Ray ray = Camera.main.ScreenPointToRay(touch.position);
				RaycastHit hit;
				
				if(Physics.Raycast(ray, out hit)){
					// SendMessage requires a receiver by default, so hitting a collider without a
					// Selected method raises an error.
					hit.transform.SendMessage("Selected");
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
