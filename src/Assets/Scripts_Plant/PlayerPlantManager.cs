/*
 * Carries out player actions on plants and water, both in the scene and in the saved game state.
 * These are resetting plants per room, apartment or player, rebuilding a plant's GameObject from
 * its shop prefab, moving water from a refill device into the current room and from the room into
 * devices or a pot's substrate, harvesting, and moving a harvested plant into the inventory.
 * Several methods reach the room through GameData.current's apartment, room and room-space
 * indices, so those must point at the intended slot before a call. Scene plants are found by
 * scanning the children of the active player's "Plant" transform and comparing plant fields.
 * Results are reported through GameData.messageText and isMessage in English or German, and each
 * IEnumerator does all its work before its single yield.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class PlayerPlantManager : MonoBehaviour {
	/// <summary>
	/// Set by harvestAPlant while it works; a call that finds it set only posts a wait message.
	/// </summary>
	private static bool isHarvesting;

	public static IEnumerator resetPlantsInRoom( RoomMap room ){
		if (room != null) {
			// Each room space's plant gets the four PlantManager resets in this order. A null room
			// is skipped, and the enumerator still yields once.
			for (int i = 0; i < room.roomspace.Count; i++) {
				PlantManager.ResetPlantTimer (room.roomspace [i].plant);
				PlantManager.ResetPlantAge (room.roomspace [i].plant);
				PlantManager.ResetPlantStatus (room.roomspace [i].plant);
				PlantManager.ResetPlantDryness (room.roomspace [i].plant);
			}
		}

		yield return null;
	}

	public static IEnumerator resetPlantsInApartment( ApartmentMap apartment ){
		if (apartment != null) {
			for (int i = 0; i < apartment.room.Length; i++) {
				// Drains the inner enumerator on the spot, so every room is reset within this step
				// rather than as a separate coroutine.
				IEnumerator roomReset = resetPlantsInRoom (apartment.room [i]); while (roomReset.MoveNext ()) { }
			}
		}
		
		yield return null;
	}

	public static IEnumerator resetAllPlantsOfThePlayer ( Player player )
	{
		if (player != null) {
			for (int i = 0; i < player.apartment.Count; i++) {
				IEnumerator apartmentReset = resetPlantsInApartment (player.apartment [i]); while (apartmentReset.MoveNext ()) { }
			}
		}
		yield return null;
	}

	/// <summary>
	/// Replaces a plant's scene object with a fresh instance of its shop prefab that carries a copy
	/// of the plant. It acts only when GameData.RoomObject tests true. It returns true whenever a
	/// matching scene object was found, even if no prefab in plantList has the same name and the
	/// old object stays.
	/// </summary>
	public static bool resetAPlantMesh( Plant plant )
	{
		bool isPlantChanged = false;
		if (GameData.RoomObject) {
			GameObject plantToRemove = null;
			Vector3 position = Vector3.zero;
			Quaternion rotation = Quaternion.identity;

			// There is no break here, so when several children share the name and
			// roomSpaceNumberPlacing, the last one is replaced.
			foreach (Transform allPlants in GameData.activePlayer.transform.Find("Plant").transform) {
				if (allPlants.GetComponent<Script_Plant> ().plant.plantName == plant.plantName && allPlants.GetComponent<Script_Plant> ().plant.roomSpaceNumberPlacing == plant.roomSpaceNumberPlacing) {
					plantToRemove = allPlants.gameObject;
					// The first child's pose is saved apart from the root's, because that child is
					// restored separately on the new object below.
					position = allPlants.transform.GetChild(0).position;
					rotation = allPlants.transform.GetChild(0).rotation;
				}
			}

			if (plantToRemove != null) {
				foreach (GameObject plantSkeleton in GameObject.Find ("Main Camera").GetComponent<GUI_PlantChoice_Shop>().plantList) {
					if (plant.plantName == plantSkeleton.GetComponent<Script_Plant> ().plant.plantName) {
						
						GameObject newPlantObject = (GameObject)UnityEngine.Object.Instantiate (plantSkeleton, plantToRemove.transform.position, plantToRemove.transform.rotation);
						// The new object receives the result of PlantManager.DeepCopyPlant rather
						// than the passed reference. It keeps the old object's name, so name-based
						// lookups still find it.
						newPlantObject.GetComponent<Script_Plant> ().plant = PlantManager.DeepCopyPlant (plant);
						newPlantObject.tag = "Untagged";
						newPlantObject.name = plantToRemove.name;
						//following line of code should activate the prefabs child objects
						foreach(Transform t in newPlantObject.transform)
							t.gameObject.SetActive (true);

						// Reparenting keeps the world pose the object was instantiated with. The
						// child pose is set afterwards, so it matches the saved world values.
						newPlantObject.transform.parent = plantToRemove.transform.parent;
						newPlantObject.transform.GetChild (0).position = position;
						newPlantObject.transform.GetChild (0).rotation = rotation;

						// Destroy takes effect at the end of the frame, so the old and new objects
						// exist side by side until then.
						UnityEngine.Object.Destroy (plantToRemove);
						break;
					}
				}
				isPlantChanged = true;
			}
		}

		return isPlantChanged;
	}

	public static IEnumerator refillAWaterSupply ( Device supply )
	{
		// The device is filled to its maximum at pH 8.5 and EC 0.65. Its full maximal stock is
		// then poured into the current room's supply, whose pH and EC are replaced by these
		// values.
		supply.waterSupply.actualWaterStock = supply.waterSupply.maximalWaterStock;
		supply.waterSupply.actualPhValue = 8.5f;
		supply.waterSupply.actualEcValue = 0.65f;

		RoomMap rM = GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber];

		// Example: room stock 3, device maximum 5 and room maximum 10 give 8 and the refilled
		// message. With room stock 7, the sum of 12 exceeds 10, so the room is set to 10 and the
		// filled-to-maximum message appears.
		if (rM.actualWaterSupply.actualWaterStock + supply.waterSupply.maximalWaterStock <= rM.actualWaterSupply.maximalWaterStock) {
			rM.actualWaterSupply.actualWaterStock += supply.waterSupply.maximalWaterStock;
			rM.actualWaterSupply.actualWaterTemperature = rM.temperature;
			rM.actualWaterSupply.actualPhValue = supply.waterSupply.actualPhValue;
			rM.actualWaterSupply.actualEcValue = supply.waterSupply.actualEcValue;
		switch (GameData.language) {
			default:
				GameData.messageText = "The water supply was refilled.";
				GameData.current.isMessage = true;
				break;
			case Language.DE:
				GameData.messageText = "Die Wasserversorgung wurde nachgefüllt.";
				GameData.current.isMessage = true;
				break;
			}
		} else {
			rM.actualWaterSupply.actualWaterStock = rM.actualWaterSupply.maximalWaterStock;
			rM.actualWaterSupply.actualWaterTemperature = rM.temperature;
			rM.actualWaterSupply.actualPhValue = supply.waterSupply.actualPhValue;
			rM.actualWaterSupply.actualEcValue = supply.waterSupply.actualEcValue;
			switch (GameData.language) {
			default:
				GameData.messageText = "The water stock of the room is filled to maximum.";
				GameData.current.isMessage = true;
				break;
			case Language.DE:
				GameData.messageText = "Der Wasserbestand des Raumes ist bis zum Maximum gefüllt.";
				GameData.current.isMessage = true;
				break;
			}
		}

		yield return null;
	}

	public static bool refillADeviceSupply ( Device device )
	{
		bool isFilled = false;
		// Uses the room at the current apartment and room indices, not a room tied to the device.
		RoomMap room = GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber];
		string Text = string.Empty;
		// Needs the room to hold more than zero and at least what the device is missing (maximum
		// minus actual). A device with maximum 2 holding 0.5 needs 1.5, so a room with 1 fails and
		// a room with 4 drops to 2.5.
		if ((room.actualWaterSupply.actualWaterStock > 0) && ((room.actualWaterSupply.actualWaterStock - (device.waterSupply.maximalWaterStock - device.waterSupply.actualWaterStock)) >= 0)) {
			room.actualWaterSupply.actualWaterStock -= device.waterSupply.maximalWaterStock - device.waterSupply.actualWaterStock;
			device.waterSupply.actualWaterStock = device.waterSupply.maximalWaterStock;
			device.waterSupply.actualPhValue = room.actualWaterSupply.actualPhValue;
			device.waterSupply.actualEcValue = room.actualWaterSupply.actualEcValue;
			room.actualWaterSupply.actualWaterTemperature = room.temperature;
			switch (GameData.language) {
			default:
				Text = "The water supply was refilled.";
				break;
			case Language.DE:
				Text = "Die Wasserversorgung wurde nachgefüllt.";
				break;
			}

			isFilled = true;
		} else {
			//display message 
			switch (GameData.language) {
			default:
				Text = "Not enough water in your water supply.";
				break;
			case Language.DE:
				Text = "Nicht genug Wasser in deiner Wasserversorgung.";
				break;

			}

			isFilled = false;
		}


		// Both device kinds post the same message text.
		if (device.deviceRoomSpace == DeviceRoomSpace.Pot) {
			//-> display the message
			GameData.messageText = Text;
			GameData.current.isMessage = true;
		} else {
			//-> display the message
			GameData.messageText = Text;
			GameData.current.isMessage = true;
		}

		return isFilled;
	}




	public static bool wateringAPlantOnRoomspace ( RoomMap room, RoomSpace space )
	{
		bool isWatering = false;
		// The substrate comes from the slot at the current apartment, room and room-space indices.
		// Water is taken from the room argument, and the fill check below reads space.pot, so both
		// arguments should describe that same slot.
		Substrate substrate = GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].
			room [GameData.current.actualRoomNumber].
				roomspace [GameData.current.actualRoomSpaceNumber].pot.substrate;

		// The amount is intake per kilogram times soil capacity, each divided by 1000: 500 and
		// 2000 give 0.5 × 2 = 1.0.
		float amount = ((substrate.maxWaterIntakePerKilogram / 1000f) * (space.pot.SoilCapacity / 1000f));

		// The full amount must be in stock, though only half of it is drawn per watering.
		if(room.actualWaterSupply.actualWaterStock >= amount){
			substrate.waterSupply.maximalWaterStock = amount;
			// The substrate maximum becomes the amount. Half the amount is added only while the
			// result stays within twice that maximum: stock 1.2 with amount 1 becomes 1.7, while
			// stock 1.8 stays as it is, and the room loses 0.5 in both cases.
			if (substrate.waterSupply.actualWaterStock + amount / 2f <= substrate.waterSupply.maximalWaterStock * 2f)
				substrate.waterSupply.actualWaterStock += amount / 2f;
			room.actualWaterSupply.actualWaterStock -= amount / 2f ;

			substrate.waterSupply.actualPhValue = room.actualWaterSupply.actualPhValue;
			substrate.waterSupply.actualEcValue = room.actualWaterSupply.actualEcValue;
			substrate.waterSupply.actualWaterTemperature = room.actualWaterSupply.actualWaterTemperature;

			// Only EN and DE set a text here; any other language keeps the previous messageText.
			switch (GameData.language) {
				case Language.EN:
					GameData.messageText = "You watered the Plant.";
					break;
				case Language.DE:
					GameData.messageText = "Du hast die Pflanze gegossen.";
					break;
			}
			GameData.current.isMessage = true;

			// The substrate's fill level in percent, or 0 when it holds no water: 1.7 in a maximum
			// of 1 gives 170.
			float temp;
			
			
			
			//lösche das wasserbehälterobjekt auf der pflanze
			if (space.pot.substrate.waterSupply.actualWaterStock != 0)
				temp = (space.pot.substrate.waterSupply.actualWaterStock / space.pot.substrate.waterSupply.maximalWaterStock) * 100;
			else
				temp = 0;
			
			// A level from 10 to 100 removes the plant's water marker. Below 10 or above 100, such
			// as the 170 above, a marker is added if missing.
			if (temp >= 10 && temp <= 100) {
				
				Transform allPlantObjects = GameData.activePlayer.transform.Find ("Plant");
				for(int i = 0; i < allPlantObjects.childCount; i++){
					GameObject obj = allPlantObjects.GetChild(i).gameObject;
					// Scene plants are matched by name, start date and room-space number, so
					// plants of the same kind in other spaces are left alone.
					if(obj.GetComponent<Script_Plant>().plant.plantName == space.plant.plantName &&
					   obj.GetComponent<Script_Plant>().plant.startGrowthTimeAndDate == space.plant.startGrowthTimeAndDate &&
					   obj.GetComponent<Script_Plant>().plant.roomSpaceNumberPlacing == space.plant.roomSpaceNumberPlacing){

						//wenn während des gießens der gießkannenbehälter vorhanden ist, denn löschen
						if(obj.transform.Find("WaterObject") != null){
							GameObject.Destroy(obj.transform.Find("WaterObject").gameObject);
						}
						break;
					}
				}
			} else {
				
				Transform allPlantObjects = GameData.activePlayer.transform.Find ("Plant");
				// This loop has no break, so every matching child receives a marker.
				for(int i = 0; i < allPlantObjects.childCount; i++){
					GameObject obj = allPlantObjects.GetChild(i).gameObject;
					if(obj.GetComponent<Script_Plant>().plant.plantName == space.plant.plantName &&
					   obj.GetComponent<Script_Plant>().plant.startGrowthTimeAndDate == space.plant.startGrowthTimeAndDate &&
					   obj.GetComponent<Script_Plant>().plant.roomSpaceNumberPlacing == space.plant.roomSpaceNumberPlacing){
						
						//wenn während des gießens der gießkannenbehälter nicht vorhanden ist, denn dazufügen
						if(obj.transform.Find("WaterObject") == null){
							
							//get the bottle as an cube
							GameObject parentObject = GameObject.Find ("Main Camera").GetComponent<GUI_RoomScreen> ().markerBot.transform.Find ("markerBotPlant").gameObject;
							
							//instantiate the bottle with the size of the bottle
							Vector3 pos = parentObject.transform.position;
							// The marker sits above the markerBotPlant cube, raised by a quarter
							// of its width and shifted by a fifteenth of its length on x and z.
							pos.y += (parentObject.GetComponent<ProcCube> ().width / 4f);
							pos.x -= (parentObject.GetComponent<ProcCube> ().length / 15f);
							pos.z += (parentObject.GetComponent<ProcCube> ().length / 15f);
							GameObject waterObject = (GameObject)GameObject.Instantiate (GameObject.Find ("Main Camera").GetComponent<LoadingFunctions> ().waterObject, pos, (parentObject.transform.rotation));
							waterObject.transform.parent = obj.transform;
							// The Find checks above use the name "WaterObject" to detect the
							// marker.
							waterObject.name = "WaterObject";
							
							waterObject.SetActive (true);
						}
					}
				}
			}


			isWatering = true;
		} else if(room.actualWaterSupply.actualWaterStock <= amount && room.actualWaterSupply.actualWaterStock > 0){
			substrate.waterSupply.actualWaterStock = room.actualWaterSupply.actualWaterStock;
			room.actualWaterSupply.actualWaterStock = 0;

			substrate.waterSupply.actualPhValue = room.actualWaterSupply.actualPhValue;
			substrate.waterSupply.actualEcValue = room.actualWaterSupply.actualEcValue;
			substrate.waterSupply.actualWaterTemperature = room.actualWaterSupply.actualWaterTemperature;

			switch (GameData.language) {
				default:
					GameData.messageText = "Your water supply is empty.";
					break;
				case Language.DE:
					GameData.messageText = "Deine Wasserversorgung ist leer.";
					break;
			}
			GameData.current.isMessage = true;

			isWatering = true;
		} else {
			// An empty room supply waters nothing and returns false.
			switch (GameData.language) {
				default:
					GameData.messageText = "You do not have enough water for it.";
					break;
				case Language.DE:
					GameData.messageText = "Du hast nicht genug Wasser dafür.";
					break;
			}
			GameData.current.isMessage = true;
			isWatering = false;
		}


		return isWatering;
	}

	/// <summary>
	/// Marks a plant as harvested once, on both the room space and its scene object. It then
	/// rebuilds the object and passes the pot to DeviceManager.KillThePot. A plant already in the
	/// harvested stage is left as it is.
	/// </summary>
	public static IEnumerator harvestAPlant ( RoomSpace roomspace )
	{
		if (!isHarvesting) {
			isHarvesting = true;
			if(roomspace.plant.plantStage != PlantStage.harvested){
				switch (GameData.language) {
				case Language.EN:
					GameData.messageText = "Start with harvesting...";
					break;
				case Language.DE:
					GameData.messageText = "Beginne mit der Ernte...";
					break;

				}
				GameData.current.isMessage = true;

				roomspace.plant.plantStage = PlantStage.harvested;
				Transform plantObjects = GameData.activePlayer.transform.Find ("Plant");
				for(int i = 0; i < plantObjects.childCount; i++){
					GameObject plantOjb = plantObjects.GetChild(i).gameObject;
					// Here the scene object is matched by name and start date only.
					if(plantOjb.GetComponent<Script_Plant>().plant.plantName == roomspace.plant.plantName && plantOjb.GetComponent<Script_Plant>().plant.startGrowthTimeAndDate == roomspace.plant.startGrowthTimeAndDate){
						// Lifts the plant by 0.65 and flips its first child 180° about x.
						// resetAPlantMesh copies the root position and first-child pose of the
						// object it replaces, so this lift and flip carry over when it replaces
						// this object.
						plantOjb.transform.position += new Vector3(0,0.65f,0);
						plantOjb.transform.GetChild (0).rotation = plantOjb.transform.GetChild (0).rotation * Quaternion.Euler (new Vector3 (180, 0, 0));
						plantOjb.GetComponent<Script_Plant>().plant.plantStage = PlantStage.harvested;
						resetAPlantMesh( plantOjb.GetComponent<Script_Plant>().plant );
						DeviceManager.KillThePot( roomspace.pot, false );
						break;
					}
				}
			}

			isHarvesting = false;
		} else {
			switch (GameData.language) {
			case Language.EN:
				GameData.messageText = "Wait a moment for harvesting...";
				break;
			case Language.DE:
				GameData.messageText = "Moment, warte auf die Ernte...";
				break;
				
			}
			GameData.current.isMessage = true;
		}

		
		yield return null;
	}

	/// <summary>
	/// Removes the first scene object whose plant matches name, start date and end date. It then
	/// stores a copy of the plant among the harvested plants and empties the current room space.
	/// </summary>
	public static IEnumerator plantToInventory ( Plant plant ){
		Transform transf = GameData.activePlayer.transform.Find ("Plant");
		for(int i = 0 ; i < transf.childCount; i++){
			GameObject plantToRemove = transf.GetChild (i).gameObject;
			if(plantToRemove.GetComponent<Script_Plant> ().plant.plantName == plant.plantName &&
			   plantToRemove.GetComponent<Script_Plant> ().plant.startGrowthTimeAndDate == plant.startGrowthTimeAndDate &&
			   plantToRemove.GetComponent<Script_Plant> ().plant.endGrowthTimeAndDate == plant.endGrowthTimeAndDate){
				UnityEngine.Object.Destroy (plantToRemove);
				break;
			}
		}
		
		GameData.current.activePlayerData.inventory.harvestedPlants.Add (PlantManager.DeepCopyPlant (plant));

		// The cleared slot is the one at the current indices, so they must point at the plant's
		// space before this runs.
		GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].roomSpaceObject = RoomSpaceObject.none;
		GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber].roomspace [GameData.current.actualRoomSpaceNumber].plant = null;
		plant = null;

		yield return null;
	}
}
