/*
 * Ends the game through the shared ControlPersonaje instance when the object named Protagonista
 * enters this trigger.
 */
using UnityEngine;

public class GameOverCircuito : MonoBehaviour
{

    void OnTriggerEnter(Collider infoActivacion)
    {

        if (infoActivacion.gameObject.name == "Protagonista")
        {
            ControlPersonaje.SP.SetGameOver();

        }
    }


}
