/*
 * Keeps the list of saved games in memory and writes the whole list to one of two files under the
 * persistent data path, optionally through an AES stream from Cryptography. SaveIt builds a
 * SaveGameData snapshot from GameData and the active player, places it in savedGames, then writes
 * the list to the file it did not write last time. SaveSavegameList writes the current list to the
 * current file without taking a new snapshot. LoadIt reads the newest of the two files and falls
 * back to the other one when reading fails. The isSaving flag stops two saves from overlapping,
 * and both coroutines do all their work before their single yield.
 */
using UnityEngine;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary; //BinaryFormatter

public static class LoadSaveManager {

	//Serialisierung wird benutzt um verschiedene Objekte (Daten) in einer Datei zu speichern, UnityObjekte können nicht serialisiert werden
	
	public static List<SaveGameData> savedGames = new List<SaveGameData> ();
	
	/// <summary>
	/// When true, writes and reads both go through the Cryptography streams; reading does not
	/// detect the format, so files must be read with the same setting they were written with.
	/// </summary>
	private static bool cryptTheData = true; //Should the savegame int we encrypt? 
	/// <summary>
	/// Passed as the first argument to both CreateCryptoStreamAESWrite and
	/// CreateCryptoStreamAESRead, so reading only works with the same value that was used for
	/// writing.
	/// </summary>
	private static string cryptQuestionString = "CheckTheCypt567";
	
	/// <summary>
	/// SaveIt appends a new entry only while savedGames.Count is below this value.
	/// </summary>
	public static byte maxSaveGames = 3; //maximal count of savegames in 1 file
	/// <summary>
	/// Set at the start of SaveIt and SaveSavegameList and cleared when they end; a call made while
	/// it is true does nothing but yield.
	/// </summary>
	public static bool isSaving = false;
	
	private static string sgPath = "/SaveGames";
	/// <summary>
	/// Each SaveIt writes the file it did not write last time, so that write leaves the other file
	/// untouched, and LoadIt can fall back to it.
	/// </summary>
	private static string[] saveFileNames = new string[]{"/sggrow.dat", "/sggrow01.dat"};
	/// <summary>
	/// Stays null until SaveIt rotates it or LoadIt picks the newest existing file.
	/// </summary>
	private static string saveFileName = null;

	/// <summary>
	/// Slot to replace, used only when no entry matches, the list is full and isOverwriteGame is
	/// true.
	/// </summary>
	public static int overWriteValue = 0;
	public static bool isOverwriteGame = false;
		
	//Complete Savegames
	public static IEnumerator SaveIt (string nameOfSG) {
		if(!isSaving){
			isSaving = true;
		
			// The saving message is cleared only after a successful write.
			GameData.activePlayer.GetComponent<Script_Player>().savingMessageText = "Saving";
			GameData.activePlayer.GetComponent<Script_Player>().isSavingMessage= true;
		
			//Ranking message after 5 to 7 played hours
			float allPlayedHours = 0; 
			// Missing keys are created first so the Get calls below read defined values.
			if(!PlayerPrefs.HasKey("AllGamingHours")) 
				PlayerPrefs.SetFloat("AllGamingHours", allPlayedHours);
			if(!PlayerPrefs.HasKey("isRankingMessage")) 
				PlayerPrefs.SetString("isRankingMessage", "false");
			if(!PlayerPrefs.HasKey("isRankingMessageDone")) 
				PlayerPrefs.SetString("isRankingMessageDone", "false");
			
			
			allPlayedHours = PlayerPrefs.GetFloat ("AllGamingHours");
			// Adds the hours between the player's login time and now, as a float, to the stored
			// total.
			allPlayedHours += System.Convert.ToSingle(PlantTimeFormatManager.DateTimeToTimeSpan(System.DateTime.Now.Subtract(PlantTimeFormatManager.DateTimeToTimeSpan(PlantTimeFormatManager.DateStringToDateTime(GameData.current.activePlayerData.actualLoginTime)))).TotalHours);
			
			string isRankingMessage = PlayerPrefs.GetString ("isRankingMessage");
			string isRankingMessageDone = PlayerPrefs.GetString ("isRankingMessageDone");
			
			// Both bounds are strict: a total of 5.5 sets the flag, while 7.0 does not; once
			// either flag reads "true" it is not reset here.
			if(allPlayedHours > 5 && allPlayedHours < 7 && isRankingMessage=="false" && isRankingMessageDone=="false")
				PlayerPrefs.SetString("isRankingMessage", "true");
			
			PlayerPrefs.SetFloat("AllGamingHours", allPlayedHours);
			PlayerPrefs.Save();

			//create savegame
			SaveGameData tempSavegame = new SaveGameData ();
		
			//get the timeformate string
			string st = "dd/MM/yy HH:mm:ss";
			string theTime = System.DateTime.Now.ToString(st);
		
			// The stored name is the given name plus the timestamp (two-digit day, month and year,
			// 24-hour time), so it never equals nameOfSG itself.
			tempSavegame.saveGameName = nameOfSG + " - " +theTime; 
			tempSavegame.isFirstTime = GameData.current.isFirstTime;
			tempSavegame.player = GameData.current.activePlayerData;
		
			//playerposition
			tempSavegame.playerPosition.x =	GameData.activePlayer.transform.GetChild(0).position.x;
			tempSavegame.playerPosition.z =	GameData.activePlayer.transform.GetChild(0).position.z;
			tempSavegame.playerPosition.rotY =	GameData.activePlayer.transform.GetChild(0).rotation.y;
		
			bool isCity = false;
			// Because && binds tighter than ||, this is true when the city screen is enabled, or
			// when none of the other five screen components exists on the camera.
			if(GameData.activeCamera.GetComponent<GUI_CityScreen>().enabled || !GameData.activeCamera.GetComponent<GUI_ApartmentScreen>() && !GameData.activeCamera.GetComponent<GUI_RoomScreen>() && !GameData.activeCamera.GetComponent<GUI_PlantScreen>() && !GameData.activeCamera.GetComponent<GUI_DeviceScreen>() && !GameData.activeCamera.GetComponent<GUI_PotScreen>())
				isCity =true;
		
			//Position
			tempSavegame.playerPosition.isInCity =	isCity;
		
			//PlantManager
			tempSavegame.player.lastLogoutTime = PlantManager.DateStringSubstractLoggedInTime(theTime);
		
			//PLayername
			if(tempSavegame.playerNameExplicite != "Grower" && tempSavegame.playerNameExplicite != "Trader" && tempSavegame.playerNameExplicite != "Criminal")
				tempSavegame.playerNameExplicite = GameData.activePlayer.GetComponent<Script_Player>().name;

			// From here the snapshot copies fields of GameData.current, plus a few static GameData
			// values such as joystick speed, message display and weather.
			tempSavegame.DBmessages = GameData.current.DBmessages;
			tempSavegame.DBObjects = GameData.current.DBObjects;

			tempSavegame.actualApartmentNumber = GameData.current.actualApartmentNumber;
			tempSavegame.actualRoomNumber = GameData.current.actualRoomNumber;
			tempSavegame.actualRoomSpaceNumber = GameData.current.actualRoomSpaceNumber;

			tempSavegame.actualZooming = GameData.current.actualZooming;
			tempSavegame.actualZoomingDirection = GameData.current.actualZoomingDirection;
			tempSavegame.cameraZoom = GameData.current.cameraZoom;
			
			tempSavegame.cameraRotationY = GameData.current.cameraRotationY;

			tempSavegame.cameraPositionX = GameData.current.cameraPositionX;
			tempSavegame.cameraPositionY = GameData.current.cameraPositionY;
			tempSavegame.cameraPositionZ = GameData.current.cameraPositionZ;
			
			tempSavegame.smoothfade = GameData.current.smoothfade;
						
			tempSavegame.maxZoom = GameData.current.maxZoom;
			tempSavegame.maxRotationY = GameData.current.maxRotationY;
			tempSavegame.maxCameraX = GameData.current.maxCameraX;
			tempSavegame.maxCameraY = GameData.current.maxCameraY;
			tempSavegame.maxCameraZ = GameData.current.maxCameraZ;

			tempSavegame.getSmoothCamera = GameData.current.getSmoothCamera;
			tempSavegame.getFirstPersonCamera = GameData.current.getFirstPersonCamera;
		
			tempSavegame.touchSpeedCamera = GameData.current.touchSpeedCamera;
			tempSavegame.touchSpeedObjecMovement = GameData.current.touchSpeedObjecMovement;
			tempSavegame.touchSpeedObjectRotation = GameData.current.touchSpeedObjectRotation;
			tempSavegame.joystickMenueSpeed = GameData.joystickCurrentMenueSpeed;
			
			tempSavegame.audioMusic = GameData.current.audioMusic;
			tempSavegame.audioMusicLoudness = GameData.current.audioMusicLoudness;
			tempSavegame.audioEffects = GameData.current.audioEffects;
			tempSavegame.audioEffectLoudness = GameData.current.audioEffectLoudness;
		
			tempSavegame.vibrationOnOff = GameData.current.vibrationOnOff;
		
			tempSavegame.scrollSpeedSrollviews = GameData.current.scrollSpeedSrollviews;
			tempSavegame.backgroundColor = GameData.current.backgroundColor;
		
			tempSavegame.isMessage = GameData.displayMessages;
			tempSavegame.messagTime = GameData.current.messagTime;
		
			tempSavegame.weather = GameData.actualWeather;

			tempSavegame.noAdsScreen = GameData.current.noAdsScreen;
		
			tempSavegame.player.punishmentLevel = GameData.current.activePlayerData.punishmentLevel;
		
			bool overwrite = false;
			int owValue = 0;
			// An entry matches when its player name equals nameOfSG and its start time equals the
			// active player's; for example a second save under the same name in the same game
			// replaces the first entry instead of adding one.
			for(int i = 0; i < savedGames.Count; i++){//gibts schon ein SG mit dem namen?
				if(savedGames[i].player.playerName == nameOfSG && savedGames[i].player.startTime == GameData.current.activePlayerData.startTime ){
					overwrite = true;
					owValue = i;
					break;
				}
			}

			// Order of choice: a matching entry, then a free slot, then the chosen slot; if the
			// list is full and isOverwriteGame is false, the list is not changed but is still
			// written.
			if(overwrite){//gibts schon ein SG mit dem namen? dann überschreiben
                    savedGames[owValue] = tempSavegame;
			}
			else if(savedGames.Count < maxSaveGames){//oder ein neues SG anlegen?
                    savedGames.Add(tempSavegame);
			}
			else if(isOverwriteGame){
                    savedGames[overWriteValue] = tempSavegame;
			}
		
			// null becomes the first name, the first becomes the second, the second becomes the
			// first; after LoadIt picked one file, the next save writes the other.
			if (saveFileName == null) {
				saveFileName = saveFileNames [0];
			} else if(saveFileName == saveFileNames [0]){
				saveFileName = saveFileNames [1];
			} else {
				saveFileName =saveFileNames [0];
			}
		
			// File.Create and FileMode.Create both truncate an existing file, so the list is
			// rewritten in full. File.Create fails if the SaveGames directory is missing; LoadIt
			// creates it.
			try{
				//save
				BinaryFormatter bf = new BinaryFormatter();
				if(!File.Exists(Application.persistentDataPath + sgPath + saveFileName)){
					FileStream file = File.Create(Application.persistentDataPath + sgPath + saveFileName); //creates file at this path
				
					if(!cryptTheData){ //crypt the savegame?
						bf.Serialize(file, savedGames); //writes savedGames into file
					} else {
						//crypt savegame
						Stream cryptStream = Cryptography.CreateCryptoStreamAESWrite(cryptQuestionString, file);

						bf.Serialize(cryptStream, savedGames); //writes savedGames into file
						// The crypto stream is closed before the file so its final block gets
						// written.
						cryptStream.Close();
					}

					file.Close();
				}
				else{
					FileStream file = File.Open(Application.persistentDataPath + sgPath + saveFileName, FileMode.Create);
				
					if(!cryptTheData){ //crypt the savegame?
						bf.Serialize(file, savedGames); //writes savedGames into file
					} else {
						//crypt savegame
						Stream cryptStream = Cryptography.CreateCryptoStreamAESWrite(cryptQuestionString, file);

						bf.Serialize(cryptStream, savedGames); //writes savedGames into file
						cryptStream.Close();
					}
				
					file.Close();
				}
				GameData.activePlayer.GetComponent<Script_Player>().isSavingMessage = false;
				isSaving = false;
			}
			catch {
				// On failure no message is shown and savedGames keeps the new snapshot in memory.
				isSaving = false;
			}
		}
		yield return null;
	}
	
	
	//Savegames-List
	public static IEnumerator SaveSavegameList(){
		// Writes to the current saveFileName without rotating it, for example to persist the list
		// after DeleteSavegame.
		if(!isSaving){
			isSaving = true;
			
			try {
				//save
				BinaryFormatter bf = new BinaryFormatter();
				if(!File.Exists(Application.persistentDataPath + sgPath + saveFileName)){
					FileStream file = File.Create(Application.persistentDataPath + sgPath + saveFileName); //creates file at this path
					
					if(!cryptTheData){ //crypt the savegame?
						bf.Serialize(file, savedGames); //writes savedGames into file
					} else {
						//crypt savegame
						Stream cryptStream = Cryptography.CreateCryptoStreamAESWrite(cryptQuestionString, file);
						
						bf.Serialize(cryptStream, savedGames); //writes savedGames into file
						cryptStream.Close();
					}
					
					file.Close();
				}
				else{
					FileStream file = File.Open(Application.persistentDataPath + sgPath + saveFileName, FileMode.Create);
					
					if(!cryptTheData){ //crypt the savegame?
						bf.Serialize(file, savedGames); //writes savedGames into file
					} else {
						//crypt savegame
						Stream cryptStream = Cryptography.CreateCryptoStreamAESWrite(cryptQuestionString, file);
						
						bf.Serialize(cryptStream, savedGames); //writes savedGames into file
						cryptStream.Close();
					}
					
					file.Close();
				}
			}
			catch( System.Exception e){
				Debug.Log ("Saving SG-List Error: " + e.Message);
				// Only EN and DE set a text; other languages keep the previous messageText.
				switch(GameData.language){
					case Language.EN:
						GameData.messageText = "Error while saving";
						break;
					case Language.DE:
						GameData.messageText = "Fehler beim speichern";
						break;
				}
				GameData.current.isMessage = true;
			}
			
			// Reset on success and on failure alike.
			isSaving = false;
		}
		
		yield return null;
	}
	
	//loading an savegame
	public static void LoadIt () {
		
		List<SaveGameData> dataToLoad = new List<SaveGameData> ();
		
		//load
		try{
			// Set before any BinaryFormatter is created in this method.
			System.Environment.SetEnvironmentVariable ("MONO_REFLECTION_SERIALIZER", "yes");
			
			FileStream file = null;
			System.DateTime fileNewest = System.DateTime.MinValue;
			
			try{
			// When the directory is missing it is created and the file in it is tried; savedGames
			// stays as it was if no file is found.
			if(!Directory.Exists(Application.persistentDataPath + sgPath)){
				Directory.CreateDirectory(Application.persistentDataPath + sgPath);
				
				if(File.Exists(Application.persistentDataPath + sgPath + saveFileName)){
					BinaryFormatter bf = new BinaryFormatter();
					
					file = File.Open(Application.persistentDataPath + sgPath + saveFileName, FileMode.Open);
					
					if(cryptTheData){ //crypt the savegame?
						//decrypt savegame
						Stream decrptStream = Cryptography.CreateCryptoStreamAESRead(cryptQuestionString, file);
						
						dataToLoad = (List<SaveGameData>)bf.Deserialize(decrptStream);
						// A null result sets savedGames to null, which triggers the fallback
						// further down.
						if(dataToLoad != null){
							savedGames = dataToLoad;
						} else {
							savedGames = null;
						}
					} else {
						
						dataToLoad = (List<SaveGameData>)bf.Deserialize(file);
						if(dataToLoad != null){
							savedGames = dataToLoad;
						} else {
							savedGames = null;
						}
					}
					
					file.Close();
				}
			}
			else{
				
				//find newest savegame
				foreach(string filename in saveFileNames){
					// fileNewest starts at DateTime.MinValue, so any existing file beats it; if
					// neither file exists, saveFileName is left unchanged.
					if(File.Exists(Application.persistentDataPath + sgPath + filename) && fileNewest < File.GetLastWriteTime(Application.persistentDataPath + sgPath + filename)){
							fileNewest = File.GetLastWriteTime(Application.persistentDataPath + sgPath + filename);
							saveFileName = filename;
					}
				}
				
				if(File.Exists(Application.persistentDataPath + sgPath + saveFileName)){
					BinaryFormatter bf = new BinaryFormatter();

					file = File.Open(Application.persistentDataPath + sgPath + saveFileName, FileMode.Open);
					
					if(cryptTheData){ //crypt the savegame?
						//decrypt savegame
						Stream decrptStream = Cryptography.CreateCryptoStreamAESRead(cryptQuestionString, file);
						
						dataToLoad = (List<SaveGameData>)bf.Deserialize(decrptStream);
						if(dataToLoad != null){
							savedGames = dataToLoad;
						} else {
							savedGames = null;
						}
					} else {
						
						dataToLoad = (List<SaveGameData>)bf.Deserialize(file);
						if(dataToLoad != null){
							savedGames = dataToLoad;
						} else {
							savedGames = null;
						}
					}
					
					file.Close();
				}
			}
			
			}catch(System.Exception){
				// Any read or decrypt failure closes the file and sets savedGames to null, so the
				// other file is tried next.
				if(file != null)
					file.Close();
				savedGames = null;
			}
			
			if(savedGames == null){//load other SGfile
				//take the other savegame file
				foreach(string filename in saveFileNames){
					// Takes the first existing file whose name differs from the one that failed;
					// if there is none, the same file is tried again.
					if(File.Exists(Application.persistentDataPath + sgPath + filename) && filename != saveFileName){
						fileNewest = File.GetLastWriteTime(Application.persistentDataPath + sgPath + filename);
						saveFileName = filename;
						break;
					}
				}
				
				if(File.Exists(Application.persistentDataPath + sgPath + saveFileName)){
					BinaryFormatter bf = new BinaryFormatter();
					
					file = File.Open(Application.persistentDataPath + sgPath + saveFileName, FileMode.Open);
					
					if(cryptTheData){ //crypt the savegame?
						//decrypt savegame
						Stream decrptStream = Cryptography.CreateCryptoStreamAESRead(cryptQuestionString, file);
						
						dataToLoad = (List<SaveGameData>)bf.Deserialize(decrptStream);
						// This path has no null check; savedGames takes whatever was deserialized.
						savedGames = dataToLoad;
						
					} else {
						
						dataToLoad = (List<SaveGameData>)bf.Deserialize(file);
						savedGames = dataToLoad;
					}
					
					file.Close();
				}
			}
		}catch( System.Exception e){
			// Reached when the fallback read throws as well; the user sees a localized message.
			Debug.Log ("File-Loading Error: " + e.Message);
			switch(GameData.language){
				case Language.EN:
					GameData.messageText = "Error while loading";
					break;
				case Language.DE:
					GameData.messageText = "Fehler beim laden";
					break;
			}
			GameData.current.isMessage = true;
		}
	}
	
	/// <summary>
	/// Returns true only when an exclusive read-write open throws IOException; other exceptions are
	/// not caught here and reach the caller.
	/// </summary>
	private static bool IsFileinUse(FileInfo file){
		FileStream stream = null;
		try{
			// Try opening the file as read-write non-sharable.
			stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
		}
		catch(IOException){
			// Can't open. thus must be in use.
			return true;
		}
		finally{
			if(stream != null)
				stream.Close();
		}
		// File is not in use.
		return false;
	}

	//Extension method for the Transform class: destroys all children
	public static Transform ClearChild(this Transform transform)
	{
		// Unity's Object.Destroy takes effect at the end of the frame, so the children still exist
		// right after this call; any exception is swallowed.
		try{
			foreach (Transform child in transform) {
				Object.Destroy(child.gameObject);
			}
		}catch{
		}
		// Returns the same transform so calls can be chained.
		return transform;
	}

	public static bool DeleteSavegame(int number) {
		// Removes the entry in memory only; the file is unchanged until SaveSavegameList or SaveIt
		// writes it. A negative number passes this check and makes RemoveAt throw.
		if(savedGames.Count > number){
			savedGames.RemoveAt(number);
			return true;
		} else {
			return false;
		}
	}
}
