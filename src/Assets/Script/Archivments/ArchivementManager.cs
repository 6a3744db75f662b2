/*
 * Keeps the player's saved achievements and the scene objects tagged "Archivement" in step by
 * matching their ID strings. The list readers attach each saved Archivement to the matching scene
 * component, so both refer to the same data. The lookup methods search either the scene or the
 * inventory by ID. The add and step methods grant an achievement once and raise its step count on
 * later calls. Every inventory access goes through GameData.current.activePlayerData, which must
 * be set first.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using TypeSaveGame;


public class ArchivementManager {

	#region List Archivements
	public static List<GameObject> readArchivements (bool inOrder)
	{
		List<GameObject> currentArchivements = new List<GameObject> ();
		
		if(GameData.current.activePlayerData.inventory.archivements != null)
		{
			foreach (GameObject profile in GameObject.FindGameObjectsWithTag ("Archivement"))
			{
				foreach (Archivement fileArchivement in GameData.current.activePlayerData.inventory.archivements)
				{
					if (profile.GetComponent<Script_Archivement>().archivment.ID == fileArchivement.ID)
					{
						// The component now holds the inventory's instance, so step changes made
						// through the inventory show on the scene object. An ID saved twice adds
						// the same object twice.
						profile.GetComponent<Script_Archivement>().archivment = fileArchivement;
						currentArchivements.Add(profile);
					}
				}
			}
			
			if (inOrder == true)
				ListSpecialFunctions.SortArchivementListInDirection (currentArchivements, false, true);
		}
		
		
		return currentArchivements;
	}

	/// <summary>
	/// Refills the caller's list in place instead of returning a new one; with no saved
	/// achievements the list is left as it was, not cleared.
	/// </summary>
	public static void resetArchivementsList(List<GameObject> archivementsList, bool inOrder)
	{

		if(GameData.current.activePlayerData.inventory.archivements != null)
		{
			archivementsList.Clear ();
			foreach (GameObject profile in GameObject.FindGameObjectsWithTag ("Archivement"))
			{
				foreach (Archivement fileArchivement in GameData.current.activePlayerData.inventory.archivements)
				{
					if (profile.GetComponent<Script_Archivement>().archivment.ID == fileArchivement.ID)
					{
						profile.GetComponent<Script_Archivement>().archivment = fileArchivement;
						archivementsList.Add(profile);
					}
				}
			}
			
			if (inOrder == true)
				ListSpecialFunctions.SortArchivementListInDirection (archivementsList, false, true);
		}
	}
	#endregion
	public static Archivement GetArchivementFromList(string name)
	{
		// Reads from scene objects, not the inventory, and returns null when no tagged object
		// carries the ID.
		Archivement archivment = null;
		foreach(GameObject arch in GameObject.FindGameObjectsWithTag("Archivement"))
		{
			if(arch.GetComponent<Script_Archivement>().archivment.ID == name)
			{
				archivment = arch.GetComponent<Script_Archivement>().archivment;
				break;
			}
		}
		return archivment;
	}
	/// <summary>
	/// Grants the achievement only once; repeat calls do nothing. If no scene object has the ID,
	/// null is added to the inventory.
	/// </summary>
	public static void SetArchivementToInventory(string name)
	{
		if (ArchivementManager.FindArchivementInventory (name) == false)
		{
			GameData.current.activePlayerData.inventory.archivements.Add(ArchivementManager.GetArchivementFromList(name));
		}
	}
	/// <summary>
	/// The first call grants the achievement; every later call advances its step count instead.
	/// </summary>
	public static void SetToInvOrSetStep(string name)
	{
		if (ArchivementManager.FindArchivementInventory (name) == false)
		{
			GameData.current.activePlayerData.inventory.archivements.Add(ArchivementManager.GetArchivementFromList(name));
		}else{
			ArchivementManager.SetArchivementStep(ArchivementManager.GetArchivementInventory(name));
		}

	}
	/// <summary>
	/// Steps stop at maxStepValue: with current 2 and max 3, one call gives 3 and further calls
	/// leave it at 3.
	/// </summary>
	public static void SetArchivementStep(Archivement archivement)
	{
		if(archivement != null)
		{
			if(archivement.currentStepValue < archivement.maxStepValue)
			{
				archivement.currentStepValue++;
			}
		}
	}
	public static Archivement GetArchivementInventory(string name)
	{
		Archivement archivment = null;
		// An empty or null name skips the search and yields null, and FindArchivementInventory
		// treats it as not found the same way.
		if(name != "" && name != null)
		{
			foreach(Archivement arch in GameData.current.activePlayerData.inventory.archivements)
			{
				if(arch.ID == name)
				{
					archivment = arch;
					break;
				}
			}
		}
		return archivment;
	}

	public static bool FindArchivementInventory(string name)
	{
		bool found = false;
		if(name != "" && name != null)
		{
			foreach(Archivement arch in GameData.current.activePlayerData.inventory.archivements)
			{
				if(arch.ID == name)
				{
					found = true;
					break;
				}
			}
		}
		return found;
	}
}
