using UnityEngine;

namespace com.soomla.unity.example {
    /// <summary>
    /// Informacion de la tienda. Los saldos viven en ArbitroTienda, que los lee de PlayerPrefs.
    /// </summary>
    public static class InformacionTienda {
    	
		private static ArbitroTienda controlTienda;
		
		public static void Init() {
			controlTienda = GameObject.Find("ArbitroTienda").GetComponent<ArbitroTienda>();
			UpdateBalances();
		}
		
		public static void UpdateBalances() {
			controlTienda.LeerDatos();
		}
    }
}
