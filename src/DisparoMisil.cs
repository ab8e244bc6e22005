/*
 * Fires a copy of Disparo from this object's position on each left mouse press and pushes it along
 * its own X axis with an impulse of 10.
 */
using UnityEngine;

public class DisparoMisil : MonoBehaviour {


    public GameObject Disparo;

    GameObject DisparoClon;

    // Use this for initialization
    void Start()
    {
        // Renames the source object; clones take this name with Unity's "(Clone)" suffix.
        Disparo.name = "DisparoLanzado";
	
	}
	
    void Update ()
    {

    
        if (Input.GetMouseButtonDown(0))
        {
            DisparoClon = (GameObject)Instantiate(Disparo, transform.position, transform.rotation);
  
 
            DisparoClon.rigidbody.AddRelativeForce(10, 0f, 0f, ForceMode.Impulse);

    
         }

        


    }


}
