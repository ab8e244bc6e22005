using UnityEngine;

public class EscribirPantalla : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {


               
        }


     }
