/*
 * Once Protagonista enters this trigger, it waits TiempoSpameo seconds and then spawns one copy of
 * ObjetoSpamear here, named NombreObjeto, before idling until the next entry.
 */
using UnityEngine;

public class SpamearObjetos : MonoBehaviour {
    public GameObject ObjetoSpamear;
    private GameObject ObjetoClon;
    public float  TiempoSpameo;
    private float TiempoReal = 0;
    /// <summary>
    /// 1 while a countdown is running; entering again during the countdown does not restart it.
    /// </summary>
    private int ColisionPersonaje = 0;

    public string NombreObjeto;

	void Update () {

        if (ColisionPersonaje == 1)
        {
            TiempoReal += 1f * Time.deltaTime;

        }

        // With TiempoSpameo at 0 or below, this passes every frame, so it spawns each frame even
        // without an entry.
        if (TiempoReal >= TiempoSpameo)
        {
            ObjetoClon = (GameObject)Instantiate(ObjetoSpamear, transform.position, transform.rotation);
            // The name matters because ControlPersonaje matches pickups by exact object name.
            ObjetoClon.name = NombreObjeto;

            ColisionPersonaje = 0;
            // Resetting both stops the countdown until the player enters again.
            TiempoReal = 0;
         }

	}

    void OnTriggerEnter(Collider InfoCollision)
    {
        if (InfoCollision.gameObject.name == "Protagonista")
        {
            ColisionPersonaje = 1;
        }


    }
}
