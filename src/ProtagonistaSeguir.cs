/*
 * Follows a target with a smoothed offset and remembers the last arrow direction from the target's
 * ControlPersonaje flags. The flags are checked in the order up, down, right, left, so when
 * several are held the last one checked wins. If ExcepcionActivada is false, the rotation snaps to
 * a fixed angle for that direction. If it is true, the rotation is left alone and only the
 * matching one of the four lights is switched on.
 */
using UnityEngine;

public class ProtagonistaSeguir : MonoBehaviour
{
    public Transform target;
    public float relativeHeigth = 10.0f;
    public float zDistance = 5.0f;
    public float dampSpeed = 2.0f;

    /// <summary>
    /// Sideways X offset added to the follow position.
    /// </summary>
    public float Centrar;

    public GameObject LuzArriba;
    public GameObject LuzAbajo;
    public GameObject LuzDerecha;
    public GameObject LuzIzquierda;
    /// <summary>
    /// Chooses between rotating the camera and switching the direction lights.
    /// </summary>
    public bool ExcepcionActivada;

    /// <summary>
    /// Starts at up, so the up orientation applies before any arrow is pressed.
    /// </summary>
    private int RotacionActual = 1;

    private int LuzActivadaArriba = 1;
    private int LuzActivadaAbajo = 2;
    private int LuzActivadaDerecha = 3;
    private int LuzActivadaIzquierda = 4;

    // Update is called once per frame
    void Update()
    {
        Vector3 followOffset = target.position + new Vector3(Centrar, relativeHeigth, -zDistance);
        // Example: with dampSpeed 2 at 60 fps, each frame covers about 3.3% of the remaining gap,
        // so the camera eases in without quite reaching the offset.
        transform.position = Vector3.Lerp(transform.position, followOffset, Time.deltaTime * dampSpeed);

        // Looked up every frame; the target must carry a ControlPersonaje.
        ControlPersonaje controlPersonaje = target.GetComponent<ControlPersonaje>();

        if (controlPersonaje.GetFlechaPantallaArriba() == 1)
        {

            RotacionActual = LuzActivadaArriba;
        }

        if (controlPersonaje.GetFlechaPantallaAbajo() == 1)
        {
            RotacionActual = LuzActivadaAbajo;
        }

        if (controlPersonaje.GetFlechaPantallaDerecha() == 1)
        {
            RotacionActual = LuzActivadaDerecha;
        }

        if (controlPersonaje.GetFlechaPantallaIzquierda() == 1)
        {
            RotacionActual = LuzActivadaIzquierda;
        }


        if (RotacionActual == LuzActivadaArriba)
        { 
            // The rotation is set outright every frame, so a direction change snaps with no
            // smoothing.
            if(ExcepcionActivada == false)
                transform.rotation = Quaternion.Euler(new Vector3(0, 180, 180));
            
            //Para cuando la cámara se sale del perfil se cambia las luces por si el personaje va en dirección contraria a la cámara

            if (ExcepcionActivada == true)
            {
                // Exactly one light is set to intensity 1 and the rest to 0; each object needs a
                // Light component.
                LuzArriba.light.intensity = 1;
                LuzAbajo.light.intensity = 0;
                LuzDerecha.light.intensity = 0;
                LuzIzquierda.light.intensity = 0;

            }


        }

        //La cuantía de 90 grados y 180 grados en la cámara hace que la cámara gire sobre el personaje 90 grados o 180 grados en sentido horario
        //dependiendo de hacia dónde vaya el personaje.
 
        if (RotacionActual == LuzActivadaAbajo)
        {
            if (ExcepcionActivada == false)
                transform.rotation = Quaternion.Euler(new Vector3(0, 0, -180));

            if (ExcepcionActivada == true)
            {
                LuzArriba.light.intensity = 0;
                LuzAbajo.light.intensity = 1;
                LuzDerecha.light.intensity = 0;
                LuzIzquierda.light.intensity = 0;

            }
        }

        if (RotacionActual == LuzActivadaDerecha)
        {
            if (ExcepcionActivada == false)
                transform.rotation = Quaternion.Euler(new Vector3(0, 270, -180));

            if (ExcepcionActivada == true)
            {
                LuzArriba.light.intensity = 0;
                LuzAbajo.light.intensity = 0;
                LuzDerecha.light.intensity = 1;
                LuzIzquierda.light.intensity = 0;

            }
        }

        if (RotacionActual == LuzActivadaIzquierda)
        {
            if (ExcepcionActivada == false)
                transform.rotation = Quaternion.Euler(new Vector3(0, 90, -180));

            if (ExcepcionActivada == true)
            {
                LuzArriba.light.intensity = 0;
                LuzAbajo.light.intensity = 0;
                LuzDerecha.light.intensity = 0;
                LuzIzquierda.light.intensity = 1;

            }

        }
    }
}
