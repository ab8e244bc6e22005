using System;
using UnityEngine;
using com.soomla.unity;
using com.soomla.unity.example;

/// <summary>
/// Componente de ejemplo de Unity para la implementación del Script de Ejeplo.
/// </summary>
public class Ejemplo : MonoBehaviour
{
    /// <summary>
    /// Objeto para manejar globalmente eventos.
    /// </summary>
    private static EventosBown eventos;

    /// <summary>
    /// Mensaje de ejemplo para el estado global.
    /// </summary>
    public string estadoComportamiento;

    /// <summary>
    /// Mensaje de ejemplo para el estado actual.
    /// </summary>
    private string estadoComportamientoActual;


    /// <summary>
    /// Elemento de tipo VirtualCurrency de ejemplo.
    /// </summary>
    public static VirtualCurrency OBJETOS_COMPRAR = null;

    /// <summary>
    /// Paquete de Moneda Virtual de ejemplo de 300 diamantes.
    /// </summary>
    public static VirtualCurrencyPack Paquete300Diamantes = new VirtualCurrencyPack("300_Diamantes", "Paquete_de_300_diamantes", "300_Diamantes", "weldanor.diamantes_300", 0.5, 0, OBJETOS_COMPRAR);

    /// <summary>
    /// Metodo para inicializar variables de propsitos generales en la escena.
    /// </summary>
	private void Start()
    {
        // Must run before StoreOpening and before any purchase, so it stays first in Start.
        StoreController.Initialize(new ControlTienda());
        // Static, so each new instance's Start replaces it.
        eventos = new EventosBown();

        //Aprovar compras de la veriones de sandbox.
        StoreOpening();
    }

    /// <summary>
    /// Dibuja el botón de compra y las etiquetas de estado.
    /// </summary>
    void OnGUI()
    {
        //Agregar y Crear un boton.
        if (GUI.Button(new Rect(Screen.width / 2 - 50, Screen.height / 2 - 50, 100, 100), "Comprar"))
        {
            //Intentar realizar una compra de un elemento.
            try
            {
                // If this throws, the next line is skipped, so the product id label changes only
                // when the call returns.
                StoreController.BuyMarketItem(Paquete300Diamantes.MarketItem.ProductId);
                // Concatenating with "" gives an empty string rather than null if ProductId is
                // null.
                estadoComportamientoActual = "" + Paquete300Diamantes.MarketItem.ProductId;
            }
            catch (Exception ex)
            {
                // A later successful purchase does not clear this message; it stays until another
                // failure replaces it.
                estadoComportamiento = "SOOMLA/UNITY " + ex.Message;
            }
        }

        //Mostrar Valores de estado del mismo valor de manera global.
        GUI.Label(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 50, 300, 100), estadoComportamiento);

        //Mostrar Valores de estado del mismo valor de manera local.
        GUI.Label(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 75, 100, 100), estadoComportamientoActual);
    }


    /// <summary>
    /// Método para Preparase para la compra en modo Sandbox
    /// </summary>
    public static void StoreOpening()
    {
        StoreController.StoreOpening();
    }
}
