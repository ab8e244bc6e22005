/*
 * Drives the player ball. It applies movement forces from values that other scripts set, counts
 * collected gems, tracks lives and a countdown, and moves through game states stored as ints in
 * EstadoDelJuego, where 0 means playing. Start publishes the instance as SP so that triggers
 * elsewhere can call SetGameOver. It then applies shop purchases read from PlayerPrefs and
 * snapshots speed, lives and time as return values, which later pickups restore. Collisions and
 * triggers with named objects change gems, lives, time and objetoEspecial, and Update turns those
 * into win effects, game over and a short water lift. Game over freezes play through the global
 * Time.timeScale.
 */
using UnityEngine;

public class ControlPersonaje : MonoBehaviour {


    /// <summary>
    /// Base force scale for the on-screen arrows, which apply it as velocidadMovimiento * 60 *
    /// deltaTime; shop items raise it before the snapshot in CrearValoresRetorno.
    /// </summary>
    public float velocidadMovimiento = 6f;

    /// <summary>
    /// Lives; at 0 or below, Update calls SetGameOver every frame.
    /// </summary>
    public int totalVidas;
    /// <summary>
    /// Countdown in seconds; it drops only in state 0 and is clamped at 0.
    /// </summary>
    public float tiempoNivel = 0;
    /// <summary>
    /// Win target; Update compares gemasCogidas to this by equality while the state is 0.
    /// </summary>
    public int totalGemas;

    /// <summary>
    /// Static handle to the most recently started instance; GameOverCircuito reaches the player
    /// through it.
    /// </summary>
    public static ControlPersonaje SP;

    /// <summary>
    /// Raw per-frame force on X and Z from SetVelocidadMovimientoEnx/Enz; unlike the arrow forces
    /// it is not scaled by deltaTime.
    /// </summary>
    private float velocidadMovimientoEnx;
    private float velocidadMovimientoEnz;

    /// <summary>
    /// Arrow flags, where 1 means held; other scripts set them and ProtagonistaSeguir reads them.
    /// </summary>
    private int flechaPantallaArriba;
    private int flechaPantallaAbajo;
    private int flechaPantallaDerecha;
    private int flechaPantallaIzquierda;

    private int gemasCogidas;

    /// <summary>
    /// State codes for EstadoDelJuego; playing has no named constant and is the literal 0.
    /// </summary>
    private int GanarJuego = 1;
    private int GameOver = 2;
    private int PreguntaSalir = 3;
    private int SalirJuego = 4;
    private int EmpezandoPartida = 5;
    private int AnimacionCamaraNivel = 99;
    private int AnimacionNulaAyuda = 98;

    /// <summary>
    /// Overwritten with AnimacionNulaAyuda in Start, so the initial 0 only matters before Start
    /// runs.
    /// </summary>
    public int EstadoDelJuego = 0;

    /// <summary>
    /// Intro timer in seconds; a click outside state 98 jumps it to 7, which ends the intro
    /// handling in Update.
    /// </summary>
    private float TiempoPresentacion = 0;

    public AudioClip SonidoJoyas;
    public AudioClip SonidoSintiempo;
    /// <summary>
    /// Latch that keeps the low-time sound to one play; nothing in this class clears it.
    /// </summary>
    private int VariableUnica = 0;

    /// <summary>
    /// Seconds the water lift has pushed so far.
    /// </summary>
    private float TiempoAgotarAmbiente = 0;

    /// <summary>
    /// Set to 1 by the FuenteAgua trigger; Update clears it when the lift ends.
    /// </summary>
    private int FuenteAguaActivada = 0;
    /// <summary>
    /// Y position where the lift began; 0 stands for "not yet recorded".
    /// </summary>
    private float GuardarPosicion = 0;

    private bool TamanoPersonalizado = false;

    /// <summary>
    /// When true, the next Update restores velocidadMovimiento from the snapshot and clears this
    /// flag.
    /// </summary>
    private bool valoresRetorno = false;

    public GameObject efectoGanar;


    /// <summary>
    /// The first win effect follows the player each frame; Clon2EfectoGanar holds the latest of the
    /// extra bursts scattered around it.
    /// </summary>
    private GameObject ClonEfectoGanar;
    private GameObject Clon2EfectoGanar;

    /// <summary>
    /// ControlGanar counts seconds since the win, and ControladoGanar counts the extra bursts,
    /// which stop at 10.
    /// </summary>
    private float ControlGanar = 0;
    private float ControladoGanar = 0;

    //Variables valores de retorno

    private float velocidadRetorno = 0;
    /// <summary>
    /// Snapshot of lives, which also caps the small and medium life books.
    /// </summary>
    private int vidasRetorno = 0;
    /// <summary>
    /// Snapshot of level time, which NudoInfinito restores.
    /// </summary>
    private float tiempoRetorno = 0;

    //Variables Objetos Especiales

    private int objetoEspecial = 0;
    /// <summary>
    /// Codes stored in objetoEspecial when a book or pack is picked up; this class only records the
    /// code and leaves it to GetObjetoEspecial callers.
    /// </summary>
    private int velocidadMenor = 1;
    private int velocidadMedia = 2;
    private int velocidadMayor = 3;
    private int vidaMenor = 4;
    private int vidaMedia = 5;
    private int paqueteTiempo = 6;
    private int nudoInfinito = 7;
    private int vidaMayor = 8;



    //Variables de Efectos Experimentales

    public GameObject efectoEnLlamas;

    /// <summary>
    /// Effect prefabs attached as children by InvocarObjetos, according to the purchased shop tier.
    /// </summary>
    public GameObject efectoTrueno;

    public GameObject efectoRastroDeLuz;

    public GameObject efectoCongelado;

    // Use this for initialization
    void Start()
    {

        // Must run before any trigger calls ControlPersonaje.SP.
        SP = this; 

        gemasCogidas = 0;

        // timeScale is global and game over leaves it at 0, so it is reset here for a new run.
        Time.timeScale = 1;

        // Starts in the help state, where clicks are ignored and no movement force is applied.
        EstadoDelJuego = AnimacionNulaAyuda;

        // Shop bonuses are applied first so that the snapshot includes them.
        InvocarObjetos();

        CrearValoresRetorno();

    }


    /// <summary>
    /// Snapshot of speed, lives and time that pickups and SetValoresRetorno later restore to;
    /// InvocarObjetos also calls it.
    /// </summary>
    void CrearValoresRetorno()
    {

        velocidadRetorno = velocidadMovimiento;

        vidasRetorno = totalVidas;

        tiempoRetorno = tiempoNivel;

    }

    // Update is called once per frame
    void Update () {

        // Clicks are ignored during state 98. A click in any other state, for example during the
        // camera animation, sets the timer to 7 and so skips the rest of the intro.
        if (Input.GetMouseButton(0) && EstadoDelJuego != AnimacionNulaAyuda)
        {
            TiempoPresentacion = 7;
        }



        // Example: the timer climbs from 0; between 1 and 5 seconds the state is forced to 99
        // every frame. Once the timer passes 6 it stops climbing and no longer forces the state.
        if (TiempoPresentacion <= 6)
        {
            TiempoPresentacion += 1f * Time.deltaTime;
        }

        if (TiempoPresentacion >= 1 && TiempoPresentacion <= 5)
        {
            EstadoDelJuego = AnimacionCamaraNivel;
        }

        // Movement forces apply in every state except 5, 1, 98 and 99, so they run in playing
        // state 0.
        if (EstadoDelJuego != EmpezandoPartida && EstadoDelJuego != GanarJuego && EstadoDelJuego != AnimacionNulaAyuda && EstadoDelJuego != AnimacionCamaraNivel)
        {

            rigidbody.AddForce(velocidadMovimientoEnx, 0.0f, velocidadMovimientoEnz);

            if (flechaPantallaArriba == 1)
            {
                // Example: with speed 6 at 60 fps, deltaTime is about 1/60, so each frame adds
                // about 6 units of force regardless of frame rate.
                rigidbody.AddForce(0.0f, 0.0f, velocidadMovimiento * 60 * Time.deltaTime);

            }


            if (flechaPantallaAbajo == 1)
            {
                rigidbody.AddForce(0.0f, 0.0f, -velocidadMovimiento * 60 * Time.deltaTime);
            }

            if (flechaPantallaDerecha == 1)
            {
                rigidbody.AddForce(velocidadMovimiento * 60 * Time.deltaTime, 0.0f, 0.0f);
            }

            if (flechaPantallaIzquierda == 1)
            {
                rigidbody.AddForce(-velocidadMovimiento * 60 * Time.deltaTime, 0.0f, 0.0f);
            }

        }



        // Example: with totalGemas 5, the fifth gem starts the win, but only from state 0, so gems
        // taken during the intro or after game over do not trigger it.
        if (gemasCogidas == totalGemas  && EstadoDelJuego == 0)
        {

            ClonEfectoGanar = (GameObject)Instantiate(efectoGanar, transform.position, transform.rotation);
            EstadoDelJuego = GanarJuego;


        }

        if (EstadoDelJuego == GanarJuego)
        {

            // Keeps the first win effect on the player.
            ClonEfectoGanar.transform.position = gameObject.transform.position;

            // The first extra burst comes on the second frame after the win, then roughly one per
            // second as ControlGanar passes 1, 2 and so on, up to 10 bursts.
            if (ControlGanar > ControladoGanar && ControladoGanar < 10)
            {

           // Each burst is offset randomly by up to 15 units on each axis.
           Clon2EfectoGanar = (GameObject)Instantiate(efectoGanar, transform.position + new Vector3(Random.Range(-15f, 15f), Random.Range(-15f, 15f), Random.Range(-15f, 15f)), transform.rotation);

                ControladoGanar += 1;

            }

            ControlGanar += 1 * Time.deltaTime;

        

        }

        //Si el total de vidas es igual o menor a cero llamar al evento GameOver

        if (totalVidas <= 0)
        {
            // Called every frame while no lives are left. SetGameOver only acts while playing.
            SetGameOver();
        }

       //Si el estado del juego está corriendo, el tiempo del nivel debe restar un segundo. Como hay 60 frames por segundo, hay que poner Time.deltaTime

         if (EstadoDelJuego == 0)
        {
            // Scaling by deltaTime makes this drop one unit per real second.
            tiempoNivel -= 1f * Time.deltaTime;
        }

         // This runs in any state, unlike SetGameOver, so a level whose time is already 0 switches
         // to game over on the first frame.
         if (tiempoNivel <= 0)
         {
             Time.timeScale = 0;
             EstadoDelJuego = GameOver;
         }


         // The clamp comes after the check above, so a negative overshoot still ends the game and
         // then shows as 0.
         if (tiempoNivel < 0)
         {
             tiempoNivel = 0;
         }

         // Restores only speed; lives and time are left as they are.
         if (valoresRetorno == true)
         {
             velocidadMovimiento = velocidadRetorno;

             valoresRetorno = false;
         }

         // Plays once, the first frame 10 seconds or less remain, including during the intro if
         // the level starts with 10 or less.
         if (tiempoNivel <= 10 && VariableUnica == 0)
         {

             audio.PlayOneShot(SonidoSintiempo);

             VariableUnica = 1;

         }

        Vector3 posicionActualPersonaje = transform.position;

        //Elemento del Agua

        if (FuenteAguaActivada == 1 && TiempoAgotarAmbiente <= 2)
        {

            // The lift start height is taken on the first active frame; a start exactly at y 0 is
            // taken again on each frame.
            if(GuardarPosicion == 0)
            GuardarPosicion = posicionActualPersonaje.y;

            // Pushes upward with 1200 * deltaTime while the ball is less than 3 units above the
            // start; the timer advances only while pushing.
            if (posicionActualPersonaje.y < GuardarPosicion + 3)
            {
                rigidbody.AddForce(0f,  1200f * Time.deltaTime, 0f);

                TiempoAgotarAmbiente += 1f * Time.deltaTime;
            }

        }

        // The lift ends after 1 second of pushing or once the ball is 3 units up. The same reset
        // also runs, with no effect, while no lift is active.
        if (TiempoAgotarAmbiente >= 1 || posicionActualPersonaje.y >= GuardarPosicion + 3)
        {
            TiempoAgotarAmbiente = 0;
            FuenteAguaActivada = 0;
            GuardarPosicion = 0;

        }




	}

    /// <summary>
    /// Reacts by exact object name, so spawned copies must carry these names, which SpamearObjetos
    /// and SpamearTrampas set.
    /// </summary>
    void OnCollisionEnter(Collision InfoCollision)
    {

        if (InfoCollision.gameObject.name == "Joyas")
        {

            audio.PlayOneShot(SonidoJoyas);

            gemasCogidas++;
            // The gem is removed so it is not counted again.
            Destroy(InfoCollision.gameObject); 

        }

        if (InfoCollision.gameObject.name == "Joyas2")
        {
            audio.PlayOneShot(SonidoJoyas);

            gemasCogidas++;
            Destroy(InfoCollision.gameObject);

        }

        if (InfoCollision.gameObject.name == "Diamante")
        {
            audio.PlayOneShot(SonidoJoyas);

            gemasCogidas++;
            Destroy(InfoCollision.gameObject);

        }

        if (InfoCollision.gameObject.name == "DiamanteEsp")
        {
            audio.PlayOneShot(SonidoJoyas);

            // Sets the count to the target, so the next Update wins if the state is 0.
            gemasCogidas = totalGemas;
            Destroy(InfoCollision.gameObject);

        }

        if (InfoCollision.gameObject.name == "Joyas4")
        {
            audio.PlayOneShot(SonidoJoyas);

            gemasCogidas ++;
            // Besides counting as a gem, this one adds 5 seconds.
            tiempoNivel += 5;
            Destroy(InfoCollision.gameObject);

        }


        //Colisiones de Objetos Especiales

        if (InfoCollision.gameObject.name == "LibroVelocidadMenor")
        {
            // The speed books only record their code here; velocidadMovimiento is not changed in
            // this class.
            objetoEspecial = velocidadMenor;
            Destroy(InfoCollision.gameObject);


        }

        if (InfoCollision.gameObject.name == "LibroVelocidadMedia")
        {
            objetoEspecial = velocidadMedia;
            Destroy(InfoCollision.gameObject);


        }

        if (InfoCollision.gameObject.name == "LibroVelocidadMayor")
        {
            objetoEspecial = velocidadMayor;
            Destroy(InfoCollision.gameObject);


        }

        if (InfoCollision.gameObject.name == "LibroVidaMenor")
        {
            objetoEspecial = vidaMenor;
            Destroy(InfoCollision.gameObject);

            // Adds a life only below the snapshot count.
            if (totalVidas < vidasRetorno)
            {
                totalVidas += 1;
            }
             

        }

        if (InfoCollision.gameObject.name == "LibroVidaMedia")
        {
            objetoEspecial = vidaMedia;
            Destroy(InfoCollision.gameObject);

             // The check is against the current count, so the +2 can go one over the snapshot: for
             // example, snapshot 3 and 2 lives gives 4.
             if (totalVidas < vidasRetorno)
            {
            totalVidas += 2;
             }
            


        }


        if (InfoCollision.gameObject.name == "LibroVidaMayor")
        {
            objetoEspecial = vidaMayor;
            Destroy(InfoCollision.gameObject);

            // Adds 5 lives with no cap.
            totalVidas += 5;


        }

        if (InfoCollision.gameObject.name == "PaqueteTiempo")
        {
            objetoEspecial = paqueteTiempo;
            Destroy(InfoCollision.gameObject);
            // Adds 10 seconds to the countdown.
            tiempoNivel += 10;


        }

        if (InfoCollision.gameObject.name == "TrampaBear")
        {

            // Costs a life; the trap object is removed 1 second later.
            totalVidas -= 1;
            Destroy(InfoCollision.gameObject, 1);


        }

        if (InfoCollision.gameObject.name == "NudoInfinito")
        {
            objetoEspecial = nudoInfinito;

            // Resets time and lives to the snapshot, which can lower either if bonuses pushed them
            // above it.
            tiempoNivel = tiempoRetorno;
            totalVidas = vidasRetorno;

           
            Destroy(InfoCollision.gameObject);


        }









    }

    /// <summary>
    /// Acts only from state 0, so the per-frame calls from Update and repeated trigger calls cause
    /// no further change.
    /// </summary>
    public void SetGameOver()
    {

        // Si el estado del juego es estar en curso acabar el tiempo y setear el game over

        if (EstadoDelJuego == 0)
        {
            Time.timeScale = 0;

            EstadoDelJuego = GameOver;
        }

    }

    void OnTriggerEnter(Collider infoActivacion)
    {

        if (infoActivacion.gameObject.name == "FuenteAgua")
        {

            // Starts the upward lift handled in Update.
            FuenteAguaActivada = 1;


        }

        if (infoActivacion.gameObject.name == "Flame")
        {

            // The flame is not removed, so each new entry costs another life.
            totalVidas -= 1;

        }


        if (infoActivacion.gameObject.name == "EspadaEncantada")
        {

            totalVidas -= 1;

            Destroy(infoActivacion.gameObject);

        }
    }



  

    /// <summary>
    /// Per-frame raw force setters for external input.
    /// </summary>
    public void SetVelocidadMovimientoEnx(float velocidadMovimientoEnx)
    {
        this.velocidadMovimientoEnx = velocidadMovimientoEnx;


    }

    public void SetVelocidadMovimientoEnz(float velocidadMovimientoEnz)
    {
        this.velocidadMovimientoEnz = velocidadMovimientoEnz;


    }

    /// <summary>
    /// Flag setters; 1 holds an arrow, and any other value releases it.
    /// </summary>
    public void SetFlechaPantallaArriba(int flechaPantallaArriba)
    {
        this.flechaPantallaArriba = flechaPantallaArriba;
    }

    public void SetFlechaPantallaAbajo(int flechaPantallaAbajo)
    {
        this.flechaPantallaAbajo = flechaPantallaAbajo;
    }

    public void SetFlechaPantallaDerecha(int flechaPantallaDerecha)
    {
        this.flechaPantallaDerecha = flechaPantallaDerecha;
    }

    public void SetFlechaPantallaIzquierda(int flechaPantallaIzquierda)
    {
        this.flechaPantallaIzquierda = flechaPantallaIzquierda;
    }


    /// <summary>
    /// Read every frame by ProtagonistaSeguir to orient the camera.
    /// </summary>
    public int GetFlechaPantallaArriba()
    {
        return flechaPantallaArriba;
    }

    public int GetFlechaPantallaAbajo()
    {
        return flechaPantallaAbajo;
    }

    public int GetFlechaPantallaDerecha()
    {
        return flechaPantallaDerecha;
    }

    public int GetFlechaPantallaIzquierda()
    {
        return flechaPantallaIzquierda;
    }

    /// <summary>
    /// Passing true makes the next Update restore the snapshot speed.
    /// </summary>
    public void SetValoresRetorno(bool valor)
    {
        valoresRetorno = valor;
    }

    public int GetObjetoEspecial()
    {
        return objetoEspecial;
    }

    public void SetObjetoEspecial(int valor)
    {
        objetoEspecial = valor;
    }

    public int GetGemasCogidas()
    {
        return gemasCogidas;
    }


    /// <summary>
    /// Applies shop purchases. PlayerPrefs.GetInt returns 0 for a missing key, so unbought items
    /// read as 0. In each group of three, the lower tiers check that the higher ones are 0, so only
    /// the highest bought tier applies: with items 1 and 2 both bought, only the +2 lives applies.
    /// Item 10 adds on top of any tier.
    /// </summary>
    private void InvocarObjetos()
    {

        //Vidas

        if (PlayerPrefs.GetInt("ObjetoTienda1") == 1 && PlayerPrefs.GetInt("ObjetoTienda2") == 0 &&  PlayerPrefs.GetInt("ObjetoTienda3") == 0)
        {

            totalVidas += 1;
            print("Objeto 1 Activado");
        }


        if (PlayerPrefs.GetInt("ObjetoTienda2") == 1 && PlayerPrefs.GetInt("ObjetoTienda3") == 0)
        {

            totalVidas += 2;

            GameObject efectoAgregado = (GameObject)Instantiate(efectoEnLlamas);
            efectoAgregado.transform.parent = gameObject.transform;
            efectoAgregado.transform.localPosition = new Vector3(0, 0, 0);

            print("Objeto 2 Activado");
        }


        if (PlayerPrefs.GetInt("ObjetoTienda3") == 1)
        {
            totalVidas += 3;

            // With items 2 and 3 both bought, item 2's own block is skipped, so its flame effect
            // is added here next to the thunder effect.
            if (PlayerPrefs.GetInt("ObjetoTienda2") == 1)
            {
            GameObject efectoAgregado = (GameObject)Instantiate(efectoEnLlamas);
            efectoAgregado.transform.parent = gameObject.transform;
            efectoAgregado.transform.localPosition = new Vector3(0, 0, 0);

            }

             GameObject efectoAgregado2 = (GameObject)Instantiate(efectoTrueno);
            efectoAgregado2.transform.parent = gameObject.transform;
            efectoAgregado2.transform.localPosition = new Vector3(0, 0, 0);

            print("Objeto 3 Activado");
        }

        //Fin de Vidas
        //Velocidad Activa

        if (PlayerPrefs.GetInt("ObjetoTienda4") == 1 && PlayerPrefs.GetInt("ObjetoTienda5") == 0 && PlayerPrefs.GetInt("ObjetoTienda6") == 0)
        {
            // Example: speed 6 becomes 6 + 90/100 = 6.9; items 5 and 6 would give 7.5 and 8.1.
            velocidadMovimiento = velocidadMovimiento + (velocidadMovimiento * 15)/100;
            print("Objeto 4 Activado");
        }


        if (PlayerPrefs.GetInt("ObjetoTienda5") == 1 && PlayerPrefs.GetInt("ObjetoTienda6") == 0)
        {
            velocidadMovimiento = velocidadMovimiento + (velocidadMovimiento * 25)/100;

            GameObject efectoAgregado = (GameObject)Instantiate(efectoRastroDeLuz);
            efectoAgregado.transform.parent = gameObject.transform;
            efectoAgregado.transform.localPosition = new Vector3(0, 0, 0);

            print("Objeto 5 Activado");
        }


        if (PlayerPrefs.GetInt("ObjetoTienda6") == 1)
        {
            velocidadMovimiento = velocidadMovimiento + (velocidadMovimiento * 35) / 100;
            print("Objeto 6 Activado");
        }

        //Fin de Velocidad

        //Factor Tiempo Activo

        if (PlayerPrefs.GetInt("ObjetoTienda7") == 1 && PlayerPrefs.GetInt("ObjetoTienda8") == 0 && PlayerPrefs.GetInt("ObjetoTienda9") == 0)
        {

           
            tiempoNivel = tiempoNivel + 5;
            print("Objeto 7 Activado");
        }

        if (PlayerPrefs.GetInt("ObjetoTienda8") == 1 && PlayerPrefs.GetInt("ObjetoTienda9") == 0)
        {


            tiempoNivel = tiempoNivel + 10;
            print("Objeto 8 Activado");
        }

        if (PlayerPrefs.GetInt("ObjetoTienda9") == 1)
        {

            tiempoNivel = tiempoNivel + 15;

            GameObject efectoAgregado2 = (GameObject)Instantiate(efectoCongelado);
            efectoAgregado2.transform.parent = gameObject.transform;
            // Unlike the other effects, this one sits slightly above the ball's centre.
            efectoAgregado2.transform.localPosition = new Vector3(0, 0.45895f, 0.0000000002989244f); 

            print("Objeto 9 Activado");
        }


        if (PlayerPrefs.GetInt("ObjetoTienda10") == 1)
        {

            totalVidas += 3;
            tiempoNivel += 15;


            print("Objeto 10 Activado");
        }

        //Fin Factor Tiempo

        CrearValoresRetorno();

    }


}
