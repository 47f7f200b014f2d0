using UnityEngine;

/// <summary>
/// The shop menu; opening it shows the boost panel.
/// </summary>
public class ShopPanel_Script : MonoBehaviour {

	public GameObject BoostPanel;

	public void OnClickShopMenuBoostActive() {
		BoostPanel.SetActiveRecursively(true);
	}
}
