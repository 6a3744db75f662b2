using System; 
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ListSpecialFunctions : MonoBehaviour 
{
	// sort method for lists of GameObject
	public static void SortGameObjectListInDirection (List<GameObject> unsortedList, bool isAscending) 
	{
		if (isAscending) 
		{
			unsortedList.Sort(CompareListByNameAscending); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}
		else 
		{
			unsortedList.Sort(CompareListByNameDescending); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}		
	}
	
	public static void SortArchivementListInDirection (List<GameObject> unsortedList, bool isAscending, bool sortByValue = false) 
	{
		if (isAscending) 
		{
			if (sortByValue)
			{
				unsortedList.Sort(CompareListByNameAscendingArchivementValue);
			}
			else
			{
				unsortedList.Sort(CompareListByNameAscendingArchivement); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
			}
		}
		else 
		{
			if (sortByValue)
			{
				unsortedList.Sort(CompareListByNameDescendingArchivementValue);
			}
			else
			{
				unsortedList.Sort(CompareListByNameDescendingArchivement); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
			}
		}		
	}

	public static void SortPlantListInDirection (List<GameObject> unsortedList, bool isAscending) 
	{
		if (isAscending) 
		{
			unsortedList.Sort(CompareListByNameAscendingPlant); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}
		else 
		{
			unsortedList.Sort(CompareListByNameDescendingPlant); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}		
	}
	
	public static void SortPotListInDirection (List<GameObject> unsortedList, bool isAscending) 
	{
		if (isAscending) 
		{
			unsortedList.Sort(CompareListByNameAscendingPot); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}
		else 
		{
			unsortedList.Sort(CompareListByNameDescendingPot); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}
	}	
	
	public static void SortSubstrateListInDirection (List<GameObject> unsortedList, bool isAscending) 
	{
		if (isAscending) 
		{
			unsortedList.Sort(CompareListByNameAscendingSubstrate); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}
		else 
		{
			unsortedList.Sort(CompareListByNameDescendingSubstrate); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}		
	}	
	
	public static void SortFertilizerListInDirection (List<GameObject> unsortedList, bool isAscending) 
	{
		if (isAscending) 
		{
			unsortedList.Sort(CompareListByNameAscendingFertilizer); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}
		else 
		{
			unsortedList.Sort(CompareListByNameDescendingFertilizer); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}		
	}
	
	public static void SortProtectionsListInDirection (List<GameObject> unsortedList, bool isAscending) 
	{
		if (isAscending) 
		{
			unsortedList.Sort(CompareListByNameAscendingFertilizer); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}
		else 
		{
			unsortedList.Sort(CompareListByNameDescendingFertilizer); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}		
	}
	
	public static void SortFertilizerProtectionUseScreenListInDirection (List<Fertilizer> unsortedList, bool isAscending) 
	{
		if (isAscending) 
		{
			unsortedList.Sort(CompareListByNameAscendingFertilizerProtection); // ja nach Argument die passende Compare-Methode an die Sort Methode ?bergeben
		}
		else 
		{
			unsortedList.Sort(CompareListByNameDescendingFertilizerProtection); // ja nach Argument die passende Compare-Methode an die Sort Methode ?bergeben
		}		
	}	
	
	public static void SortDeviceListInDirection (List<GameObject> unsortedList, bool isAscending) 
	{
		if (isAscending) 
		{
			unsortedList.Sort(CompareListByNameAscendingDevice); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}
		else 
		{
			unsortedList.Sort(CompareListByNameDescendingDevice); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}		
	}	
	
	public static void SortDeviceTimerListInDirection (List<GameObject> unsortedList, bool isAscending) 
	{
		if (isAscending) 
		{
			unsortedList.Sort(CompareListByNameAscendingDeviceTimer); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}
		else 
		{
			unsortedList.Sort(CompareListByNameDescendingDeviceTimer); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}		
	}
	
	public static void SortModifierListInDirection (List<GameObject> unsortedList, bool isAscending) 
	{
		if (isAscending) 
		{
			unsortedList.Sort(CompareListByNameAscendingModifier); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}
		else 
		{
			unsortedList.Sort(CompareListByNameDescendingModifier); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}		
	}	
	
	public static void SortBoosterListInDirection (List<GameObject> unsortedList, bool isAscending) 
	{
		if (isAscending) 
		{
			unsortedList.Sort(CompareListByNameAscendingBooster); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}
		else 
		{
			unsortedList.Sort(CompareListByNameDescendingBooster); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}		
	}	
	
	public static void SortBoosterUseScreenListInDirection (List<Booster> unsortedList, bool isAscending) 
	{
		if (isAscending) 
		{
			unsortedList.Sort(CompareListByNameAscendingBoosterUseScreen); // ja nach Argument die passende Compare-Methode an die Sort Methode ?bergeben
		}
		else 
		{
			unsortedList.Sort(CompareListByNameDescendingBoosterUseScreen); // ja nach Argument die passende Compare-Methode an die Sort Methode ?bergeben
		}		
	}	
	
	public static void SortRoomBoosterListInDirection (List<GameObject> unsortedList, bool isAscending) 
	{
		if (isAscending) 
		{
			unsortedList.Sort(CompareListByNameAscendingRoomBooster); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}
		else 
		{
			unsortedList.Sort(CompareListByNameDescendingRoomBooster); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}		
	}	
	
	public static void SortDeviceBoosterListInDirection (List<GameObject> unsortedList, bool isAscending) 
	{
		if (isAscending) 
		{
			unsortedList.Sort(CompareListByNameAscendingDeviceBooster); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}
		else 
		{
			unsortedList.Sort(CompareListByNameDescendingDeviceBooster); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}		
	}	
	
	public static void SortAdProductListInDirection (List<GameObject> unsortedList, bool isAscending) 
	{
		if (isAscending) 
		{
			unsortedList.Sort(CompareListByNameAscendingAdProduct); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}
		else 
		{
			unsortedList.Sort(CompareListByNameDescendingAdProduct); // ja nach Argument die passende Compare-Methode an die Sort Methode übergeben
		}		
	}
	
	// custom Comparer for List.Sort
	static int CompareListByNameAscending (GameObject go1, GameObject go2)       
	{
		return go1.name.CompareTo (go2.name);
	}
	
	static int CompareListByNameAscendingArchivementValue (GameObject lo1, GameObject lo2)       
	{
		return lo1.GetComponent<Script_Archivement>().archivment.currentStepValue.CompareTo (lo2.GetComponent<Script_Archivement>().archivment.currentStepValue);
	}

	static int CompareListByNameAscendingArchivement (GameObject lo1, GameObject lo2)       
	{
		return lo1.GetComponent<Script_Archivement>().archivment.ID.CompareTo (lo2.GetComponent<Script_Archivement>().archivment.ID);
	}
	
	static int CompareListByNameAscendingPlant (GameObject lo1, GameObject lo2)       
	{
		return lo1.GetComponent<Script_Plant>().plant.plantName.CompareTo (lo2.GetComponent<Script_Plant>().plant.plantName);
	}

	static int CompareListByNameAscendingPot (GameObject lo1, GameObject lo2)       
	{
		return lo1.GetComponent<Script_Pot>().pot.potName.CompareTo (lo2.GetComponent<Script_Pot>().pot.potName);
	}	
	
	static int CompareListByNameAscendingSubstrate (GameObject lo1, GameObject lo2)       
	{
		return lo1.GetComponent<Script_Substrate>().substrate.substrateName.CompareTo (lo2.GetComponent<Script_Substrate>().substrate.substrateName);
	}	
	
	static int CompareListByNameAscendingFertilizer (GameObject lo1, GameObject lo2)       
	{
		return lo1.GetComponent<Script_Fertilizer>().fertilizer.fertilizerName.CompareTo (lo2.GetComponent<Script_Fertilizer>().fertilizer.fertilizerName);
	}
	
	static int CompareListByNameAscendingDevice (GameObject lo1, GameObject lo2)       
	{
		return lo1.GetComponent<Script_Device>().device.deviceName.CompareTo (lo2.GetComponent<Script_Device>().device.deviceName);
	}	
	
	static int CompareListByNameAscendingDeviceTimer (GameObject lo1, GameObject lo2)       
	{
		return lo1.GetComponent<Script_Timer>().timer.deviceName.CompareTo (lo2.GetComponent<Script_Timer>().timer.deviceName);
	}	
	
	static int CompareListByNameAscendingModifier (GameObject lo1, GameObject lo2)       
	{
		return lo1.GetComponent<Script_Modifier>().modifier.modifierName.CompareTo (lo2.GetComponent<Script_Modifier>().modifier.modifierName);
	}	
	
	static int CompareListByNameAscendingBooster (GameObject lo1, GameObject lo2)       
	{
		return lo1.GetComponent<Script_Booster>().booster.boosterName.CompareTo (lo2.GetComponent<Script_Booster>().booster.boosterName);
	}	
	
	static int CompareListByNameAscendingBoosterUseScreen (Booster lo1, Booster lo2)       
	{
		return lo1.boosterName.CompareTo (lo2.boosterName);
	}	
	
	static int CompareListByNameAscendingRoomBooster (GameObject lo1, GameObject lo2)       
	{
		return lo1.GetComponent<Script_RoomBooster>().roomBooster.name.CompareTo (lo2.GetComponent<Script_RoomBooster>().roomBooster.name);
	}	
	
	static int CompareListByNameAscendingDeviceBooster (GameObject lo1, GameObject lo2)       
	{
		return lo1.GetComponent<Script_DeviceBooster>().devicebooster.boosterName.CompareTo (lo2.GetComponent<Script_DeviceBooster>().devicebooster.boosterName);
	}	
	
	static int CompareListByNameAscendingAdProduct (GameObject lo1, GameObject lo2)       
	{
		return lo1.GetComponent<Script_AdProduct>().AdProduct.adName.CompareTo (lo2.GetComponent<Script_AdProduct>().AdProduct.adName);
	}
	
	static int CompareListByNameAscendingFertilizerProtection (Fertilizer lo1, Fertilizer lo2)       
	{
		return lo1.fertilizerName.CompareTo (lo2.fertilizerName);
	}

	// custom Comparer for List.Sort
	static int CompareListByNameDescending (GameObject go1, GameObject go2)
	{
		return go2.name.CompareTo (go1.name); // absteigender Vergleich
	}
	
	static int CompareListByNameDescendingArchivementValue (GameObject lo1, GameObject lo2)
	{
		return lo2.GetComponent<Script_Archivement>().archivment.currentStepValue.CompareTo (lo1.GetComponent<Script_Archivement>().archivment.currentStepValue); // absteigender Vergleich
	}

	static int CompareListByNameDescendingArchivement (GameObject lo1, GameObject lo2)
	{
		return lo2.GetComponent<Script_Archivement>().archivment.ID.CompareTo (lo1.GetComponent<Script_Archivement>().archivment.ID); // absteigender Vergleich
	}

	static int CompareListByNameDescendingPlant (GameObject lo1, GameObject lo2)
	{
		return lo2.GetComponent<Script_Plant>().plant.plantName.CompareTo (lo1.GetComponent<Script_Plant>().plant.plantName); // absteigender Vergleich
	}	

	static int CompareListByNameDescendingPot (GameObject lo1, GameObject lo2)
	{
		return lo2.GetComponent<Script_Pot>().pot.potName.CompareTo (lo1.GetComponent<Script_Pot>().pot.potName); // absteigender Vergleich
	}	
	
	static int CompareListByNameDescendingSubstrate (GameObject lo1, GameObject lo2)
	{
		return lo2.GetComponent<Script_Substrate>().substrate.substrateName.CompareTo (lo1.GetComponent<Script_Substrate>().substrate.substrateName); // absteigender Vergleich
	}	

	static int CompareListByNameDescendingFertilizer (GameObject lo1, GameObject lo2)
	{
		return lo2.GetComponent<Script_Fertilizer>().fertilizer.fertilizerName.CompareTo (lo1.GetComponent<Script_Fertilizer>().fertilizer.fertilizerName); // absteigender Vergleich
	}	
	
	static int CompareListByNameDescendingDevice (GameObject lo1, GameObject lo2)
	{
		return lo2.GetComponent<Script_Device>().device.deviceName.CompareTo (lo1.GetComponent<Script_Device>().device.deviceName); // absteigender Vergleich
	}	
	
	static int CompareListByNameDescendingDeviceTimer (GameObject lo1, GameObject lo2)
	{
		return lo2.GetComponent<Script_Timer>().timer.deviceName.CompareTo (lo1.GetComponent<Script_Timer>().timer.deviceName); // absteigender Vergleich
	}	
	
	static int CompareListByNameDescendingModifier (GameObject lo1, GameObject lo2)
	{
		return lo2.GetComponent<Script_Modifier>().modifier.modifierName.CompareTo (lo1.GetComponent<Script_Modifier>().modifier.modifierName); // absteigender Vergleich
	}	
	
	static int CompareListByNameDescendingBooster (GameObject lo1, GameObject lo2)
	{
		return lo2.GetComponent<Script_Booster>().booster.boosterName.CompareTo (lo1.GetComponent<Script_Booster>().booster.boosterName); // absteigender Vergleich
	}	
	
	static int CompareListByNameDescendingBoosterUseScreen (Booster lo1, Booster lo2)
	{
		return lo2.boosterName.CompareTo (lo1.boosterName); // absteigender Vergleich
	}	
	
	static int CompareListByNameDescendingRoomBooster (GameObject lo1, GameObject lo2)
	{
		return lo2.GetComponent<Script_RoomBooster>().roomBooster.name.CompareTo (lo1.GetComponent<Script_RoomBooster>().roomBooster.name); // absteigender Vergleich
	}	
	
	static int CompareListByNameDescendingDeviceBooster (GameObject lo1, GameObject lo2)
	{
		return lo2.GetComponent<Script_DeviceBooster>().devicebooster.boosterName.CompareTo (lo1.GetComponent<Script_DeviceBooster>().devicebooster.boosterName); // absteigender Vergleich
	}	
	
	static int CompareListByNameDescendingAdProduct (GameObject lo1, GameObject lo2)
	{
		return lo2.GetComponent<Script_AdProduct>().AdProduct.adName.CompareTo (lo1.GetComponent<Script_AdProduct>().AdProduct.adName); // absteigender Vergleich
	}
	
	static int CompareListByNameDescendingFertilizerProtection (Fertilizer lo1, Fertilizer lo2)
	{
		return lo2.fertilizerName.CompareTo (lo1.fertilizerName); // absteigender Vergleich
	}

	// count number of given Gameobjects inside a list (e.g. when buying: amount of devices inside shoppingbasket)
	public static byte CountObjectInList (GameObject theObjectToCount, List<GameObject> countingList)
	{
		byte count = 0;
		
		foreach (GameObject obj in countingList) 
		{
			if (obj != null)
			{
				if (obj.name == theObjectToCount.name)
				{
					count++;
				}
			}
		}
		return count;
	}

	// search for an Gameobject in a List
	public static bool SearchObjectIsInList (GameObject theObjectToFind, List<GameObject> findingInList)
	{	
		bool found = false;
		
		foreach (GameObject obj in findingInList) 
		{
			if (obj != null)
			{
				if (obj.name == theObjectToFind.name)
				{
					found = true;
					break;
				}
			}
		}
		return found;
	}
}
