/*
 * Destroys the object this is attached to when it collides with an object named Sphere.
 */
using UnityEngine;

public class DisparoColider : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	

    void OnCollisionEnter(Collision infoCollision)
    {


        if (infoCollision.gameObject.name == "Sphere")
        {

            Destroy(gameObject);
        }
    


    }
}
