/*
 * Spawns a copy of ObjetoSpamear here every TiempoSpameo seconds, names it NombreTrampa so name
 * checks elsewhere match, and destroys it after TiempoVidaTrampa seconds.
 */
using UnityEngine;

public class SpamearTrampas : MonoBehaviour {
    public GameObject ObjetoSpamear;
    private GameObject TrampaBear;
    public float  TiempoSpameo;
    public float TiempoReal = 0;
    public int TiempoVidaTrampa;

    public string NombreTrampa;

    void Update()
    {


        TiempoReal += 1f * Time.deltaTime;


        if (TiempoReal >= TiempoSpameo)
        {
            TrampaBear = (GameObject)Instantiate(ObjetoSpamear, transform.position, transform.rotation);
            TrampaBear.name = NombreTrampa;
            Destroy(TrampaBear, TiempoVidaTrampa);

            // Resetting to 0 drops the overshoot, so each interval runs up to one frame long.
            TiempoReal = 0;
        }

    }

}
