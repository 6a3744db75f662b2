/*
 * Positions the move and turn arrow objects on the active marker under markerBot, picking the
 * marker child from GameData.activeScreenName: "markerBotDevice" for RoofSpace, "markerBotPlant"
 * for RoomSpace and "markerBotPot" for PotSpace. Both methods call FindCurrentSpaceObject before
 * reading any state. Each arrow object is hidden when its marker child is inactive, or when any of
 * seven other GUI components on this GameObject is active and enabled. Otherwise the arrow object
 * is switched on and moved to the marker's world position.
 */
using UnityEngine;

public partial class GUI_RoomScreen : MonoBehaviour 
{
	/// <summary>
	/// Places moveArrowsObject on the marker for the current screen; turnArrowsObject is left alone
	/// here.
	/// </summary>
	public void SetMoveObjectPosition ()
	{
		FindCurrentSpaceObject ();
		// Any screen name other than the three cases matches nothing, so moveArrowsObject keeps
		// whatever active state and position it already had.
		switch (GameData.activeScreenName)
		{
			case "RoofSpace":
				// Transform.Find only searches direct children of markerBot, so the marker must
				// sit one level below it.
				if (markerBot.transform.Find ("markerBotDevice").gameObject.activeSelf == true) {
					// If even one of these seven panels is showing, the arrows are hidden, even
					// though the marker itself is active.
					if (this.GetComponent<GUI_InventoryScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_ApartmentScreen> ().isActiveAndEnabled  
					    || this.GetComponent<GUI_ShopScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_SharePictures> ().isActiveAndEnabled
					    || this.GetComponent<GUI_BankScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_GameScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_Community> ().isActiveAndEnabled) {
						moveArrowsObject.SetActive (false);
					} else {
						// SetActive(true) is called only when the object is off. The position
						// below is still copied on every call, so repeated calls keep the arrows
						// on a marker that has moved.
						if (moveArrowsObject.activeSelf == false) {
							moveArrowsObject.SetActive (true);
						}

						// Only the world position is copied; the arrows' rotation and scale are
						// not touched.
						moveArrowsObject.transform.position = markerBot.transform.Find ("markerBotDevice").transform.position;
					}
				} else {
					moveArrowsObject.SetActive (false);
				}
				break;

			case "RoomSpace":
				if (markerBot.transform.Find ("markerBotPlant").gameObject.activeSelf == true) {
					if (this.GetComponent<GUI_InventoryScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_ApartmentScreen> ().isActiveAndEnabled  
					    || this.GetComponent<GUI_ShopScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_SharePictures> ().isActiveAndEnabled
					    || this.GetComponent<GUI_BankScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_GameScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_Community> ().isActiveAndEnabled) {
						moveArrowsObject.SetActive (false);
					} else {
						if (moveArrowsObject.activeSelf == false) {
							moveArrowsObject.SetActive (true);
						}

						moveArrowsObject.transform.position = markerBot.transform.Find ("markerBotPlant").transform.position;
					}
				} else {
						moveArrowsObject.SetActive (false);
				}
				break;

			case "PotSpace":
				if (markerBot.transform.Find ("markerBotPot").gameObject.activeSelf == true) {
					if (this.GetComponent<GUI_InventoryScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_ApartmentScreen> ().isActiveAndEnabled  
					    || this.GetComponent<GUI_ShopScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_SharePictures> ().isActiveAndEnabled
					    || this.GetComponent<GUI_BankScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_GameScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_Community> ().isActiveAndEnabled) {
						moveArrowsObject.SetActive (false);
					} else {
						if (moveArrowsObject.activeSelf == false) {
							moveArrowsObject.SetActive (true);
						}

						moveArrowsObject.transform.position = markerBot.transform.Find ("markerBotPot").transform.position;
					}
				} else {
					moveArrowsObject.SetActive (false);
				}
				break;
		}
	}
	
	#region TurnArrows
	/// <summary>
	/// Does the same for turnArrowsObject, using the same screen cases and the same seven-panel
	/// check. The RoomSpace case has an extra condition.
	/// </summary>
	public void SetTurnObjectPosition ()
	{
		FindCurrentSpaceObject();
		switch (GameData.activeScreenName)
		{
			case "RoofSpace":
				if (markerBot.transform.Find ("markerBotDevice").gameObject.activeSelf == true) 
				{
					if (this.GetComponent<GUI_InventoryScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_ApartmentScreen> ().isActiveAndEnabled  
					    || this.GetComponent<GUI_ShopScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_SharePictures> ().isActiveAndEnabled
					    || this.GetComponent<GUI_BankScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_GameScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_Community> ().isActiveAndEnabled) {
						turnArrowsObject.SetActive (false);
					} else {
						if (turnArrowsObject.activeSelf == false) {
							turnArrowsObject.SetActive (true);
						}

						turnArrowsObject.transform.position = 
							markerBot.transform.Find ("markerBotDevice").transform.position;
					}
				} else {
						turnArrowsObject.SetActive (false);
				}
				break;

			case "RoomSpace":
				// Unlike the move arrows, the turn arrows in RoomSpace also show when
				// GUI_PlantScreen is enabled, even if markerBotPlant is inactive. They are still
				// placed at markerBotPlant's position. This check reads enabled rather than
				// isActiveAndEnabled, so the GameObject's active state is not considered.
				if (markerBot.transform.Find ("markerBotPlant").gameObject.activeSelf == true || this.GetComponent<GUI_PlantScreen>().enabled == true) {
					if (this.GetComponent<GUI_InventoryScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_ApartmentScreen> ().isActiveAndEnabled  
					    || this.GetComponent<GUI_ShopScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_SharePictures> ().isActiveAndEnabled
					    || this.GetComponent<GUI_BankScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_GameScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_Community> ().isActiveAndEnabled) {
						turnArrowsObject.SetActive (false);
					} else {
						if (turnArrowsObject.activeSelf == false) {
							turnArrowsObject.SetActive (true);
						}

						turnArrowsObject.transform.position = markerBot.transform.Find ("markerBotPlant").transform.position;
					}
				} else {
						turnArrowsObject.SetActive (false);
				}
				break;

			case "PotSpace":
				if (markerBot.transform.Find ("markerBotPot").gameObject.activeSelf == true) {
					if (this.GetComponent<GUI_InventoryScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_ApartmentScreen> ().isActiveAndEnabled  
					    || this.GetComponent<GUI_ShopScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_SharePictures> ().isActiveAndEnabled
					    || this.GetComponent<GUI_BankScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_GameScreen> ().isActiveAndEnabled
					    || this.GetComponent<GUI_Community> ().isActiveAndEnabled) {
						turnArrowsObject.SetActive (false);
					} else {
						if (turnArrowsObject.activeSelf == false) {
							turnArrowsObject.SetActive (true);
						}

						turnArrowsObject.transform.position = 
							markerBot.transform.Find ("markerBotPot").transform.position;
					}
				} else {
						turnArrowsObject.SetActive (false);
				}
				break;	
		}
	}
	#endregion

	#region Positioning
	

	/// <summary>
	/// The Serializable attribute lets Unity store and show PosNum fields in the inspector. Each
	/// instance pairs a world position with an integer roomSpaceNumber.
	/// </summary>
	[System.Serializable]
	public class PosNum
	{
		public Vector3 position;
		public int roomSpaceNumber;
	}
	#endregion
}
