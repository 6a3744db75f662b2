/*
 * Keeps a gallery of JPEG screenshots in the app's persistent data folder and shares a photo or
 * text through Android send intents. initialThePhotobase creates the folder or loads the photos
 * already in it, and sets the file-name prefix. The lists images and fileNames run in parallel,
 * and currentTextureNumber is the selected index. makeScreenshot and deleteScreenshot ignore
 * overlapping calls through busy flags. When they finish, they clear the matching flag on the
 * GUI_SharePictures component of the object named Main Camera.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;

using Application = UnityEngine.Application;

public static class ShareController { 	
	/// <summary>
	/// Starts as the path separator; initialThePhotobase adds five device-identifier characters and
	/// an underscore to it.
	/// </summary>
	private static string screenshotName = "/";
	private static string folderName = "/Photos";

	/// <summary>
	/// Index of the selected picture in images. It is -1 after loading a folder that exists but is
	/// empty.
	/// </summary>
	public static int currentTextureNumber = 0;
	public static List < Texture2D > images = new List < Texture2D > ();
	public static List < string > fileNames = new List < string > ();

	public static bool isFullscreenShot = true;	
	public static bool isPhoto = false;
	public static bool isSharing = false;

	/// <summary>
	/// Checked only before a new screenshot is taken, so photos loaded at start are not limited by
	/// it.
	/// </summary>
	public const int maxPictures = 10;

	/** 
	 * Am Anfang werden die vorhandenen Fotos geladen
	 **/
	public static void initialThePhotobase () {
		if(!Directory.Exists(Application.persistentDataPath + folderName)) {
			Directory.CreateDirectory(Application.persistentDataPath + folderName);
		} else {
			string[] temp = Directory.GetFiles(Application.persistentDataPath + folderName);
			// fileNames must be filled before the loop below, because getAnExistingPhoto returns
			// null while that list is empty.
			fileNames.AddRange(temp);
			
			foreach (string file in temp) {
				images.Add(getAnExistingPhoto(file));
			}
			
			currentTextureNumber = images.Count-1;
		}	
		
		screenshotName += SystemInfo.deviceUniqueIdentifier.Substring(0,5) + "_";
	}

	public static Texture2D getAnExistingPhoto (string name) {
		Texture2D screenshot = null;
		
		foreach(string fileName in fileNames) {
			// Reads the file at name into a texture, and LoadImage replaces the 2x2 size. A
			// missing file, or an empty fileNames list, leaves the result null.
			if(File.Exists(name)) {
				byte[] fileBuffer = File.ReadAllBytes(name);
				screenshot = new Texture2D(2, 2, TextureFormat.RGB24, false);
				screenshot.LoadImage(fileBuffer);
				break;
			}
		}
		
		return screenshot;
	}
	
	/**
	 * Fertige einen Screenshot und lade diesen auch die Galerie.
	 * **/
	public static IEnumerator makeScreenshot(Vector2 position, Vector2 size) {
		// While isPhoto is set, a new call ends at once and does not touch photoProcess.
		if(!isPhoto) {
			isPhoto = true;

			if(images.Count < maxPictures) {
				// ReadPixels copies from the current render target, so the capture waits until the
				// frame has finished rendering.
				yield return new WaitForEndOfFrame();
				
				Texture2D image;
				Rect photoRect;

				if(!isFullscreenShot) {
					image = new Texture2D((int)size.x, (int)size.y, TextureFormat.RGB24, false);				
					photoRect = new Rect(position.x, position.y, (int)size.x, (int)size.y);
				} else {
					image = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);				
					photoRect = new Rect(0, 0, Screen.width, Screen.height);
				}
							
				image.ReadPixels(photoRect, 0, 0);
				image.Apply();
				
				byte[] bytes = image.EncodeToJPG();			
				// Holds the day of the month and the time; for example, 07-14-30-05 means the 7th
				// at 14:30:05.
				string nameOfFile = screenshotName + DateTime.Now.ToString ("dd-HH-mm-ss") + ".jpg" ;
				string filename = Application.persistentDataPath + folderName + nameOfFile;

				File.WriteAllBytes(filename, bytes);
				
				fileNames.Add(filename);
				images.Add(image);
				
				currentTextureNumber = images.Count - 1;
				isPhoto = false;
				
				GameObject.Find("Main Camera").GetComponent<GUI_SharePictures>().photoProcess = false;
			} else {
				switch(GameData.language) {
					case Language.EN:
						GameData.messageText = "You reached the maximum screenshot number";
						break;
					case Language.DE:
						GameData.messageText = "Du hast die maximale Anzahl an Screenshots erreicht";
						break;
				}	
				
				GameData.current.isMessage = true;				
				isPhoto = false;
				
				GameObject.Find("Main Camera").GetComponent<GUI_SharePictures>().photoProcess = false;
			}
		}

		yield return null;
	}
	
	/**
	 * Verwerfe den Screenshot
	 * **/
	public static bool isDeleting;
	/// <summary>
	/// The parameter hides the static screenshotName field. Only its file-name part is compared, so
	/// a full path and a bare name both match.
	/// </summary>
	public static IEnumerator deleteScreenshot (string screenshotName) {
		if(!isDeleting) {
			isDeleting = true;
			
			// The value 1000 means that no matching entry was found.
			int counter = 1000;
					
			if(File.Exists(Application.persistentDataPath + folderName + "/" + Path.GetFileName(screenshotName))) {
				yield return new WaitForEndOfFrame();
				
				File.Delete(Application.persistentDataPath + folderName + "/" + Path.GetFileName(screenshotName));		
				
				for(int i = 0; i < fileNames.Count; i++) {
					if(Path.GetFileName(fileNames[i]) == Path.GetFileName(screenshotName)) {
						counter = i;
						break;
					}
				}
			}
			
			if(counter != 1000) {
				images.RemoveAt(counter);
				fileNames.RemoveAt(counter);
				
				// Moves the selection back one place: with three photos, removing index 1 changes
				// currentTextureNumber from 2 to 1. Removing index 0 resets it to 0.
				if(counter != 0)
					currentTextureNumber -= 1;
				else
					currentTextureNumber = 0;
				
				switch(GameData.language) {
					case Language.EN:
						GameData.messageText = "Picture deleted";
						break;
					case Language.DE:
						GameData.messageText = "Bild gelöscht";
						break;
				}
				
				GameData.current.isMessage = true;
				counter = 1000;	
			}
			
			isDeleting = false;
			GameObject.Find("Main Camera").GetComponent<GUI_SharePictures>().deleteProcess = false;
		}

		yield return null;
	}

	/* 
	Teile den Screenshot
	*/
	public static IEnumerator ShareImage (string screenshotName) {
		screenshotName = Path.GetFileName(screenshotName);
		
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		
		intentObject.Call < AndroidJavaObject > ("setAction", intentClass.GetStatic < string > ("ACTION_SEND"));
		
		AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
		AndroidJavaObject uriObject = uriClass.CallStatic < AndroidJavaObject > ("parse", "file://" + Application.persistentDataPath + folderName + "/" + screenshotName);
		
		intentObject.Call < AndroidJavaObject > ("putExtra", intentClass.GetStatic < string > ("EXTRA_STREAM"), uriObject);
		intentObject.Call < AndroidJavaObject > ("setType", "image/*");
		
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic < AndroidJavaObject > ("currentActivity");
		
		currentActivity.Call("startActivity", intentObject);

		// Yielding the nested coroutine makes Unity run the deletion to its end before isSharing
		// is cleared. That deletion starts right after the send activity is launched.
		yield return deleteScreenshot(screenshotName);
			
		isSharing = false;
		yield return null;
	}

	/// <summary>
	/// Builds a plain-text ACTION_SEND intent with a subject, a title and a body, and starts it
	/// from Unity's current activity.
	/// </summary>
	public static IEnumerator ShareText (string title, string subject, string text) {
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		
		intentObject.Call("setAction", intentClass.GetStatic < string > ("ACTION_SEND"));
		intentObject.Call < AndroidJavaObject > ("setType", "text/plain");
		intentObject.Call("putExtra", intentClass.GetStatic < string > ("EXTRA_SUBJECT"), subject);
		intentObject.Call("putExtra", intentClass.GetStatic < string > ("EXTRA_TITLE"), title);
		intentObject.Call("putExtra", intentClass.GetStatic < string > ("EXTRA_TEXT"), text);
		
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic < AndroidJavaObject > ("currentActivity");
		
		currentActivity.Call("startActivity", intentObject);
		
		isSharing = false;
		yield return null;
	}	
}
