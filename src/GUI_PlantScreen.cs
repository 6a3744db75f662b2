/*
 * Runs the single-plant view of a room space. It loads the plant stored at the current apartment,
 * room and room-space indices. A touch on the plant's model marks submeshes by recoloring their
 * shared materials, and a cut repaints those submeshes with a clean material and changes the
 * plant's stats. Marking state is kept in two parallel lists, submesh indices and their original
 * colors, both tied to the one GameObject last hit. Update handles the cutItNow request, refreshes
 * the room each frame, and sends touches to moving or turning a room object, to marking, or to
 * scrolling info panels. Cancel returns control to GUI_RoomScreen by disabling this component, and
 * OnDisable puts back any marked colors.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public partial class GUI_PlantScreen : MonoBehaviour
{
	[HeaderAttribute("Required - Graphics")]

	public GUISkin mySkin;
	public GUISkin myInfoSkin;
	private GUIStyle toggleStyle;

	public Texture2D moneyIconTexture;
	public Texture2D harvestPointsIconTexture;
	public Texture2D toPotSpace;
	public Texture2D toRoomSpace;
	public Texture2D toRoofSpace;
	public Texture2D checkmarkTextureCubes;
	public Texture2D turnObjectButton_Off;
	public Texture2D moveObjectButton_Off;

	[HeaderAttribute("Right Icons Plant")]

	public Texture2D plantStrengthIconTextureOff;
	public Texture2D plantHealthIconTexture;
	public Texture2D plantAgeIconTexture;
	public Texture2D plantDrynessIconTextureOff;
	public Texture2D plantHarvestMassIconTextureOff;
	public Texture2D plantSubstanceShareIconTextureOff;
	public Texture2D plantDiseaseOff;

	[HeaderAttribute("Left Icons Room")]

	public Texture2D plantNumberIconTexture;
	public Texture2D dateIconTextureBegin;
	public Texture2D dateIconTextureEnd;
	public Texture2D timeIconTextureOff;
	
	public Texture2D growthIconTextureOff;
	public Texture2D manureIconTextureOff;
	public Texture2D lightIntensityIconTextureOff;
	public Texture2D waterIconTextureOff;
	public Texture2D phValueIconTextureOff;
	public Texture2D ecValueIconTextureOff;
	public Texture2D temperatureIconTextureOff;
	public Texture2D humidityIconTextureOff;
	public Texture2D fanIconTextureOff;
	
	[HeaderAttribute("Buttons Room")]
	
	public Texture2D forwardRoomSpaceNumber;
	public Texture2D backwardRoomSpaceNumber;
	public Texture2D changeDirectionSwitcher;
	public Texture2D forwardRoomSpaceNumberZ;
	public Texture2D backwardRoomSpaceNumberZ;
	public Texture2D backButtonIconTextureOff;

	private Texture2D toggleTex;
	public Texture2D harvestButtonTextureOff;
	public Texture2D cutPlantButtonTextureOff;
	public Texture2D setToInventoryButton;
	public Texture2D manureButtonTextureOff;
	public Texture2D protectorButtonTextureOff;
	public Texture2D waterButtonTextureOff;
	public Texture2D boostersButtonTextureOff;
	
	[HeaderAttribute("Information GFX")]
	
	public Texture2D informationButtonOff;

	public Texture2D camDescription1;
	public Texture2D camDescription2;
	public Texture2D camDescription3;
	public Texture2D camDescription4;
	public Texture2D camDescription5;
	public Texture2D camDescription6;
	private Vector2 scrollPositionInformations;
	private Vector2 scrollPositionCamInformations;

	[HeaderAttribute("Images Infoscreen-Plant")]
	
	public Texture2D growTimeImage;
	public Texture2D dryTimeImage;
	public Texture2D harvestmassImage;
	public Texture2D substanceShareImage;
	public Texture2D diseaseImage;
	public Texture2D strengthImage;
	public Texture2D waterImage;
	public Texture2D humidityImage;
	public Texture2D lightImage;
	public Texture2D temperatureImage;
	public Texture2D DaylightIconOff;
	public Texture2D growIconOff;
	public Texture2D budIconOff;
	public Texture2D uvIconOff;
	public Texture2D irIconOff;

	/// <summary>
	/// Toggled by the Cancel button in Update; while true, touches scroll panels instead of marking
	/// or moving objects.
	/// </summary>
	public bool windowIsOpen;
	private bool windowIsOpenAction;
	private bool isRepeatAction;

	private Vector2 scrollPositionPlantScreen;
	
	/// <summary>
	/// Target temperature picked by ResetPlantScreen from the plant's growth phase.
	/// </summary>
	private float plantTemperature;
	
	[HeaderAttribute("Marker Materials")]
	public Color MarkingColor = new Color32(103, 221, 3, 255);
	
	/// <summary>
	/// Source of shader, texture, properties and color copied onto each submesh that is cut.
	/// </summary>
	public Material CleanMaterial;
	
	[HeaderAttribute("Data Monitor")]
	private GameObject hitObject;
	/// <summary>
	/// Parallel to markedMaterialsColor: entry i is a submesh index and markedMaterialsColor[i] is
	/// its color before marking, which rewriteAllData restores by matching positions.
	/// </summary>
	public List<int> markedSubmeshNumber = new List<int>();
	public List<Color32> markedMaterialsColor = new List<Color32>();
	/// <summary>
	/// Cut request set from outside this file; Update runs cutTheMarkedParts once and then clears
	/// it.
	/// </summary>
	public bool cutItNow;
	/// <summary>
	/// True while at least one submesh is marked; rewriteAllData only restores colors when this is
	/// set.
	/// </summary>
	public bool cutterButtonOn;
	
	private bool isNormalDirectionRoomspace = true;

	private Plant plant;
	private bool allMarked = false;
	private bool additionalQuestion;

	public bool isUpdate;

	private Vector2 scrollPositionUpdateInformations;

	/// <summary>
	/// Guard set for the length of markAPlantPart so Update does not start another raycast mark
	/// while one is running.
	/// </summary>
	private bool isMarkingNow;


	void OnDisable()
	{
		// Undo the marking colors before leaving, so the shared materials do not keep MarkingColor
		// after the screen closes.
		if (markedSubmeshNumber.Count > 0) {
			rewriteAllData (hitObject);
		}
		
		plant = null;
		allMarked = false;
		cutItNow = false;
		cutterButtonOn = false;
		GameData.informationOn = false;
		GameData.current.isMessage = false;
		windowIsOpen = false;
		windowIsOpenAction = false;
		additionalQuestion = false;

		// Return the camera to the bottom view if it was in that view when this screen opened.
		if (this.GetComponent<AdvancedCameraMovings> ().bottomViewLogged) {
			this.GetComponent<AdvancedCameraMovings> ().cameraBottomView = true;
		}
	}

	void OnEnable()
	{
		GameData.activeScreenName = "RoomSpace";
		isRepeatAction = false;
		GameData.current.isMessage = false;
		// The room screen's marker object is hidden while this screen is active; Cancel in Update
		// shows it again.
		if (this.GetComponent<GUI_RoomScreen> ().markerBot.gameObject.activeSelf) {
			this.GetComponent<GUI_RoomScreen> ().markerBot.gameObject.SetActive (false);
		}
		ResetPlantScreen ();

		// Check the room's light only before the plant is fully grown and before harvest. Young
		// plants (age timer under 50 and growth under 50) are checked against lightTypeGrow, older
		// ones against lightTypeButt, and a mismatch with the room's dominant light type posts a
		// message.
		if (plant.plantGrowth < 100 && plant.plantStage < PlantStage.harvest) {
			RoomMap room = GameData.current.activePlayerData.apartment [GameData.current.actualApartmentNumber].room [GameData.current.actualRoomNumber];
			if (plant.plantAgeTimer < 50f && plant.plantGrowth < 50f) {
				if (plant.lightTypeGrow != room.dominantLightType) {
					switch (GameData.language) {
					case Language.EN:
						GameData.messageText = "You need " + plant.lightTypeGrow + "-Light.";
						break;
					case Language.DE:
						GameData.messageText = "Du brauchst " + plant.lightTypeGrow + "-Licht.";
						break;
					}
					GameData.current.isMessage = true;
				}
			} else {
				if (plant.lightTypeButt != room.dominantLightType) {
					switch (GameData.language) {
					case Language.EN:
						GameData.messageText = "You need " + plant.lightTypeButt + "-Light.";
						break;
					case Language.DE:
						GameData.messageText = "Du brauchst " + plant.lightTypeButt + " -Licht.";
						break;
					}
					GameData.current.isMessage = true;
				}
			}
		}
	}

	public void ResetPlantScreen()
	{
		// Reads the plant from the room space chosen by the three GameData indices; it may be null
		// for an empty space, and only the steps below are skipped in that case.
		plant = GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant;
		if (plant != null) {
			PlantManager.ResetAPlant (plant);
			// Growth of 50 or less uses the growth-phase temperature, anything above uses the
			// later-phase one; growth 50 gives requiredTemperatureGrowth, 51 gives
			// requiredTemperatureButt.
			if (plant.plantGrowth <= 50) {
				plantTemperature = plant.requiredTemperatureGrowth;
			} else {
				plantTemperature = plant.requiredTemperatureButt;
			}
		}
	}
	
	private void ResetRoomScreen()
	{
		// Called every frame from Update; while an object is being moved or turned, the plant and
		// room are not reloaded, so the object being dragged is left in place.
		if (!GameData.isMoveObject && !GameData.isTurnObject) {
			ResetPlantScreen ();
			StartCoroutine (this.GetComponent<GUI_RoomScreen> ().ResetTheRoom ());
		}
	}

	/** get Mesh from GO (Params: Gameobject) **/
	static Mesh GetMesh(GameObject go)
	{
		// Returns null when the object, its MeshFilter or its mesh is missing. It prefers the
		// shared mesh and falls back to the filter's own mesh.
		if( go )
		{
			MeshFilter mf = go.GetComponent<MeshFilter>();
			if( mf )
			{
				Mesh mesh = mf.sharedMesh;
				if( !mesh )
				{
					mesh = mf.mesh;
				}
				if( mesh )
				{
					return mesh;
				}
			}
		}
		return null;
	}

	/** rewrite all Marker-Data for new Marker **/
	private void rewriteAllData(GameObject hit)
	{
		// A null hit changes nothing. Otherwise any marked colors on the previous hitObject are
		// put back in list order, and the marking state is moved to the new object and emptied.
		if (hit) {
			if (markedSubmeshNumber.Count > 0 && cutterButtonOn) {
				int count = 0;		
				foreach (int submeshNumber in markedSubmeshNumber) {
					// ElementAt(count) takes the saved color at the same position as the submesh
					// index, which relies on both lists always being added to together.
					hitObject.GetComponent <MeshRenderer> ().sharedMaterials [submeshNumber].color = markedMaterialsColor.ElementAt (count);
					count++;
				}
			}
			hitObject = hit;
			markedSubmeshNumber.Clear ();
			markedMaterialsColor.Clear ();
			cutterButtonOn = false;
			if (allMarked) {
				allMarked = false;
			}
		}
	}

	/** Try to mark a plant (Params: 3D-Data from RayCast, actual plant from Data) **/
	public void markAPlantPart(RaycastHit hit, Plant plant) 
	{
		isMarkingNow = true;

		// Goes on only when the hit model belongs to this screen's plant, matched by name and
		// start date, so other plants in the room cannot be marked.
		if (hit.collider.gameObject.GetComponentInParent<Script_Plant> ().plant.plantName == plant.plantName && hit.collider.gameObject.GetComponentInParent<Script_Plant> ().plant.startGrowthTimeAndDate == plant.startGrowthTimeAndDate) {

			// Hitting a different object first clears the marking state on the previous one.
			if (hitObject != hit.collider.gameObject) {
				rewriteAllData (hit.collider.gameObject);
			}
			
			Mesh hitMesh = GetMesh (hit.collider.gameObject);
			
			if (hitMesh) {
				// The three vertex indices of the hit triangle. RaycastHit.triangleIndex is only
				// useful for a MeshCollider, and each triangle takes three entries in
				// mesh.triangles.
				int[] objectsTriangle = new int[3];
				objectsTriangle [0] = hitMesh.triangles [hit.triangleIndex * 3];
				objectsTriangle [1] = hitMesh.triangles [hit.triangleIndex * 3 + 1];
				objectsTriangle [2] = hitMesh.triangles [hit.triangleIndex * 3 + 2];
				// Finds which submesh holds the hit triangle by comparing it, index by index, with
				// every triangle of each submesh whose material color is not fully transparent.
				for (int subMeshNumber = 0; subMeshNumber < hitMesh.subMeshCount; subMeshNumber++) {
					if (hit.collider.gameObject.GetComponent <MeshRenderer> ().sharedMaterials [subMeshNumber].color != Color.clear) {
						int[] subMeshTriangles = hitMesh.GetTriangles (subMeshNumber);
						for (int Division = 0; Division < subMeshTriangles.Length; Division += 3) {
							if (subMeshTriangles [Division] == objectsTriangle [0] && subMeshTriangles [Division + 1] == objectsTriangle [1] && subMeshTriangles [Division + 2] == objectsTriangle [2]) {
								bool allreadyInside = false;
								foreach (int num in markedSubmeshNumber) {
									if (num == subMeshNumber) {
										allreadyInside = true;
										break;
									}
								}
								
								// A new mark is made only while fewer submeshes have been cut than
								// numberOfCuttings times numberOfDifferentParts and the hit
								// submesh is not already marked. Hitting a submesh that is already
								// marked clears all marks instead (else branch below).
								if (plant.cuttedSubmeshesList.Length < hit.collider.gameObject.GetComponentInParent<Script_Plant> ().plant.numberOfCuttings * hit.collider.gameObject.GetComponentInParent<Script_Plant> ().numberOfDifferentParts && !allreadyInside) {
									//first part that is not MAIN-STEM 
									Division = subMeshNumber; //Hole Zahl
									// Subtracts numberOfDifferentParts until the value is below
									// it, leaving the hit submesh's position inside its group of
									// parts. With 4 parts and submesh 10: 10, 6, then 2, so
									// Division is 2.
									for (; Division > hit.collider.gameObject.GetComponentInParent<Script_Plant> ().numberOfDifferentParts - 1; Division -= hit.collider.gameObject.GetComponentInParent<Script_Plant> ().numberOfDifferentParts) { //rechnet den Hauptstamm des nächstliegenden Astes aus
										
									}
									if (plant.plantStage < PlantStage.harvest && plant.plantType == PlantType.hemp) {
										// A hit in the first group (submesh index below
										// numberOfDifferentParts) marks the whole plant.
										if (subMeshNumber < hit.collider.gameObject.GetComponentInParent<Script_Plant> ().numberOfDifferentParts || plant.plantStage == PlantStage.harvest) {
											//First Part that is MAIN-STEM or plant can be harvested

											for (int count = 0; count < hit.collider.gameObject.GetComponent <MeshRenderer> ().sharedMaterials.Length - 1; count ++){
												if (hit.collider.gameObject.GetComponent <MeshRenderer> ().sharedMaterials [count].color != MarkingColor && hit.collider.gameObject.GetComponent <MeshRenderer> ().sharedMaterials [count].color != Color.clear) {
													markedSubmeshNumber.Add (count);
													markedMaterialsColor.Add (hit.collider.gameObject.GetComponent <MeshRenderer> ().sharedMaterials [count].color);
													hit.collider.gameObject.GetComponent <MeshRenderer> ().sharedMaterials [count].color = MarkingColor;
												}
											}
											allMarked = true;

											switch (GameData.language) {
											case Language.EN:
												if (plant.plantStage == PlantStage.harvest) {
													GameData.messageText = "The whole plant has been selected, as the plant can be harvested.";
													GameData.current.isMessage = true;
												} else {
													GameData.messageText = "The whole plant has been marked, since you selected parts of the main stem.";
													GameData.current.isMessage = true;
												}
												break;
											case Language.DE:
												if (plant.plantStage == PlantStage.harvest) {
													GameData.messageText = "Die ganze Pflanze wurde markiert und kann jetzt geerntet werden.";
													GameData.current.isMessage = true;
												} else {
													GameData.messageText = "Die ganze Pflanze wurde markiert, da du einen Teil des Hauptstammes ausgewählt hast.";
													GameData.current.isMessage = true;
												}
												break;
											}
											
										} else { //remain it lower than MAIN-STEM

											// Marks the whole group holding the hit submesh. Using
											// the example above (Division 2, 4 parts, submesh 10),
											// count runs from -2 to 1, so submeshes 8 to 11 are
											// marked.
											for (int count = -Division; count < hit.collider.gameObject.GetComponentInParent<Script_Plant> ().numberOfDifferentParts - Division; count++) { //aufspalten aufs Arrays
												if (hit.collider.gameObject.GetComponent <MeshRenderer> ().sharedMaterials [subMeshNumber + count].color != MarkingColor && hit.collider.gameObject.GetComponent <MeshRenderer> ().sharedMaterials [subMeshNumber + count].color != Color.clear) {
													markedSubmeshNumber.Add (subMeshNumber + count);
													markedMaterialsColor.Add (hit.collider.gameObject.GetComponent <MeshRenderer> ().sharedMaterials [subMeshNumber + count].color);
													hit.collider.gameObject.GetComponent <MeshRenderer> ().sharedMaterials [subMeshNumber + count].color = MarkingColor; //set Color to MarkingColor
												}
											}
											switch (GameData.language) {
											case Language.EN:
												GameData.messageText = "You marked a plant part.";
												break;
											case Language.DE:
												GameData.messageText = "Du hast einen Pflanzenteil markiert.";
												break;
											}
											GameData.current.isMessage = true;
										}
									} else if (plant.plantType == PlantType.mushroom) {
										// Mushrooms mark the same group range as hemp, but without
										// skipping materials that are already marked or
										// transparent.
										for (int count = -Division; count < hit.collider.gameObject.GetComponentInParent<Script_Plant> ().numberOfDifferentParts - Division; count++) { //aufspalten aufs Arrays
											markedSubmeshNumber.Add (subMeshNumber + count);
											markedMaterialsColor.Add (hit.collider.gameObject.GetComponent <MeshRenderer> ().sharedMaterials [subMeshNumber + count].color);
											hit.collider.gameObject.GetComponent <MeshRenderer> ().sharedMaterials [subMeshNumber + count].color = MarkingColor; //set Color to MarkingColor
										}
										switch (GameData.language) {
										case Language.EN:
											GameData.messageText = "Only cutting all of the mushrooms make sense, therefore all mushrooms were marked.";
											break;
										case Language.DE:
											GameData.messageText = "Nur alle Pilze abzuschneiden macht Sinn, darum wurden alle markiert.";
											break;
										}
										GameData.current.isMessage = true;
									} else {
										// For any other case, only a hit on the last part of a
										// group (Division equal to parts minus one) marks, and
										// only that single submesh.
										if (Division == hit.collider.gameObject.GetComponentInParent<Script_Plant> ().numberOfDifferentParts - 1) {
											markedSubmeshNumber.Add (subMeshNumber);
											markedMaterialsColor.Add (hit.collider.gameObject.GetComponent <MeshRenderer> ().sharedMaterials [subMeshNumber].color);
											hit.collider.gameObject.GetComponent <MeshRenderer> ().sharedMaterials [subMeshNumber].color = MarkingColor; //set Color to MarkingColor
											switch (GameData.language) {
											case Language.EN:
												GameData.messageText = "You marked a plant part.";
												break;
											case Language.DE:
												GameData.messageText = "Du hast einen Pflanzenteil markiert.";
												break;
											}
											GameData.current.isMessage = true;
										}
									}
									
									// Turns the cutter on once anything is marked; this is also
									// what lets rewriteAllData restore colors later.
									if (markedSubmeshNumber.Count > 0) {
										cutterButtonOn = true;
									}
								} else {
									rewriteAllData (hit.collider.gameObject);
									switch (GameData.language) {
									case Language.EN:
										GameData.messageText = "You remarked the plant!";
										break;
									case Language.DE:
										GameData.messageText = "Du hast die Markierung aufgehoben!";
										break;
									}
									GameData.current.isMessage = true;
								}
								// Stops scanning this submesh's triangles after the first matching
								// triangle.
								break;
							}
						}
					}
				}
			}
		}
		isMarkingNow = false;
	}

	/** Try to cut a plant (Params: actual plant from Data) **/
	public bool cutTheMarkedParts(Plant plant)
	{
		// Returns false without changing anything when nothing is marked.
		if (markedSubmeshNumber.Count > 0) {

			// A plant with no cut list gets an empty one, and its stats are not changed on this
			// first cut.
			if (plant.cuttedSubmeshesList == null) {
				plant.cuttedSubmeshesList = new int[0];
			} else {
				// Bonus tier: if the total cut count stays within half of numberOfCuttings
				// (rounded up by CeilToInt), stats go up. Example: 8 cuttings, 1 already cut and 2
				// marked gives 3, which is within 4, so plantPower rises 1%,
				// HoursToDeathWithoutWater rises 2, maxHarvestMass rises 2%, and growStrength
				// rises 1 because 2/2 is integer division.
				if (markedSubmeshNumber.Count + plant.cuttedSubmeshesList.Length <= Mathf.CeilToInt (plant.numberOfCuttings / 2)) {

					plant.plantPower += plant.plantPower * (0.005f * markedSubmeshNumber.Count);
					plant.growStrength += (markedSubmeshNumber.Count / 2);
					plant.HoursToDeathWithoutWater += markedSubmeshNumber.Count;
					plant.maxHarvestMass += plant.maxHarvestMass * 0.01f * markedSubmeshNumber.Count;

				} else if (plant.numberOfCuttings - plant.cuttedSubmeshesList.Length > 2){

					plant.plantPower -= plant.plantPower * (0.01f * markedSubmeshNumber.Count);
					plant.growStrength -= markedSubmeshNumber.Count;
					plant.HoursToDeathWithoutWater -= markedSubmeshNumber.Count;
					plant.maxHarvestMass -= plant.maxHarvestMass * 0.025f * markedSubmeshNumber.Count;

				} else {

					plant.plantPower -= plant.plantPower * (0.02f * markedSubmeshNumber.Count);
					plant.growStrength -= markedSubmeshNumber.Count * 2;
					plant.HoursToDeathWithoutWater -= markedSubmeshNumber.Count * 2;
					plant.maxHarvestMass -= plant.maxHarvestMass * 0.05f * markedSubmeshNumber.Count;
				}
			}
			// Merges the earlier cuts into the marked list, so the stored array holds every cut
			// submesh, and every one of them is repainted below.
			markedSubmeshNumber.AddRange (plant.cuttedSubmeshesList);
			plant.cuttedSubmeshesList = markedSubmeshNumber.ToArray ();
			
			foreach (int num in markedSubmeshNumber) {
				// Gives each cut submesh the clean material's shader, texture, properties and
				// color on hitObject's shared materials; the saved marking colors are then thrown
				// away, not restored.
				hitObject.GetComponent<MeshRenderer> ().sharedMaterials [num].shader = CleanMaterial.shader;
				hitObject.GetComponent<MeshRenderer> ().sharedMaterials [num].mainTexture = CleanMaterial.mainTexture;
				hitObject.GetComponent<MeshRenderer> ().sharedMaterials [num].CopyPropertiesFromMaterial (CleanMaterial);
				hitObject.GetComponent<MeshRenderer> ().sharedMaterials [num].color = CleanMaterial.color;
			}
			
			markedSubmeshNumber.Clear ();
			markedMaterialsColor.Clear ();
			cutterButtonOn = false;
			return true;
		}
		return false;
	}
	
	void Update()
	{
		// Handles one cut request per frame. The result and its message follow the active
		// language, and the flag is cleared afterwards.
		if (cutItNow) {
			switch (GameData.language) {
			case Language.EN:
				if (cutTheMarkedParts (plant)) {
					GameData.messageText = "You cut your plant.";
					GameData.current.isMessage = true;
				} else {
					GameData.messageText = "Sorry you cant cut it.";
					GameData.current.isMessage = true;
				}
				break;
			case Language.DE:
				if (cutTheMarkedParts (plant)) {
					GameData.messageText = "Pflanze abgeschnitten.";
					GameData.current.isMessage = true;
				} else {
					GameData.messageText = "Du kannst die Pflanze nicht abschneiden.";
					GameData.current.isMessage = true;
				}
				break;
			}
			cutItNow = false;
		}
		
		ResetRoomScreen ();
		
		// Cancel first closes an open information panel. Otherwise it closes the item screens,
		// re-enables the room screen and its marker, and disables this component, which runs
		// OnDisable.
		if (Input.GetButtonDown ("Cancel")) {
			this.GetComponent <Script_AudioEffectManager> ().PlayAnAudioEffect (3);
			if (GameData.informationOn) {
				GameData.informationOn = false;
			} else {
				windowIsOpen = !windowIsOpen;
				
				this.GetComponent <GUI_Fertilizer_Use> ().enabled = false;
				this.GetComponent <GUI_Protections_Use> ().enabled = false;
				this.GetComponent <GUI_Booster_Use> ().enabled = false;			

				this.GetComponent <GUI_RoomScreen> ().enabled = true;
				this.GetComponent <GUI_RoomScreen> ().markerBot.gameObject.SetActive(true);
				this.GetComponent <GUI_PlantScreen> ().enabled = false;
			}
		}

		// With the camera settings open, touches only scroll the camera information panel (else
		// branch at the end).
		if (!this.GetComponent <AdvancedCameraMovings> ().cameraSettingsActive) {		

			if (Input.touchCount > 0) {
				Touch touch = Input.touches [0];
				
				// Marking and moving only react inside the play area: above the bottom sixth of
				// the screen and left of the right fifth. On a 1920x1080 screen that is y above
				// 180 and x below 1536.
				if (!isMarkingNow && !windowIsOpen && !windowIsOpenAction && !GameData.informationOn
					&& Input.mousePosition.y > Screen.height / 6
					&& Input.mousePosition.x < Screen.width - Screen.width / 5) {
					if (GameData.currentSpaceObject != null || GameData.currentSpaceObjectPot != null) {
						if (GameData.isMoveObject) {
							// At the start of a drag the positions of the selected object, pot and
							// pot device are saved before they are changed.
							if (touch.phase == TouchPhase.Began) {
								if (GameData.currentSpaceObject != null) {
									GameData.savePositionMoving = GameData.currentSpaceObject.position;
								}
								if (GameData.currentSpaceObjectPot != null) {
									GameData.savePositionMovingPot = GameData.currentSpaceObjectPot.position;
									if (GameData.currentSpaceObjectPotDevice != null) {
										GameData.savePositionMovingPotDevice = GameData.currentSpaceObjectPotDevice.position;
									}
								}
							}
							if (touch.phase == TouchPhase.Moved) {
								Transform roomMap = GameData.activePlayer.transform.Find ("TheRoom").transform;
								// Touch movement in pixels is divided by 6 to get world units, so
								// a 12-pixel swipe moves an object 2 units.
								float moveInputX = touch.deltaPosition.x / 6;
								float moveInputZ = touch.deltaPosition.y / 6;

								if (GameData.currentSpaceObject != null) {
									// A move is applied only if the new position stays between 0
									// and half the room width in x, and between 0 and half the
									// room length minus 0.25 in z; each object is checked and
									// moved on its own.
									if (GameData.currentSpaceObject.position.x + moveInputX >= 0) {
										if (GameData.currentSpaceObject.position.z + moveInputZ >= 0) {
											if (GameData.currentSpaceObject.position.x + moveInputX <= roomMap.GetComponent <ProcRoom> ().m_Width / 2) {
												if (GameData.currentSpaceObject.position.z + moveInputZ <= roomMap.GetComponent <ProcRoom> ().m_Length / 2 - 0.25f) {
													GameData.currentSpaceObject.position += new Vector3 (moveInputX, 0f, moveInputZ);
												}
											}
										}
									}
								}
								if (GameData.currentSpaceObjectPot != null) {
									if (GameData.currentSpaceObjectPot.position.x + moveInputX >= 0) {
										if (GameData.currentSpaceObjectPot.position.z + moveInputZ >= 0) {
											if (GameData.currentSpaceObjectPot.position.x + moveInputX <= roomMap.GetComponent <ProcRoom> ().m_Width / 2) {
												if (GameData.currentSpaceObjectPot.position.z + moveInputZ <= roomMap.GetComponent <ProcRoom> ().m_Length / 2 - 0.25f) {
													GameData.currentSpaceObjectPot.position += new Vector3 (moveInputX, 0f, moveInputZ);
												}
											}
										}
									}
								}
								if (GameData.currentSpaceObjectPotDevice != null) {
									if (GameData.currentSpaceObjectPotDevice.position.x + moveInputX >= 0) {
										if (GameData.currentSpaceObjectPotDevice.position.z + moveInputZ >= 0) {
											if (GameData.currentSpaceObjectPotDevice.position.x + moveInputX <= roomMap.GetComponent <ProcRoom> ().m_Width / 2) {
												if (GameData.currentSpaceObjectPotDevice.position.z + moveInputZ <= roomMap.GetComponent <ProcRoom> ().m_Length / 2 - 0.25f) {
													GameData.currentSpaceObjectPotDevice.position += new Vector3 (moveInputX, 0f, moveInputZ);
												}
											}
										}
									}
								}

								// After every drag step the room screen updates its mover marker
								// for the new position; when the touch ends, the object is placed
								// into a room space.
								this.GetComponent <GUI_RoomScreen> ().GetPositionAndSetMoverToEmptySpace ();
							}
							if (touch.phase == TouchPhase.Ended) {
								this.GetComponent <GUI_RoomScreen> ().SetMovedObjectToRoomSpace ();
							}
						} else if (GameData.isTurnObject) {
							if (touch.phase == TouchPhase.Moved) {
								if (GameData.currentSpaceObject != null) {
									// Turning yaws around the y axis by the horizontal swipe
									// scaled by touchSpeedObjectRotation; the pot device only
									// turns when a pot is selected too.
									GameData.currentSpaceObject.rotation *= Quaternion.Euler (0, -touch.deltaPosition.x * GameData.current.touchSpeedObjectRotation, 0);
								}
								if (GameData.currentSpaceObjectPot != null) {
									GameData.currentSpaceObjectPot.rotation *= Quaternion.Euler (0, -touch.deltaPosition.x * GameData.current.touchSpeedObjectRotation, 0);
									if (GameData.currentSpaceObjectPotDevice != null) {
										GameData.currentSpaceObjectPotDevice.rotation *= Quaternion.Euler (0, -touch.deltaPosition.x * GameData.current.touchSpeedObjectRotation, 0);
									}
								}
							}
							if (touch.phase == TouchPhase.Ended) {
								this.GetComponent <GUI_RoomScreen> ().SetCurrentSpaceObjectRotation ();
							}
						}
					} else {
						if (!GameData.isMoveObject && !GameData.isTurnObject) {
							// Marking is only possible after the cutting stage and only on the
							// first frame of a touch.
							if (plant.plantStage > PlantStage.cutting) {
								if (!isMarkingNow && touch.phase == TouchPhase.Began) {
									Ray ray = this.GetComponent <Camera> ().ScreenPointToRay (touch.position);
									RaycastHit hit;
									if (Physics.Raycast (ray, out hit)) {
										// The click sound plays for any raycast hit, while marking
										// ignores the room's own surfaces, found by their tags.
										this.GetComponent <Script_AudioEffectManager> ().PlayAnAudioEffect (0);
										if (hit.collider.transform.tag != "Room" && hit.collider.transform.tag != "RoomCube") {
											markAPlantPart (hit, plant);
										}
									}
								}
							}
						}
					}

					if (touch.phase == TouchPhase.Ended) {
						if (isRepeatAction) {
							isRepeatAction = false;
						}
					}
				} else {
					// Touches outside the play area, or while a window is open, scroll the
					// information or update panel instead.
					if (touch.phase == TouchPhase.Moved) {
						if (GameData.informationOn) {
							scrollPositionInformations.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
						} else if (isUpdate) {
							scrollPositionUpdateInformations.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
						}
					}
				}
			}
		} else {
			if (GameData.informationOn) {
				if (Input.touchCount > 0 && !windowIsOpen) {
					Touch touch = Input.touches [0];
					
					if (touch.phase == TouchPhase.Moved) {
						scrollPositionCamInformations.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
					}
				}
			}
		}
	}
}
