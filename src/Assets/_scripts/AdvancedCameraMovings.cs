using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Advertisements;
#if UNITY_ANALYTICS 
using UnityEngine.Analytics;
#endif

public class AdvancedCameraMovings : MonoBehaviour 
{
	[Header ("Sentinel Script:")]
	//Script variables
	public bool cameraSettingsActive;
	public bool bottomViewLogged;//bottom view

	[Header ("Graphics:")]
	//Graphics and Lables:
	public GUISkin MyCameraGUISkin;
	public GUISkin myMessageGUISkin;
	public bool windowIsOpen;
	private Texture2D experienceBarBackground;//Experience Bar
	private Texture2D policeBarBackground;//Police Bar
	public Texture2D policeSlider;
	public Texture2D policeBlocked;
	public Texture2D inventoryBag_Off;
	public Texture2D Archivements_Off;
	public Texture2D TestDrugs_Off;
	public Texture2D playerInformations;
	public Texture2D imageCameraMenueOff;
	public Texture2D imageCameraResetPositionFar;//Dot image Texture	artwork
	public Texture2D imageCameraResetPositionMiddle;//Dot image Texture	artwork
	public Texture2D imageCameraResetPositionNear;//Dot image Texture	artwork
	public Texture2D posChangeForwardBackward;
	bool posForwardBackwardChanged;
	public Texture2D posChangeLeftRight;
	bool posLeftRightChanged;
	public Texture2D posChangeTilt;
	bool posTiltChanged;
	public Texture2D posMain;
	bool posMainChanged;
	public Texture2D bottomViewTexture_Off;//bottom view Texture
	public bool cameraBottomView;//Logging the bottom view
	float savedZoom;//Saving the camera zoom while the bottom view is maked.
	bool savedSmoothFollow;//Saving the camera follower Mode while the bottom view is maked.
	public Texture2D toFirstScreenButton_Off;//toFirstScreenButton Texture
	[Header ("Camera Joystick:")]
	//Camera Joystick
	public Texture2D mobileTextureJoystickOff;
	public Vector2 joystickPosition;
	bool isJoystick;
	public Texture2D shareButtonTexture;

	[Header ("Look Objects:")]
	//Camera Positions:
	public List <Transform>cameraLookAt = new List<Transform>();//Look at Object
	public bool isPlayerFollowerMode;//The Camera follows the Player
	float velX = 0.0f;
	float velY = 0.0f;
	float velZ = 0.0f;
	public Vector3 startPosition;
	public Quaternion startRotation;
	[Header ("Reset Options:")]
	//ResetOptions Variablen:
	public Vector3 StartOffsetNear = new Vector3(-0.01f, 0.5f, -0.01f);
	public float StartOffsetRotationY = -0.05f;
	public float StartSmoothFade = 3f;
	Vector3 position = Vector3.zero;
	public float cameraRotationX_Change=180f;
	public float cameraRotationY_Change=180f;
	public float cameraRotationZ_Change=180f;
	float changeSpeed = 1f;
	Vector2 touchPos1 = Vector2.zero;
	Vector2 touchPos2 = Vector2.zero;
	public float bottomViewCameraHeight = 3f;
	Vector3 savedPosition = Vector3.zero;
	Quaternion savedRotation =Quaternion.identity;
	[Header ("Required - CityMode")]
	//Required - CityMode Variablen
	public Vector3 cameraCityFistPersonPosition;
	[Header ("Required - Messagesystem Data")]
	//Required - Messagesystem Data
	public float timer;//Timer for the message - LifeTime
	float clickTime = 0;
	bool longClick;
	Vector2 scrollPositionPlayerInformations = Vector2.zero;
	private Texture2D LoadingBarBackground;
	public bool isUpdate;

	private void Start()
	{
		GameData.activeCamera = transform;
		timer = GameData.current.messagTime;
		GameData.current.isMessage = false;
		if (GameData.current.isFirstTime)
		{
			GameData.current.cameraPositionX = -(GameData.current.maxCameraX/2);
			GameData.current.cameraPositionY = StartOffsetNear.y;
			GameData.current.cameraPositionZ = -(GameData.current.maxCameraZ/2);
			GameData.current.cameraRotationY = StartOffsetRotationY;
			
			GameData.current.smoothfade = StartSmoothFade;
			GameData.current.actualZooming = 1;
		}
		position = transform.position;
		
		startPosition = position;
		startRotation = transform.rotation;
		experienceBarBackground = GraphicExtensions.DrawQuad(new Vector2(10, 10), 5, Color.red);
		policeBarBackground = GraphicExtensions.DrawQuad(new Vector2(10, 10), 5, Color.blue);
		LoadingBarBackground = GraphicExtensions.DrawQuad(new Vector2(10, 10), 5, Color.red);
	}
	#region Camera
	//Save and Reset Camera:
	public void safeCamPosition()
	{
		oldPlayerFollowerMode = isPlayerFollowerMode;
		oldIsSmoothCam = GameData.current.getSmoothCamera;
		oldSmoothfade = GameData.current.smoothfade;
		oldIsFirstPerson = GameData.current.getFirstPersonCamera;
		oldActualZooming = GameData.current.actualZooming;
		oldCameraPositionX = GameData.current.cameraPositionX;
		oldCameraPositionY = GameData.current.cameraPositionY;
		oldCameraPositionZ = GameData.current.cameraPositionZ;
		oldCameraZoom = GetComponent<Camera>().fieldOfView;
		oldActualZoomingDirection = GameData.current.actualZoomingDirection;
		oldRotationY =	GameData.current.cameraRotationY;
		oldView = bottomViewLogged;
		oldCamPos =  transform.position;
		oldCamRot = transform.rotation;
	}
	bool oldIsSmoothCam, oldIsFirstPerson, oldView;
	bool oldPlayerFollowerMode;
	float oldSmoothfade, oldCameraPositionX, oldCameraPositionY, 
	oldCameraPositionZ, oldCameraZoom, oldRotationY;
	byte oldActualZooming;
	bool oldActualZoomingDirection;
	Vector3 oldCamPos;
	Quaternion oldCamRot;

	public void reloadCamPosition()
	{
		isPlayerFollowerMode = oldPlayerFollowerMode;
		GameData.current.getSmoothCamera = oldIsSmoothCam;
		GameData.current.smoothfade = oldSmoothfade;
		GameData.current.getFirstPersonCamera = oldIsFirstPerson;
		GameData.current.actualZooming = oldActualZooming;
		GameData.current.cameraPositionX = oldCameraPositionX;
		GameData.current.cameraPositionY = oldCameraPositionY;
		GameData.current.cameraPositionZ = oldCameraPositionZ;
		GameData.current.cameraZoom = oldCameraZoom;
		GetComponent<Camera>().fieldOfView = GameData.current.cameraZoom;
		GameData.current.actualZoomingDirection = oldActualZoomingDirection;
		GameData.current.cameraRotationY = oldRotationY;
		if (oldView != bottomViewLogged)
		{
			cameraBottomView = true;
		}
		transform.position = oldCamPos;
		transform.rotation = oldCamRot;
	}

	public void CamToCityFollowerPosition()
	{
		GameData.current.smoothfade = 1;
		GameData.current.getFirstPersonCamera = false;
		GameData.current.getSmoothCamera = true;
		GameData.current.actualZooming = 1;
		GameData.current.cameraPositionX = 6;
		GameData.current.cameraPositionY = 6;
		GameData.current.cameraPositionZ = -6;
		GameData.current.cameraRotationY = 4f;
		GameData.current.cameraZoom = GameData.current.maxZoom;
		GetComponent<Camera>().fieldOfView = GameData.current.cameraZoom;
		if (bottomViewLogged)
		{
			bottomViewLogged = false;
		}
		isPlayerFollowerMode = true;
	}

	public void CamToCityFirstPersonPosition()
	{
		GameData.current.smoothfade = 1;
		GameData.current.getFirstPersonCamera = true;
		GameData.current.actualZooming = 0;
	}

	public void CamToStartPos()
	{
	
		GameData.current.actualZooming = 1;
		GameData.current.actualZoomingDirection = false;
		GameData.current.cameraZoom = 35f;
		GameData.current.maxZoom = 70f;
		GameData.current.maxRotationY = 2f;
		GameData.current.maxCameraX = 2f;
		GameData.current.maxCameraY = 2f;
		GameData.current.maxCameraZ = 2f;
		GameData.current.getSmoothCamera = true;
		GameData.current.getFirstPersonCamera = false;
		GameData.current.touchSpeedCamera = 155f;
		GameData.current.cameraPositionX = -(GameData.current.maxCameraX/2);
		GameData.current.cameraPositionY = StartOffsetNear.y;
		GameData.current.cameraPositionZ = -(GameData.current.maxCameraZ/2);
		GameData.current.cameraRotationY = StartOffsetRotationY;
		
		GameData.current.smoothfade = StartSmoothFade;
		position = transform.position;
		posMainChanged = false;
	}
	#endregion
	#region OnGUI
	//GUI:
	void OnGUI()
	{
		if (GameData.isLoadingRoom || GameData.isLoadingRoomObjects || GameData.isLoadingCity)
		{
			GUI.DrawTexture(new Rect(GameData.paddingSettingsWindow, 2*GameData.buttonSmall, (Screen.width - 2 * GameData.paddingSettingsWindow) * GameData.loadingProgress, 5), LoadingBarBackground, ScaleMode.StretchToFill);
		}
		if (!GetComponent<StartMenue>().enabled && !ShareController.isPhoto) 
		if (GameData.firstInformationsShown)
		if (!GameData.current.isFirstTime)
		{
			GUI.skin = MyCameraGUISkin;
			if (!GameData.exitProgress)
			if (GameData.firstInformationsShown)
			if (!GameData.informationOn)
			if (!GameData.isCalling)
			if (!GetComponent<GUI_SharePictures>().enabled)
			if (!GetComponent<GameGUI>().enabled)
			{//Experience Bar
				float experienceValue = GameData.activePlayer.GetComponent<Script_Player>().increaseStatAfterExpPointNumber - ((((int)GameData.current.activePlayerData.playerStatus+1) * GameData.activePlayer.GetComponent<Script_Player>().increaseStatAfterExpPointNumber) - GameData.current.activePlayerData.experiencePoints);
				experienceValue /= GameData.activePlayer.GetComponent<Script_Player>().increaseStatAfterExpPointNumber;
				GUI.DrawTexture(new Rect(GameData.paddingSettingsWindow, 0, (Screen.width - 2 * GameData.paddingSettingsWindow)*experienceValue, GameData.paddingSettingsWindow), experienceBarBackground, ScaleMode.StretchToFill);
				if (GameData.firstInformationsShown)
				if (GetComponent<GUI_ApartmentScreen>().isActiveAndEnabled)
				if (!GetComponent<GUI_ApartmentScreen>().isUpdate)
				if (GameData.current.activePlayerData.policeDegree > 0)
				{//The new Police-Bar
					if (GameData.current.activePlayerData.policeDegree < 90)
					{
						GUI.DrawTexture(new Rect(GameData.paddingSettingsWindow, GameData.buttonSmall * 1.8f - GameData.paddingSettingsWindow, (Screen.width - 2 * GameData.paddingSettingsWindow)*(GameData.current.activePlayerData.policeDegree/100), GameData.paddingSettingsWindow), policeBarBackground, ScaleMode.StretchToFill);
					}
					else {
						GUI.DrawTexture(new Rect(GameData.paddingSettingsWindow, GameData.buttonSmall * 1.8f - GameData.paddingSettingsWindow, (Screen.width - 2 * GameData.paddingSettingsWindow)*(GameData.current.activePlayerData.policeDegree/100), GameData.paddingSettingsWindow), experienceBarBackground, ScaleMode.StretchToFill);
					}
					
					GUI.DrawTexture(new Rect((GameData.paddingSettingsWindow +((Screen.width - 2 * GameData.paddingSettingsWindow)*(GameData.current.activePlayerData.policeDegree/100)) - GameData.buttonSmall/2), GameData.buttonSmall * 1.8f - GameData.buttonSmall/2 - 2* GameData.paddingSettingsWindow, GameData.buttonSmall/2, GameData.buttonSmall/2), policeSlider);
				}
				if (!GameData.current.isMessage)
				{
					#region bag
					if (GUI.Button(new Rect((Screen.width/2)-GameData.buttonSmall*1.2f-GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall*1.2f), inventoryBag_Off))
					{
						GetComponent<GUI_InventoryBag>().enabled = !GetComponent<GUI_InventoryBag>().enabled;
						if (GetComponent<GUI_Archivements>().enabled)
						{
							GetComponent<GUI_Archivements>().enabled = false;
						}
						if (GetComponent<GUI_GetDrugs>().enabled)
						{
							GetComponent<GUI_GetDrugs>().enabled = false;
						}
						GameData.playerInformationOn = false;
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					}	
					if (GetComponent<GUI_InventoryBag>().enabled)
					{
						GUI.Label(new Rect((Screen.width/2)-GameData.buttonSmall*1.2f-GameData.paddingSettingsWindow+3, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall*1.2f), GameData.ButtonFrameRound_green);
					}
					#endregion //field for inventory bag, lies to the left of archive
					#region Archivements
					if (!GetComponent<GUI_PlantScreen>().enabled)
					{
						if (GUI.Button(new Rect(Screen.width/2 + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall*1.2f), Archivements_Off))// archivment button
						{
							GetComponent<GUI_Archivements>().enabled = !GetComponent<GUI_Archivements>().enabled;
							if (GetComponent<GUI_InventoryBag>().enabled)
							{
								GetComponent<GUI_InventoryBag>().enabled = false;
							}
							if (GetComponent<GUI_GetDrugs>().enabled)
							{
								GetComponent<GUI_GetDrugs>().enabled = false;
							}
							GameData.playerInformationOn = false;
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
						}
						if (GetComponent<GUI_Archivements>().enabled)
						{
							GUI.Label(new Rect(Screen.width/2 + GameData.paddingSettingsWindow+3, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall*1.2f), GameData.ButtonFrameRound_green);// button archievment when on, highlighted
						}
					#endregion
					#region TestDrugs
						if (GUI.Button(new Rect(Screen.width/2 + GameData.buttonSmall * 1.2f + 2 * GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall*1.2f), TestDrugs_Off))
						{
							if (!GetComponent<GUI_GetDrugs>().makeSmoking && GameData.current.activePlayerData.inventory.harvestedPlants.Count > 0)
							{
								GetComponent<GUI_GetDrugs>().enabled = !GetComponent<GUI_GetDrugs>().enabled;
								if (GetComponent<GUI_InventoryBag>().enabled)
								{
									GetComponent<GUI_InventoryBag>().enabled = false;
								}
								if (GetComponent<GUI_Archivements>().enabled)
								{
									GetComponent<GUI_Archivements>().enabled = false;
								}
								GameData.playerInformationOn = false;
								GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
							} else
							{
								//Information massages:
								if (GetComponent<GUI_GetDrugs>().makeSmoking)
								{
									switch (GameData.language)
									{
										case Language.EN:
									GameData.messageText = "Not when you are dazed.";
									break;					
										case Language.DE:
									GameData.messageText = "Nicht wenn du benommen bist.";
									break;					
									}
								}
								else if (GameData.current.activePlayerData.inventory.harvestedPlants.Count == 0)
								{
									switch (GameData.language)
									{
										case Language.EN:
									GameData.messageText = "You have nothing to smoke.";
									break;					
										case Language.DE:
									GameData.messageText = "Du hast nichts zum rauchen.";
									break;					
									}
								}
								GameData.current.isMessage = true;
								GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
							}
						}
					//Draw Marker:
						if (GetComponent<GUI_GetDrugs>().enabled || GetComponent<GUI_GetDrugs>().makeSmoking)
						{
							if (!GetComponent<GUI_GetDrugs>().makeSmoking)
							{
								GUI.Label(new Rect(Screen.width/2 + GameData.buttonSmall * 1.2f + 2 * GameData.paddingSettingsWindow+3, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall*1.2f), GameData.ButtonFrameRound_green);
							} else
							{
								GUI.Label(new Rect(Screen.width/2 + GameData.buttonSmall * 1.2f + 2 * GameData.paddingSettingsWindow+3, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall*1.2f), GameData.ButtonFrameRound_red);
							}
						}
					#endregion
					#region playerInformations
						if (GUI.Button(new Rect(Screen.width/2 + 2 * GameData.buttonSmall * 1.2f + 3 * GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall*1.2f), playerInformations))
						{
							GameData.playerInformationOn = !GameData.playerInformationOn;
							isUpdate = false;

							if (GetComponent<GUI_InventoryBag>().enabled)
							{
								GetComponent<GUI_InventoryBag>().enabled = false;
							}
							if (GetComponent<GUI_Archivements>().enabled)
							{
								GetComponent<GUI_Archivements>().enabled = false;
							}
							if (GetComponent<GUI_GetDrugs>().enabled)
							{
								GetComponent<GUI_GetDrugs>().enabled = false;
							}
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
						}
						if (GameData.playerInformationOn)
						{
							GUI.Label(new Rect(Screen.width/2 + 2 * GameData.buttonSmall * 1.2f + 3 * GameData.paddingSettingsWindow+3, GameData.paddingSettingsWindow, GameData.buttonSmall * 1.2f, GameData.buttonSmall*1.2f), GameData.ButtonFrameRound_green);
						
							GetComponent<GUI_RoomScreen>().markerBot.gameObject.SetActive(false);
							GUI.Box (new Rect(Screen.width / 4, 1.5f*GameData.buttonSmall, Screen.width / 2, Screen.height * 0.75f), string.Empty);
							GUILayout.BeginArea(new Rect(Screen.width/4 +GameData.paddingSettingsWindow, 1.5f*GameData.buttonSmall + GameData.paddingSettingsWindow, Screen.width/2- 2* GameData.paddingSettingsWindow, Screen.height * 0.75f - 2*GameData.paddingSettingsWindow));
							scrollPositionPlayerInformations = GUILayout.BeginScrollView (scrollPositionPlayerInformations);
							GUILayout.BeginHorizontal();
							switch (GameData.language)
							{
								case Language.EN:
							GUILayout.Label("Your Stats", GameData.current.styleHeadline);
									break;							
								case Language.DE:
							GUILayout.Label("Deine Statistik", GameData.current.styleHeadline);
									break;							
							}
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
							Player p = GameData.current.activePlayerData;
							switch (GameData.language)
							{
								case Language.EN:
								GUILayout.Label(GameData.activePlayer.GetComponent<Script_Player>().playerClass.ToString() + " " + p.playerName, GameData.current.style);

								break;
								case Language.DE:
								GUILayout.Label(((playerClassDE)(GameData.activePlayer.GetComponent<Script_Player>().playerClass)).ToString() + " " + p.playerName, GameData.current.style);
								break;
							}
							GUILayout.Label(GUIFunctions.makeMoneyString(p.experiencePoints) + " EXP", GameData.current.style);//exp current
							switch (GameData.language)
							{
								case Language.EN:
							GUILayout.Label(p.playerStatus.ToString(), GameData.current.styleWhiteLeft);
									break;							
								case Language.DE:
							GUILayout.Label(((PlayerStatDE)p.playerStatus).ToString(), GameData.current.style);
									break;							
							}
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							switch (GameData.language)
							{
								case Language.EN:
							GUILayout.BeginHorizontal();
							
							if (p.guildName == string.Empty)
							{
								GUILayout.Label("You are not a member of a guild. You can find out all about guilds in the internet cafes of the city.", GameData.current.style);
							} else
							{
								string s = "You are ";
								if (p.isGuildMaster)
								{
									s += " the Master of ";
								} else
								{
									s += " a Member of ";
								}
								s += p.guildName;
								GUILayout.Label(s, GameData.current.styleWhiteLeft);
							}
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
							GUILayout.Label("Starttime: " + p.startTime, GameData.current.styleWhiteLeft);
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
							GUILayout.Label("Playtime: " + p.pastTime, GameData.current.styleWhiteLeft);
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
							GUILayout.Label("Skills", GameData.current.styleHeadline);
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
							GUILayout.Label(p.verkaufstalent.ToString("0.00") + " % Selling", GameData.current.styleWhiteLeft);
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
							GUILayout.Label(p.einkaufstallent.ToString("0.00") + " % Purchase", GameData.current.styleWhiteLeft);
							GUILayout.EndVertical();
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
							GUILayout.Label(p.kontaktfähigkeit.ToString("0.00") + " % Communication", GameData.current.styleWhiteLeft);
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
							GUILayout.Label(p.growfähigkeit.ToString("0.00") + " % Growing", GameData.current.styleWhiteLeft);
							GUILayout.EndVertical();
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
							GUILayout.Label(p.healfähigkeit.ToString("0.00") + " % Healing", GameData.current.styleWhiteLeft);
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
							GUILayout.Label(p.glück.ToString("0.00") + " % Luck", GameData.current.styleWhiteLeft);
							GUILayout.EndVertical();
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
							GUILayout.Label(p.polizeiresistenz.ToString("0.00") + " % Police-Resistance", GameData.current.styleWhiteLeft);
							GUILayout.EndVertical();
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
									break;							
								case Language.DE:
							GUILayout.BeginHorizontal();
							
							if (p.guildName == string.Empty)
							{
								GUILayout.Label("Du bist kein Gildenmitglied. Alles über Gilden erfährst du in den Internet-Cafe's der Stadt.", GameData.current.style);
							} else
							{
								string s = "Du bist ";
								if (p.isGuildMaster)
								{
									s += " der Meister von ";
								} else
								{
									s += " ein Mitglied von ";
								}
								s += p.guildName;
								GUILayout.Label(s, GameData.current.styleWhiteLeft);
							}
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
							GUILayout.Label("Startzeit: " + p.startTime, GameData.current.styleWhiteLeft);
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
							GUILayout.Label("Spielzeit: " + p.pastTime, GameData.current.styleWhiteLeft);
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
							GUILayout.Label("Fähigkeiten", GameData.current.styleHeadline);
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
							GUILayout.Label(p.verkaufstalent.ToString("0.00") + " % Verkauf", GameData.current.styleWhiteLeft);
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
							GUILayout.Label(p.einkaufstallent.ToString("0.00") + " % Einkauf", GameData.current.styleWhiteLeft);
							GUILayout.EndVertical();
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
							GUILayout.Label(p.kontaktfähigkeit.ToString("0.00") + " % Kommunikation", GameData.current.styleWhiteLeft);
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
							GUILayout.Label(p.growfähigkeit.ToString("0.00") + " % Growen", GameData.current.styleWhiteLeft);
							GUILayout.EndVertical();
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
							GUILayout.Label(p.healfähigkeit.ToString("0.00") + " % Heilen", GameData.current.styleWhiteLeft);
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
							GUILayout.Label(p.glück.ToString("0.00") + " % Glück", GameData.current.styleWhiteLeft);
							GUILayout.EndVertical();
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
							GUILayout.Label(p.polizeiresistenz.ToString("0.00") + " % Polizeiresistenz", GameData.current.styleWhiteLeft);
							GUILayout.EndVertical();
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
									break;
							}
						
							GUILayout.EndScrollView ();
							GUILayout.EndArea ();
						} //end of infoscreen (the box with playerstats)
					#endregion playerInformations
					}
				}
				#region City
				if (GetComponent<GUI_CityScreen>().enabled)
				if (!GameData.isHitCityNPC)
				{
					GUI.Label(new Rect(Screen.width - 2 * GameData.buttonSmall - GameData.paddingSettingsWindow,Screen.height - 4 * GameData.buttonSmall, GameData.buttonSmall*2, GameData.buttonSmall*2), mobileTextureJoystickOff, GameData.current.style);
					if (isJoystick)
					{
						GUI.Label(new Rect(Screen.width-2 * GameData.buttonSmall - GameData.paddingSettingsWindow+3 ,Screen.height - 4 * GameData.buttonSmall, GameData.buttonSmall*2, GameData.buttonSmall*2), GameData.ButtonFrameRound_green);
					}
					if (GUI.Button(new Rect(Screen.width-GameData.buttonSmall - GameData.paddingSettingsWindow,Screen.height - 5.5f * GameData.buttonSmall, GameData.buttonSmall, GameData.buttonSmall), toFirstScreenButton_Off, GameData.current.style))
					{
						GameData.current.getFirstPersonCamera = !GameData.current.getFirstPersonCamera;
						if (GameData.current.getFirstPersonCamera)
						{
							GameData.current.getFirstPersonCamera = true;
							GameData.current.getSmoothCamera = false;
						} else 
						{
							GameData.current.getFirstPersonCamera = false;
							GameData.current.getSmoothCamera = true;
						}
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					}
					if (GameData.current.getFirstPersonCamera)
					{
						GUI.Label(new Rect(Screen.width-GameData.buttonSmall - GameData.paddingSettingsWindow+3,Screen.height - 5.5f * GameData.buttonSmall, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
					}
				}
				#endregion
			}

		}
		if (GameData.exitProgress)
		{
			switch (GameData.language)
			{
				case Language.EN:
			GUI.Label(new Rect(0, Screen.height/2-GameData.buttonSmall, Screen.width, GameData.buttonSmall * 2), "Good Bye...", GameData.current.styleHeadline);
								break;							
				case Language.DE:
			GUI.Label(new Rect(0, Screen.height/2-GameData.buttonSmall, Screen.width, GameData.buttonSmall * 2), "Auf Wiedersehen...", GameData.current.styleHeadline);
								break;							
			}
		}
		//In game camera (when ingame - not clicked on anything - not ingame tutorial -  not shopping, bank, police, inventory, etc.
		else if (!GameData.current.isFirstTime && GameData.firstInformationsShown) 
		if (!GameData.informationOn)
		if (!GameData.playerInformationOn)
		if (!GetComponent<GUI_ApartmentScreen>().isActiveAndEnabled)
		if (!GetComponent<GUI_PoliceScreen>().isActiveAndEnabled)
		if (!GetComponent<GUI_BankScreen>().isActiveAndEnabled)
		if (!GetComponent<GUI_InventoryScreen>().isActiveAndEnabled)
		if (!GetComponent<GUI_ShopScreen>().isActiveAndEnabled)
		if (!GetComponent<GUI_PotScreen>().isActiveAndEnabled)
		if (!GetComponent<GUI_DeviceScreen>().isActiveAndEnabled)
		if (!GetComponent<GameGUI>().isActiveAndEnabled)
		if (!GetComponent<GUI_GameScreen>().isActiveAndEnabled)
		if (!GetComponent<GUI_Community>().isActiveAndEnabled)
		if (!GetComponent<GUI_PlantChoice_Selling>().isActiveAndEnabled)
		if (!GetComponent<GUI_CityScreen>().isActiveAndEnabled)
		if (!ShareController.isPhoto) 
		{
		//In Game Camera:
		//In Game Camera options:
			if (GUI.Button(new Rect(15*GameData.buttonSmall-3*GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall- GameData.paddingSettingsWindow, GameData.buttonSmall * 1, GameData.buttonSmall*1), imageCameraMenueOff)) 
			{//In Game Camera options button
				cameraSettingsActive = !cameraSettingsActive;
				if (!cameraSettingsActive)
				{ 
					windowIsOpen = false;
				} else {
					windowIsOpen = true;
					if (bottomViewLogged)
					{
						cameraBottomView = true; 
					}
				}
			}
			if (cameraSettingsActive)
			{
				GUI.Label(new Rect(15*GameData.buttonSmall-3*GameData.paddingSettingsWindow+3, Screen.height - GameData.buttonSmall- GameData.paddingSettingsWindow, GameData.buttonSmall * 1, GameData.buttonSmall*1), GameData.ButtonFrameRound_green);
			}
			if (cameraSettingsActive)
			{
				if (GUI.Button(new Rect(12*GameData.buttonSmall+2*GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), posMain))
				{
					posMainChanged = true;
					CamToStartPos ();
					posTiltChanged = false;
					posLeftRightChanged = false;
					posForwardBackwardChanged = false;
				}if (posMainChanged)
				{
					GUI.Label(new Rect(12*GameData.buttonSmall+2*GameData.paddingSettingsWindow+3, Screen.height - GameData.buttonSmall- GameData.paddingSettingsWindow, GameData.buttonSmall * 1, GameData.buttonSmall*1), GameData.ButtonFrameRound_green);
				}
				string sms;
				switch (GameData.language)
				{
					default:
						if (!GameData.current.getSmoothCamera)
						{
							sms = "Hard";
						}
						else
						{
							sms = "Smooth";
						}
						break;							
					case Language.DE:
						if (!GameData.current.getSmoothCamera)
						{
							sms = "Hart";
						}
						else
						{
							sms = "Weich";
						}
						break;							
				}
				GUI.Box(new Rect(10*GameData.buttonSmall + GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow , GameData.buttonSmall * 2, GameData.buttonSmall), string.Empty);
				if (GUI.Button(new Rect(10*GameData.buttonSmall + GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow , GameData.buttonSmall * 2, GameData.buttonSmall), sms))
				{
					GameData.current.getSmoothCamera = !GameData.current.getSmoothCamera;
				}
			//First Person Check:
				if (!GameData.current.getFirstPersonCamera)
				{ 
					if (GameData.current.actualZooming == 0) //Near
					{
						if (GUI.Button(new Rect(9*GameData.buttonSmall, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall * 1, GameData.buttonSmall*1), imageCameraResetPositionNear)) 
						{
							GameData.current.cameraPositionX =-(GameData.current.maxCameraX/2);
							GameData.current.cameraPositionZ = -(GameData.current.maxCameraZ/2);
							GameData.current.actualZooming ++;
							GameData.current.actualZoomingDirection = true;
						}
					}
					if (GameData.current.actualZooming == 1) //Middle
					{
						if (!GameData.current.actualZoomingDirection)
						{
							if (GUI.Button(new Rect(9*GameData.buttonSmall, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall * 1, GameData.buttonSmall*1), imageCameraResetPositionMiddle)) 
							{
								GameData.current.cameraPositionX = StartOffsetNear.x;
								GameData.current.cameraPositionZ = StartOffsetNear.z;
								GameData.current.actualZooming --;
								GameData.current.actualZoomingDirection = true;
							}
						} else if (GUI.Button(new Rect(9*GameData.buttonSmall, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall * 1, GameData.buttonSmall*1), imageCameraResetPositionMiddle)) 
						{
							GameData.current.cameraPositionX = -GameData.current.maxCameraX;
							GameData.current.cameraPositionZ = -GameData.current.maxCameraZ;
							GameData.current.actualZooming ++;
							GameData.current.actualZoomingDirection = false;
						}
					}
					if (GameData.current.actualZooming == 2) //Far
					{
						if (!GameData.current.actualZoomingDirection)
						if (GUI.Button(new Rect(9*GameData.buttonSmall, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall * 1, GameData.buttonSmall*1), imageCameraResetPositionFar)) 
						{
							GameData.current.cameraPositionX = -(GameData.current.maxCameraX/2);
							GameData.current.cameraPositionZ = -(GameData.current.maxCameraZ/2);
							GameData.current.actualZooming --;
							GameData.current.actualZoomingDirection = false;
						}
					}
				
					if (GUI.Button(new Rect(8*GameData.buttonSmall-2*GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall * 1, GameData.buttonSmall*1), posChangeForwardBackward))
					{
						posForwardBackwardChanged = !posForwardBackwardChanged;
						GameData.current.cameraPositionZ = -GameData.current.cameraPositionZ;
						GameData.current.cameraPositionX = -GameData.current.cameraPositionX;
					}
					if (posForwardBackwardChanged)
					{
						GUI.Label(new Rect(8*GameData.buttonSmall-2*GameData.paddingSettingsWindow+3, Screen.height - GameData.buttonSmall- GameData.paddingSettingsWindow, GameData.buttonSmall * 1, GameData.buttonSmall*1), GameData.ButtonFrameRound_green);
					}
					if (posLeftRightChanged)
					{
						GUI.Label(new Rect(7*GameData.buttonSmall-3*GameData.paddingSettingsWindow+3, Screen.height - GameData.buttonSmall- GameData.paddingSettingsWindow, GameData.buttonSmall * 1, GameData.buttonSmall*1), GameData.ButtonFrameRound_green);
					}
					if (GUI.Button(new Rect(7*GameData.buttonSmall-3*GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall * 1, GameData.buttonSmall*1), posChangeLeftRight)) 
					{
						posLeftRightChanged = !posLeftRightChanged;
						GameData.current.cameraPositionX = - GameData.current.cameraPositionX;
					} 
					if (GUI.Button(new Rect(6*GameData.buttonSmall-4*GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall * 1, GameData.buttonSmall*1), posChangeTilt))
					{
						posTiltChanged = !posTiltChanged; 
						GameData.current.cameraPositionY = -GameData.current.cameraPositionY ;
					}
					if (posTiltChanged)
					{
						GUI.Button(new Rect(6*GameData.buttonSmall-4*GameData.paddingSettingsWindow+3, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall * 1, GameData.buttonSmall*1), GameData.ButtonFrameRound_green);
					}
				}
			}
		}
		#region BottomView
		if (!GameData.informationOn && !GameData.playerInformationOn && GameData.firstInformationsShown && GetComponent<GUI_ApartmentScreen>().isActiveAndEnabled && !GameData.current.isFirstTime)
		{
			if (bottomViewLogged)
			if (longClick)
			{
				GUI.Label(new Rect((Screen.width/2)-GameData.buttonSmall , (Screen.height/2) -GameData.buttonSmall, 2 * GameData.buttonSmall, 2*GameData.buttonSmall), imageCameraResetPositionNear);
			}
		} else if (GetComponent<GUI_RoomScreen>().isActiveAndEnabled
			|| GetComponent<GUI_DeviceScreen>().isActiveAndEnabled
			|| GetComponent<GUI_PlantScreen>().isActiveAndEnabled
			|| GetComponent<GUI_PotScreen>().isActiveAndEnabled)
		{
			if (!cameraSettingsActive)
			if (!GameData.informationOn)
			if (!GameData.playerInformationOn)
			{
				if (GameData.currentSpaceObject == null)
				{
					if (bottomViewLogged)
					if (longClick)
					{
						GUI.Label(new Rect((Screen.width/2)-GameData.buttonSmall , (Screen.height/2) -GameData.buttonSmall, 2 * GameData.buttonSmall, 2*GameData.buttonSmall), imageCameraResetPositionNear);
					}
				}
				if (GUI.Button(new Rect((Screen.width/2)-3*GameData.buttonSmall+GameData.paddingSettingsWindow, Screen.height - 2*(GameData.buttonSmall+GameData.paddingSettingsWindow), GameData.buttonSmall*1, GameData.buttonSmall*1), bottomViewTexture_Off))
				{
					if (GetComponent<GUI_PlantScreen>().isActiveAndEnabled)
					{
						if (bottomViewLogged)
						{
							GetComponent<GUI_RoomScreen>().markerBot.SetActive(false);
						} else {
							GetComponent<GUI_RoomScreen>().markerBot.SetActive(true);
						}
						
					}
					cameraBottomView = true;
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				} 
				if (bottomViewLogged)
				{
					GUI.Label(new Rect((Screen.width/2)-3*GameData.buttonSmall+GameData.paddingSettingsWindow+3, Screen.height - 2*(GameData.buttonSmall+GameData.paddingSettingsWindow), GameData.buttonSmall*1, GameData.buttonSmall*1), GameData.ButtonFrameRound_green);
				}
						
			}
		}
		#endregion //Bottom-View in room and apartment
					
		GUI.skin = myMessageGUISkin;
		float dy = Screen.width / 5;
		float dx = dy / 3 - 2 * GameData.paddingSettingsWindow;
		if (GameData.displayMessages)
		if (GameData.current.isMessage)
		{
			GUI.depth = 0;
			GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width - 2*GameData.paddingSettingsWindow, dx), string.Empty);
			GUI.Label(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width- 2*GameData.paddingSettingsWindow, dx), GameData.messageText, GameData.current.style);
		}
	}
	#endregion
	void FixedUpdate()
	{ 
		if (!isJoystick)
		{
			if (cameraRotationX_Change - changeSpeed >= 180)
			{
				
				cameraRotationX_Change -= changeSpeed;
			}else if (cameraRotationX_Change + changeSpeed <=  180)
			{
				cameraRotationX_Change += changeSpeed;
			}
			if (cameraRotationY_Change - changeSpeed >= 180)
			{
				
				cameraRotationY_Change -= changeSpeed;
			}else if (cameraRotationY_Change + changeSpeed <=  180)
			{
				cameraRotationY_Change += changeSpeed;
			}
			if (cameraRotationZ_Change - changeSpeed >= 180)
			{
				
				cameraRotationZ_Change -= changeSpeed;
			}else if (cameraRotationZ_Change + changeSpeed <=  180)
			{
				cameraRotationZ_Change += changeSpeed;
			}
		}
        UpdatePosition();
	}

	/// <summary>
	/// Resets the bottom cam to new room.
	/// </summary>
	public void resetBottomCamToNewRoom()
	{
		Transform tr = GameData.activePlayer.transform.parent.Find("TheRoom").Find ("TheRoomGround");
		transform.position= new Vector3( tr.position.x + tr.GetComponent<ProcRoomGround>().m_Width / 2f, bottomViewCameraHeight, tr.position.z + tr.GetComponent<ProcRoomGround>().m_Length/2);
	}
	/// <summary>
	/// Message timer and touch listeners for the bottom view, camera movements and zooming.
	/// </summary>
	void Update ()
	{
		if (GameData.current.isMessage)
		{
				timer -= Time.deltaTime;
				if (timer <= 0)
				{
					GameData.current.isMessage = false;
					GameData.messageText = string.Empty;
					timer = GameData.current.messagTime;
				}
		}
		//Bottomview:
		if (GameData.firstInformationsShown)
		{
		if (!GetComponent<GUI_InventoryBag>().enabled)
			if (!GetComponent<GUI_Archivements>().enabled)
			if (!GetComponent<GUI_GetDrugs>().enabled)
			if (!GameData.informationOn)			
			if (!GameData.playerInformationOn)
			if (GameData.RoomObject != null)
			{
				if (cameraBottomView)
				{
					cameraBottomView = false;
					if (!bottomViewLogged)
					{
						savedPosition = transform.position;//saving orientation
						savedRotation = transform.rotation;//saving rotation
						savedZoom = GetComponent<Camera>().fieldOfView;//saving zoom
						savedSmoothFollow = GameData.current.getSmoothCamera;//saving camera follower
						Transform tr = GameData.RoomObject.transform.Find("TheRoomGround");
						if (GetComponent<GUI_ApartmentScreen>().isActiveAndEnabled)
						{
							transform.position= new Vector3( tr.position.x + tr.GetComponent<ProcRoomGround>().m_Width / 2f, bottomViewCameraHeight, tr.position.z + tr.GetComponent<ProcRoomGround>().m_Length/2);
						} else {
							transform.position= new Vector3( tr.position.x + tr.GetComponent<ProcRoomGround>().m_Width / 2f, bottomViewCameraHeight/1.8f, tr.position.z + tr.GetComponent<ProcRoomGround>().m_Length/2);
						}
						transform.rotation = Quaternion.Euler(90, 0, 0);
						GetComponent<Camera>().fieldOfView = 80f;
						GameData.current.getSmoothCamera = false;
					} else
					{
						transform.position = savedPosition;
						transform.rotation = savedRotation;
						GetComponent<Camera>().fieldOfView = savedZoom;
						GameData.current.getSmoothCamera = savedSmoothFollow;
						savedPosition = Vector3.zero;
						savedRotation = Quaternion.identity;
						savedZoom = 0f;
					}
					bottomViewLogged = !bottomViewLogged;
				}
			}
			
			if (Input.touchCount > 0 && !GameData.informationOn && !GameData.playerInformationOn && !GetComponent<GUI_InventoryBag>().enabled && !GetComponent<GUI_Archivements>().enabled && !GetComponent<GUI_GetDrugs>().enabled)
			{
				Touch[] touch = Input.touches;
				if (longClick == false)
				if (touch.Length > 0)
				{
					clickTime += Time.deltaTime;
					if (clickTime > 0.4f)
					{
						longClick = true;
					}
				}
				if (longClick)	
				if (touch[0].phase == TouchPhase.Ended)
				{
					longClick = false;
					clickTime = 0;
				}
				if (!bottomViewLogged)
				{
                        if (GetComponent<GUI_CityScreen>().enabled)
                            {
                            if (touch[Input.touchCount - 1].position.y < 4 * GameData.buttonSmall)
                            {
                                if (touch[Input.touchCount - 1].position.y > 2 * GameData.buttonSmall)
                                {
                                    if (touch[Input.touchCount - 1].position.x > Screen.width - 2 * GameData.buttonSmall - GameData.paddingSettingsWindow)
                                    {
                                        isJoystick = true;

                                        if (cameraRotationX_Change > 0f && cameraRotationX_Change < 360)
                                        {
                                            if (touch[Input.touchCount - 1].position.x >= Screen.width - GameData.buttonSmall - GameData.paddingSettingsWindow)
                                            {
                                                cameraRotationX_Change += changeSpeed;

                                            }
                                            else {
                                                cameraRotationX_Change -= changeSpeed;
                                            }
                                        }
                                        if (cameraRotationY_Change > 0f && cameraRotationY_Change < 360f)
                                        {
                                            if (touch[Input.touchCount - 1].position.y > 3 * GameData.buttonSmall + GameData.paddingSettingsWindow)
                                            {
                                                cameraRotationY_Change -= changeSpeed;
                                            }
                                            else {
                                                cameraRotationY_Change += changeSpeed;
                                            }
                                        }
                                    }
                                }
                            }
                            if (touch[Input.touchCount - 1].phase == TouchPhase.Ended)
                            {
                                isJoystick = false;
                            }
                        } else
                            if (cameraSettingsActive)
                            {
                                if (GetComponent<GUI_RoomScreen>().isActiveAndEnabled || GetComponent<GUI_PlantScreen>().isActiveAndEnabled)
                                {
                                    if (touch[0].phase == TouchPhase.Began)
                                    {
                                        touchPos1 = touch[0].position;
                                    }
                                    if (touch[0].phase == TouchPhase.Ended)
                                    {
                                        touchPos1 = Vector2.zero;
                                    }
                                    if (touch.Length > 1 && touch[1].phase == TouchPhase.Began)
                                    {
                                        touchPos2 = touch[1].position;
                                    }
                                    if (touch.Length > 1 && touch[1].phase == TouchPhase.Ended)
                                    {
                                        touchPos2 = Vector2.zero;
                                    }
                                    if (touch.Length > 1)
                                    {
                                        if (touch[1].phase == TouchPhase.Moved)
                                        {
                                            if ((touchPos1.x > touch[0].deltaPosition.x && touchPos2.x < touch[1].deltaPosition.x) || (touchPos1.x < touch[0].deltaPosition.x && touchPos2.x > touch[1].deltaPosition.x))
                                            {
                                                Camera c = GetComponent<Camera>();
                                                if (touch[0].position.x < touch[1].position.x)
                                                {
                                                    if (touchPos1.x >= touch[0].deltaPosition.x && touchPos2.x <= touch[1].deltaPosition.x)
                                                    {
                                                        if (c.fieldOfView + Mathf.Abs(touch[0].deltaPosition.x) >= 10f)
                                                        {

                                                            if (c.fieldOfView + Mathf.Abs(touch[0].deltaPosition.x) <= 80f)
                                                            {
                                                                c.fieldOfView += Mathf.Abs(touch[0].deltaPosition.x) / ((179f - GameData.current.touchSpeedCamera) / 10);
                                                            }
                                                        }
                                                    } else if (touchPos1.x <= touch[0].deltaPosition.x)
                                                    {
                                                        if (touchPos2.x >= touch[1].deltaPosition.x)
                                                        {
                                                            if (c.fieldOfView - Mathf.Abs(touch[0].deltaPosition.x) >= 10f)
                                                            {
                                                                if (c.fieldOfView - Mathf.Abs(touch[0].deltaPosition.x) <= 80f)
                                                                {

                                                                    c.fieldOfView -= Mathf.Abs(touch[0].deltaPosition.x) / ((179f - GameData.current.touchSpeedCamera) / 10);
                                                                }
                                                            }
                                                        }
                                                    }
                                                } else
                                                {
                                                    if (touchPos1.x >= touch[1].deltaPosition.x && touchPos2.x <= touch[0].deltaPosition.x)
                                                    {
                                                        if (c.fieldOfView + Mathf.Abs(touch[1].deltaPosition.x) >= 10f)
                                                        {
                                                            if (c.fieldOfView + Mathf.Abs(touch[1].deltaPosition.x) <= 80f)
                                                            {
                                                                c.fieldOfView += Mathf.Abs(touch[1].deltaPosition.x) / ((179f - GameData.current.touchSpeedCamera) / 10);
                                                            }
                                                        }
                                                    } else if (touchPos1.x <= touch[1].deltaPosition.x)
                                                    {
                                                        if (touchPos2.x >= touch[0].deltaPosition.x)
                                                        {
                                                            if (c.fieldOfView - Mathf.Abs(touch[1].deltaPosition.x) >= 10f)
                                                            {
                                                                if (c.fieldOfView - Mathf.Abs(touch[1].deltaPosition.x) <= 80f)
                                                                {
                                                                    c.fieldOfView -= Mathf.Abs(touch[1].deltaPosition.x) / ((179f - GameData.current.touchSpeedCamera) / 10);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (GameData.current.cameraPositionZ + touch[1].deltaPosition.x / GameData.current.touchSpeedCamera < GameData.current.maxCameraZ)
                                                {
                                                    if (GameData.current.cameraPositionZ + touch[1].deltaPosition.x / GameData.current.touchSpeedCamera > -GameData.current.maxCameraZ)
                                                    {
                                                        GameData.current.cameraPositionZ += touch[1].deltaPosition.x / GameData.current.touchSpeedCamera;
                                                        GameData.current.cameraPositionX -= touch[1].deltaPosition.x / GameData.current.touchSpeedCamera;
                                                    }
                                                }
                                                if (GameData.current.cameraRotationY - touch[1].deltaPosition.y / GameData.current.touchSpeedCamera < GameData.current.maxRotationY)
                                                {
                                                    if (GameData.current.cameraRotationY - touch[1].deltaPosition.y / GameData.current.touchSpeedCamera > -GameData.current.maxRotationY)
                                                    {
                                                        GameData.current.cameraRotationY -= touch[1].deltaPosition.y / 2 / GameData.current.touchSpeedCamera;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (touch.Length == 1)
                                    {
                                        if (touch[0].phase == TouchPhase.Moved)
                                        {
                                            if (GameData.current.cameraPositionX + touch[0].deltaPosition.x / GameData.current.touchSpeedCamera < GameData.current.maxCameraX)
                                            {
                                                if (GameData.current.cameraPositionX + touch[0].deltaPosition.x / GameData.current.touchSpeedCamera > -GameData.current.maxCameraX)
                                                {
                                                    GameData.current.cameraPositionX += touch[0].deltaPosition.x / GameData.current.touchSpeedCamera;
                                                }
                                            }
                                            if (GameData.current.cameraPositionY - touch[0].deltaPosition.y / GameData.current.touchSpeedCamera < GameData.current.maxCameraY)
                                            {
                                                if (GameData.current.cameraPositionY - touch[0].deltaPosition.y / GameData.current.touchSpeedCamera > -GameData.current.maxCameraY)
                                                {
                                                    GameData.current.cameraPositionY -= touch[0].deltaPosition.y / GameData.current.touchSpeedCamera;
                                                }
                                            }
                                        }
                                    }
                                }

                            }
					} else {

					if (GetComponent<GUI_ApartmentScreen>().isActiveAndEnabled)
					{
						if (!(GetComponent<GUI_ApartmentScreen>().isWeatherInfo || GetComponent<GUI_ApartmentScreen>().isRoomInfo || GetComponent<GUI_ApartmentScreen>().isApartmentInfo || GetComponent<GUI_ApartmentScreen>().isRoomboosterUse))
						{
							makeBottomViewControlTouch (touch);
						}
					} else if (GetComponent<GUI_RoomScreen>().isActiveAndEnabled)
					{
						if (!GameData.isMoveObject)
						{
							makeBottomViewControlTouch (touch);
						}
					} else if (GetComponent<GUI_PlantScreen>().isActiveAndEnabled)
					{
						if (!GameData.isMoveObject)
						{
							makeBottomViewControlTouch (touch);
						}
					} else if (GetComponent<GUI_DeviceScreen>().isActiveAndEnabled)
					{
						if (!GameData.isMoveObject)
						{
							makeBottomViewControlTouch (touch);
						}
					} else if (GetComponent<GUI_PotScreen>().isActiveAndEnabled)
					{
						if (!GameData.isMoveObject)
						{
							makeBottomViewControlTouch (touch);
						}
					}
				}
			}else if (Input.touchCount > 0)
			if (GameData.playerInformationOn)
			{
				Touch touch = Input.touches[0];
				if (touch.phase == TouchPhase.Moved)
				{
					scrollPositionPlayerInformations.y +=  touch.deltaPosition.y  * GameData.current.scrollSpeedSrollviews;
				}
                }//Ende Scrollview für Spielerinformation
            }
    }

	void makeBottomViewControlMouse(bool moveApartment)
	{
	if  (!GetComponent<GUI_InventoryBag>().enabled)
	if (!GameData.current.isFirstTime)
	{
	if (moveApartment)
	{
		if (longClick && Input.GetMouseButton(0))
		{
			transform.position = new Vector3(transform.position.x - (Input.GetAxis("Mouse X") / GameData.current.touchSpeedCamera), transform.position.y, transform.position.z - (Input.GetAxis("Mouse Y") / GameData.current.touchSpeedCamera));
		} else {
			if (Input.GetAxis("Mouse ScrollWheel") > 0)
			{
				if (GetComponent<Camera>().fieldOfView > 1)
				{
					GetComponent<Camera>().fieldOfView -= 1;
				}
			} else if (Input.GetAxis("Mouse ScrollWheel") < 0)
			{
				if (GetComponent<Camera>().fieldOfView < 100)
				{
					GetComponent<Camera>().fieldOfView += 1;
				}
			}
		}
	} else
	{
		if (GameData.currentSpaceObject == null && longClick && Input.GetMouseButton(0))
		{
			transform.position = new Vector3(transform.position.x - (Input.GetAxis("Mouse X") / GameData.current.touchSpeedCamera), transform.position.y, transform.position.z - (Input.GetAxis("Mouse Y") / GameData.current.touchSpeedCamera));
		} else
		{

			if (Input.GetAxis("Mouse ScrollWheel") > 0)
			{
				if (GetComponent<Camera>().fieldOfView > 1)
				{
					GetComponent<Camera>().fieldOfView -= 1;
				}
			} else if (Input.GetAxis("Mouse ScrollWheel") < 0)
			{
				if (GetComponent<Camera>().fieldOfView < 100)
				{
					GetComponent<Camera>().fieldOfView += 1;
				}
			}
		}
	}
	}
	}
	void makeBottomViewControlTouch(Touch[] touch)
		{
		if (touch.Length > 1 && !GetComponent<GUI_InventoryBag>().enabled && !GameData.current.isFirstTime)
		{
			touchPos1 = Vector2.zero;
			touchPos2 = Vector2.zero;

			if (touch[0].phase == TouchPhase.Began)
			{
				touchPos1 = touch[0].position;
			} 
			if (touch[0].phase == TouchPhase.Ended)
			{
				touchPos1 = Vector2.zero;
				isJoystick = false;
			}
			if (touch[1].phase == TouchPhase.Began)
			{
				touchPos2 = touch[1].position;
			} 
			if (touch[1].phase == TouchPhase.Ended)
			{
				touchPos2 = Vector2.zero;
				isJoystick = false;
			}
			if (touch[1].phase == TouchPhase.Moved)
			{
				if ((touchPos1.x > touch[0].deltaPosition.x && touchPos2.x < touch[1].deltaPosition.x) || (touchPos1.x < touch[0].deltaPosition.x && touchPos2.x > touch[1].deltaPosition.x))
				{
					Camera c = GetComponent<Camera>();
					if (touch[0].position.x < touch[1].position.x)
					{
						if (touchPos1.x >= touch[0].deltaPosition.x && touchPos2.x <= touch[1].deltaPosition.x)
						{
							if (c.fieldOfView < 100)
							{
								c.fieldOfView += 1;
							}
						} else if (touchPos1.x <= touch[0].deltaPosition.x)
						{
							if (touchPos2.x >= touch[1].deltaPosition.x)
							{
								
								if (c.fieldOfView > 1)
								{
									c.fieldOfView -= 1;
								}
							}
						}
					} else 
					{
						if (touchPos1.x >= touch[1].deltaPosition.x && touchPos2.x <= touch[0].deltaPosition.x)
						{
							if (c.fieldOfView < 100)
							{
								c.fieldOfView += 1;
							}
						} else if (touchPos1.x <= touch[1].deltaPosition.x)
						{
							if (touchPos2.x >= touch[0].deltaPosition.x)
							{

								
								if (c.fieldOfView > 1)
								{
									c.fieldOfView -= 1;
								}
							}
						}
					}
					
				}
			}
		}
			else if (touch[0].phase == TouchPhase.Moved)
			{
					transform.position = new Vector3(transform.position.x - touch[0].deltaPosition.x / GameData.current.touchSpeedCamera, transform.position.y, transform.position.z - touch[0].deltaPosition.y / GameData.current.touchSpeedCamera);
			}
		}
	/// <summary>
	/// Updates the position.
	/// </summary>
	void UpdatePosition()
	{
            if (!bottomViewLogged)
                if (!GetComponent<GUI_Start>().enabled)
                    if (!GameData.isLoadingCity)
                        if (!GameData.isLoadingRoom)
                        {
                            float newX = 0;
                            float newY = 0;
                            float newZ = 0;

                            byte objectArray;

                            switch (GameData.activeScreenName)
                            {
                                case "RoofSpace":
                                    objectArray = 0;//cameraLookAt[0] - Dach
                                    break;
                                case "RoomSpace":
                                    objectArray = 1;//CameraLookAt[1] - Room/Apartment/City
                                    break;
                                case "PotSpace":
                                    objectArray = 2;//CameraLookAt[2] - Schraube
                                    break;
                                default:
                                    objectArray = 1;
                                    break;
                            }
                            Vector3 lookTransform = new Vector3(0, 0, 0);
                            if (isPlayerFollowerMode)
                            {
                                lookTransform = GameData.activePlayer.transform.GetChild(0).position;
                            }
                            else
                            {
                                lookTransform = cameraLookAt[objectArray].position;
                            }
                            Vector3 target;
                            if (!GameData.current.getFirstPersonCamera)
                            {
                                Quaternion rotation = new Quaternion(0, 0, 0, 0);
                                if (isPlayerFollowerMode)
                                {
                                    rotation = GameData.activePlayer.transform.GetChild(0).rotation * Quaternion.Euler(-(cameraRotationX_Change - 180f), -(cameraRotationY_Change - 180f), -(cameraRotationZ_Change - 180f));

                                }
                                else
                                {
                                    rotation = cameraLookAt[objectArray].rotation * Quaternion.Euler(-(cameraRotationX_Change - 180f), -(cameraRotationY_Change - 180f), -(cameraRotationZ_Change - 180f));

                                }
  
                                Vector3 pos = new Vector3(GameData.current.cameraPositionX, GameData.current.cameraPositionY, GameData.current.cameraPositionZ);

                                target = lookTransform + rotation * pos;
                            }
                            else
                            {
                                Quaternion rotation;
                                if (isPlayerFollowerMode)
                                {
                                    rotation = GameData.activePlayer.transform.GetChild(0).rotation;
                                }
                                else
                                {
                                    rotation = cameraLookAt[objectArray].rotation;
                                }
                                Vector3 pos = cameraCityFistPersonPosition;

                                target = lookTransform + rotation * pos;
                            }

                            if (GameData.current.getSmoothCamera)
                            {
                                newX = Mathf.SmoothDamp(transform.position.x, target.x, ref velX, GameData.current.smoothfade);
                                newY = Mathf.SmoothDamp(transform.position.y, target.y, ref velY, GameData.current.smoothfade);
                                newZ = Mathf.SmoothDamp(transform.position.z, target.z, ref velZ, GameData.current.smoothfade);
                            }
                            else
                            {
                                newX = Mathf.Lerp(transform.position.x, target.x, GameData.current.smoothfade);
                                newY = Mathf.Lerp(transform.position.y, target.y, GameData.current.smoothfade);
                                newZ = Mathf.Lerp(transform.position.z, target.z, GameData.current.smoothfade);
                            }


                            position = new Vector3(newX, newY, newZ);

                            transform.position = position;

                            Vector3 lookAt;
                            if (isPlayerFollowerMode)
                            {
                                lookAt = GameData.activePlayer.transform.GetChild(0).position;
                            }
                            else
                            {
                                lookAt = cameraLookAt[objectArray].position;
                            }
                            if (GameData.current.getFirstPersonCamera)
                            {
                                if (isPlayerFollowerMode)
                                {

                                    transform.rotation = GameData.activePlayer.transform.GetChild(0).rotation * Quaternion.Euler(cameraRotationX_Change - 180f, cameraRotationY_Change - 180f, cameraRotationZ_Change - 180f);
                                }
                                else {
                                    lookAt.y = lookAt.y + StartOffsetNear.y;
                                    transform.rotation = cameraLookAt[objectArray].rotation * Quaternion.Euler(cameraRotationX_Change - 180f, cameraRotationY_Change - 180f, cameraRotationZ_Change - 180f);
                                }
                            }
                            else
                            {

                                lookAt.y = lookAt.y + GameData.current.cameraRotationY;

                                transform.LookAt(lookAt);
                            }
                        }
	}

}
