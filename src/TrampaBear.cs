/*
 * Closes the trap's two claws by applying opposite torques of 70 about the world Z axis to their
 * bodies when Protagonista collides with it.
 */
using UnityEngine;

public class TrampaBear : MonoBehaviour {

    public GameObject GarraDerecha;
    public GameObject GarraIzquierda;

   

    void OnCollisionEnter(Collision InfoCollision)
    {

        if (InfoCollision.gameObject.name == "Protagonista")
        {


            GarraDerecha.rigidbody.AddTorque(0, 0, 70);
                GarraIzquierda.rigidbody.AddTorque(0, 0, -70);


        }


    }
}
