/*
 * Turns off the seven device-panel components on this object and clears the shared
 * GameData.current.isMessage flag, so that every device window closes in one call.
 */
using UnityEngine;

public partial class GUI_DeviceScreen : MonoBehaviour {

	public void CloseAllWindows()
	{
		GetComponent<GUI_LampChoice_Inventory>().enabled = false;
		GetComponent<GUI_FanChoice_Inventory>().enabled = false;
		GetComponent<GUI_IrrigationChoice_Inventory>().enabled = false;
		GetComponent<GUI_HumidifierChoice_Inventory>().enabled = false;
		GetComponent<GUI_WaterSupplyChoice_Inventory>().enabled = false;
		GetComponent<GUI_DeviceBooster_Use>().enabled = false;
		GetComponent<GUI_Timer_Use>().enabled = false;
		GameData.current.isMessage = false;
	}
}
