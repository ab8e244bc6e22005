/*
 * Launches whatever leaves this trigger upward, with an impulse of 100 along the trigger's own up
 * axis.
 */
using UnityEngine;

public class ColisionTrigger : MonoBehaviour
{


    void OnTriggerExit(Collider infoActivacion)
    {

        infoActivacion.rigidbody.AddForce(100*transform.up, ForceMode.Impulse);

    }

}
