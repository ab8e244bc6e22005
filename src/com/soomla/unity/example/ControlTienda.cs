namespace com.soomla.unity.example {
    /// <summary>
    /// Los recursos de la tienda del juego: los paquetes que se compran con dinero. Cada uno lleva el
    /// codigo de producto que EventosBown.onMarketPurchase compara para abonarlo.
    /// </summary>
    public class ControlTienda : IStoreAssets {
		
		// Sin moneda de la tienda: los diamantes y estrellas se guardan en ArbitroTienda.
		public static VirtualCurrencyPack Paquete300Diamantes = new VirtualCurrencyPack("300_Diamantes", "Paquete_de_300_diamantes", "diamantes_300", "bownrd.diamantes_300", 0.99, 300, null);
		public static VirtualCurrencyPack Paquete2500Diamantes = new VirtualCurrencyPack("2500_Diamantes", "Paquete_de_2500_diamantes", "diamantes_2500", "bownrd.diamantes_2500", 4.99, 2500, null);
		public static VirtualCurrencyPack Paquete5500Diamantes = new VirtualCurrencyPack("5500_Diamantes", "Paquete_de_5500_diamantes", "diamantes_5500", "bownrd.diamantes_5500", 9.99, 5500, null);
		public static VirtualCurrencyPack Paquete100Estrellas = new VirtualCurrencyPack("100_Estrellas", "Paquete_de_100_estrellas", "estrellas_100", "bownrd.estrellas_100", 0.99, 100, null);
		public static VirtualCurrencyPack Paquete500Estrellas = new VirtualCurrencyPack("500_Estrellas", "Paquete_de_500_estrellas", "estrellas_500", "bownrd.estrellas_500", 2.99, 500, null);
		public static VirtualCurrencyPack Paquete1500Estrellas = new VirtualCurrencyPack("1500_Estrellas", "Paquete_de_1500_estrellas", "estrellas_1500", "bownrd.estrellas_1500", 7.99, 1500, null);
		public static VirtualCurrencyPack PaqueteNivelSuperior = new VirtualCurrencyPack("Nivel_Superior", "Desbloquea_el_mundo_siguiente", "nivel_superior", "bownrd.nivel_superior", 1.99, 1, null);
    }
}
