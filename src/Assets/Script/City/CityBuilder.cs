/*
 * Builds a city once at scene start from the serialized district list, spreading the work over
 * frames through a coroutine. For each district it places the ground and then fills it with
 * randomly scattered collectables, numbered apartments, decorations and NPCs, all parented under
 * the district. It also raises GameData.loadingProgress for a loading display. Apartments whose
 * address is already in the player's save are marked as built before they activate. The component
 * destroys itself when done.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TypeSaveGame;

public class CityBuilder : MonoBehaviour {
	public List<CityDestrict> destricts;
	
	IEnumerator LoadObjects()
	{
		// The shared flag keeps a second builder from loading while one is running; a builder that
		// finds it set skips loading and only destroys itself.
		if (GameData.isLoadingCity == false)
		{
			GameData.isLoadingCity = true; 
			
			GameData.loadingProgress = 0.0f; 
			
			foreach (CityDestrict destrict in destricts)
			{
				// Each district's ground adds 0.2 split over all districts, and each non-empty
				// list below adds 0.2 split over its entries. With one district whose four lists
				// all have items, progress ends at 1.0. Empty lists add nothing and never reach
				// the division.
				GameData.loadingProgress = GameData.loadingProgress + (0.2f / destricts.Count); 
				GameObject go = Instantiate(destrict.destrictParent, destrict.place.position, Quaternion.Euler(destrict.place.rotation.x, destrict.place.rotation.y, destrict.place.rotation.z)) as GameObject;
				go.transform.parent = this.transform;
				go.name = destrict.name;
				go.GetComponent<TerrainPerlin>().m_Width = destrict.sizeOfDestrictGround;
				// One segment per five units of ground size, so a size of 100 gives 20 segments.
				go.GetComponent<TerrainPerlin>().m_SegmentCount = destrict.sizeOfDestrictGround / 5;
				go.SetActive(true);
				// Waiting a frame after each spawn spreads instantiation cost across frames.
				yield return new WaitForEndOfFrame();
				if (destrict.collecableObjectsDestrictParent.Count > 0){
					// Keeps collectables off the outer tenth of the ground: a size of 100 gives a
					// half-extent of 50 minus 10, so positions fall between -40 and 40.
					float szDest = (destrict.sizeOfDestrictGround/2) - (destrict.sizeOfDestrictGround*0.1f);
					foreach (GameObject element in destrict.collecableObjectsDestrictParent)
					{
						GameData.loadingProgress = GameData.loadingProgress + (0.2f / destrict.collecableObjectsDestrictParent.Count); 
						// Positions are measured from the world origin, not from the district's
						// place.
						Vector3 newPos = Vector3.zero + new Vector3(Random.Range(-szDest, szDest), 0, Random.Range(-szDest, szDest));
						GameObject goCollectedObject = Instantiate(element, newPos,  Quaternion.Euler(0, Random.Range(0,360), 0)) as GameObject;
						// Adds the prefab's own height so the object keeps its authored Y offset
						// above the random ground point.
						goCollectedObject.transform.position += new Vector3(0, element.transform.position.y, 0);
						goCollectedObject.transform.parent = go.transform;
						goCollectedObject.name = element.name;
						goCollectedObject.SetActive(true);
						yield return new WaitForEndOfFrame();
					}
				}
				// Numbers apartments within this district only; it restarts at 1 for the next
				// district and advances only for objects carrying Script_Apartment.
				int i = 1;
				foreach (CityObject cityObject in destrict.destrictObjects)
				{
					GameData.loadingProgress = GameData.loadingProgress + (0.2f / destrict.destrictObjects.Count); 
					GameObject goObject = Instantiate(cityObject.cityObject, cityObject.place.position, Quaternion.Euler(cityObject.place.rotation.x, cityObject.place.rotation.y, cityObject.place.rotation.z)) as GameObject;
					goObject.name = cityObject.cityObject.name;
					goObject.transform.parent = go.transform;
					if (goObject.CompareTag("Appartment") || goObject.CompareTag("Property"))
					{
						if (goObject.GetComponent<Script_Apartment>() != null)
						{
							ApartmentMap temp = goObject.GetComponent<Script_Apartment >().apartment;
							switch(GameData.language)
							{
							case Language.EN:
								temp.apartmentName = "Apartment " + i;
								break;
							case Language.DE:
								temp.apartmentName = "Wohnhaus " + i;
								break;
							default:
								temp.apartmentName = "Apartment " + i;
								break;
							}
							// The number is also appended to the address, giving for example "A 3"
							// from "A". This is the key matched against saved apartments below.
							temp.apartmentAdress = temp.apartmentAdress + " " + i; 
							i++;
							foreach (ApartmentMap apartment in GameData.current.activePlayerData.apartment)
							{
								if (apartment.apartmentAdress == temp.apartmentAdress)
								{
									// These flags are set before the object is activated further
									// down, so ApartmentBuilder.Start sees a built apartment and
									// shows it at once instead of running WaitBuild.
									goObject.GetComponent<ApartmentBuilder>().isProperty = false;
									goObject.GetComponent<ApartmentBuilder>().isBuilded = true;
									if (goObject.CompareTag("Property"))
										goObject.tag = "Appartment";
									break;
								}
							}
						}
					}
					goObject.SetActive(true);
					yield return new WaitForEndOfFrame();
				}
				foreach (CityObject cityObject in destrict.destrictDecorations)
				{
					GameData.loadingProgress = GameData.loadingProgress + (0.2f / destrict.destrictDecorations.Count); 
					GameObject goObject = Instantiate(cityObject.cityObject, cityObject.place.position, Quaternion.Euler(cityObject.place.rotation.x, cityObject.place.rotation.y, cityObject.place.rotation.z)) as GameObject;
					goObject.name = cityObject.cityObject.name;
					goObject.transform.parent = go.transform;
					goObject.SetActive(true);
					yield return new WaitForEndOfFrame();
				}
				foreach (CityObject cityObject in destrict.destrictNPCs)
				{
					GameData.loadingProgress = GameData.loadingProgress + (0.2f / destrict.destrictNPCs.Count); 
					GameObject goObject = Instantiate(cityObject.cityObject, cityObject.place.position, Quaternion.Euler(cityObject.place.rotation.x, cityObject.place.rotation.y, cityObject.place.rotation.z)) as GameObject;
					goObject.name = cityObject.cityObject.name;
					goObject.transform.parent = go.transform;
					goObject.SetActive(true);
					yield return new WaitForEndOfFrame();
				}
			}
			GameData.isLoadingCity = false;
		}
		// Runs whether or not loading happened, so the city is built at most once per component.
		Destroy (this.GetComponent<CityBuilder>());
		yield return null;
	}

	void Start () {
		StartCoroutine (LoadObjects());
	}




}
