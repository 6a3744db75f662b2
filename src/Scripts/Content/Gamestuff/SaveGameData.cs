/*
 * Serializable state of one savegame: the player and where they are by apartment, room and room
 * space, plus camera, control, audio and other settings and the weather.
 */
using System;
using UnityEngine;

/// <summary>
/// One savegame.
/// </summary>
[Serializable]
public class SaveGameData
{
	[Header("Savegame Data")]
	public string saveGameName;
	public bool isFirstTime;
	public Player player;
	public playerPosition playerPosition;
	public string playerNameExplicite;

	public string DBmessages;
	public string DBObjects;

	public int actualApartmentNumber;
	public int actualRoomNumber;
	public int actualRoomSpaceNumber;

	[Header("Camera Settings")]
	public bool actualZoomingDirection;
	public byte actualZooming;
	public float cameraZoom;
	public float maxZoom;

	public float cameraRotationY;
	public float maxRotationY;

	public float cameraPositionX;
	public float cameraPositionY;
	public float cameraPositionZ;
	public float maxCameraX;
	public float maxCameraY;
	public float maxCameraZ;

	public bool getSmoothCamera;
	public float smoothfade;
	public bool getFirstPersonCamera;

	[Header("Control Settings")]
	public float touchSpeedCamera;
	public float touchSpeedObjecMovement;
	public float touchSpeedObjectRotation;
	public float joystickMenueSpeed;

	[Header("Audio Settings")]
	public bool audioMusic;
	public bool audioEffects;
	public bool vibrationOnOff;

	public float audioMusicLoudness;
	public float audioEffectLoudness;

	[Header("Other Settings")]
	public float scrollSpeedSrollviews;
	/// <summary>
	/// Each entry ranges 0 to 255, and nothing here fixes the array's length.
	/// </summary>
	public byte[] backgroundColor;

	public bool isMessage;
	public byte messagTime;

	public Weather weather;

	public bool noAdsScreen;

	/// <summary>
	/// Only playerPosition is created here, so weather, backgroundColor and the strings stay null
	/// until they are assigned.
	/// </summary>
	public SaveGameData()
	{
		playerPosition = new playerPosition();
	}
}

//Namespace the apartment, city and archivement scripts import
namespace TypeSaveGame {}
