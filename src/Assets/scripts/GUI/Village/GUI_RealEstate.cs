/*
 * Runs a scripted phone call with an apartment's seller, through which the player can buy that
 * property. Each line of dialogue is typed out by the WaitString coroutine. When the typing
 * finishes, callingPart advances, and OnGUI draws the replies that belong to each stage. A
 * successful purchase deducts discounted costs, may raise a player stat, adds a new apartment
 * entry to the save data, starts the apartment's build coroutine and renames its fence object.
 * Enabling and disabling the component toggles GameData.isCalling and plays sounds, and every way
 * out of the call ends by disabling the component.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class GUI_RealEstate : MonoBehaviour {

	[Header("Required")]
	public GUISkin mySkin;
	public Texture Phone;
	public Texture Phone_Off;
	public Texture Phone_On;

	[Header("Watchman")]
	public GameObject currentApartment;
	/// <summary>
	/// Controls whether the phone button dials or hangs up, and whether the dialogue area shows the
	/// conversation or the idle hint.
	/// </summary>
	public bool isCalling = false;
	/// <summary>
	/// Holds the part of the current line typed out so far. OnGUI shows it as the seller's line.
	/// </summary>
	public string phoneString = string.Empty;

	/// <summary>
	/// True while WaitString is typing. The reply buttons are hidden during that time, so a second
	/// line cannot start before the first finishes.
	/// </summary>
	private bool makePhoneWaitStr = false;
	/// <summary>
	/// Call stage: 0 before the greeting ends, 1 for the player's enquiry, 2 for the buy-or-decline
	/// choice, and 3 to show the result and close. Only WaitString increments it.
	/// </summary>
	private int callingPart = 0;
	private string callstring;
	private string getStr = string.Empty;

	/// <summary>
	/// Types str one character per 0.1 seconds, then moves the call to the next stage. A
	/// 20-character line takes about 2 seconds. An empty string skips the loop and advances the
	/// stage at once.
	/// </summary>
	IEnumerator WaitString(string str){
		int index = 1;
		makePhoneWaitStr = true;
		while (index <= str.Length) {
			phoneString = str.Substring(0,index);
			yield return new WaitForSeconds(0.1f);
			index++;
		}
		makePhoneWaitStr = false;
		callingPart++;
		yield return null;
	}
		
	/// <summary>
	/// Each opening starts from a fresh stage 0, with the dial button showing.
	/// GameData.activeCamera must carry Script_AudioEffectManager.
	/// </summary>
	void OnEnable(){
		GameData.activeCamera.GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (0);
		callingPart = 0;
		isCalling = false;
		GameData.isCalling = true;
	}

	/// <summary>
	/// Every hang-up path disables the component, so this is where GameData.isCalling is cleared.
	/// </summary>
	void OnDisable(){
		GameData.isCalling = false;
		GameData.activeCamera.GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (1);
	}

	void OnGUI() {
		GUI.skin = mySkin;
		float buttonSmall = GameData.buttonSmall;

		// The panel is square-ish and based on screen height: half the height wide, and the full
		// height minus two paddings tall. Height 800 with padding 10 gives 400 by 780 at (10, 10).
		float windowWidth = Screen.height / 2;
		float windowHeight = Screen.height - (2 * GameData.paddingSettingsWindow);
		Rect standartGUIContainer = new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, windowWidth, windowHeight);				
		GUI.Box (standartGUIContainer, string.Empty);

		Rect phoneContainer = new Rect (standartGUIContainer);
		// The phone button is centred horizontally and raised 1.5 buttons from the panel bottom.
		// With buttonSmall 80 it sits at (170, 670), 80 by 80, and the seller-name row above it
		// spans the full width at y 590.
		phoneContainer.x = standartGUIContainer.x + (standartGUIContainer.width / 2) - (buttonSmall / 2);
		phoneContainer.y = standartGUIContainer.y + standartGUIContainer.height - buttonSmall - (GameData.buttonSmall / 2);
		phoneContainer.width = buttonSmall;
		phoneContainer.height = buttonSmall;

		if (!isCalling) {
			if (GUI.Button (phoneContainer, Phone_On, GameData.current.style)) {
				isCalling = true;
				switch (GameData.language) {
				case Language.EN:
				default:
					callstring = currentApartment.GetComponent<Script_Apartment>().SellerName + ", how can i help you?";
					break;
				case Language.DE:
					callstring = currentApartment.GetComponent<Script_Apartment>().SellerName + ", wie kann ich Ihnen helfen?";
					break;
				}
				// The greeting is typed into phoneString, and its end moves the call to stage 1.
				StartCoroutine (WaitString (callstring));
			}
			phoneContainer.x = standartGUIContainer.x;
			phoneContainer.y = phoneContainer.y - buttonSmall;
			phoneContainer.width = standartGUIContainer.width;
			phoneContainer.height = buttonSmall;
			GUI.Label (phoneContainer, currentApartment.GetComponent<Script_Apartment>().SellerName , GameData.current.style);
		} else {
			// Hanging up from any stage disables the component, so OnDisable runs and the next
			// enable restarts at stage 0.
			if (GUI.Button (phoneContainer, Phone_Off, GameData.current.style)) {
				isCalling = false;
				GetComponent<GUI_RealEstate>().enabled = false;
			}
			phoneContainer.x = standartGUIContainer.x;
			phoneContainer.y = phoneContainer.y - buttonSmall;
			phoneContainer.width = standartGUIContainer.width;
			phoneContainer.height = buttonSmall;
			GUI.Label (phoneContainer, currentApartment.GetComponent<Script_Apartment>().SellerName, GameData.current.style);
		}


		// The dialogue area ends three buttons above the panel bottom, clear of the name row and
		// the phone button. In the 800-high example it spans y 10 to 550.
		phoneContainer = new Rect (standartGUIContainer.x, standartGUIContainer.y, standartGUIContainer.width, standartGUIContainer.height - (3 * GameData.buttonSmall));
		GUILayout.BeginArea (phoneContainer);

		if (isCalling) {
			GUILayout.BeginHorizontal ();
			GUILayout.Label(phoneString,GameData.current.style);
			GUILayout.EndHorizontal();

			// Replies appear only after the current line is fully typed.
			if (!makePhoneWaitStr) {
				GUILayout.Space (GameData.buttonSmall / 4);

				// First Part
				if (callingPart == 1) {
					// Stage 1 shows the player's enquiry with a thumbs-up. Pressing it makes the
					// seller quote mp and wp, and the end of that line moves to stage 2.
					switch (GameData.language) {
					case Language.EN:
					default:
						callstring = "Hi, my name is " + GameData.current.activePlayerData.playerName + " and I am interested in your property in the " + currentApartment.GetComponent<Script_Apartment>().apartment.apartmentAdress + ". Is the property still for sale?";
						break;
					case Language.DE:
						callstring = "Hallo, ich bin " + GameData.current.activePlayerData.playerName + " und sehr interessiert an Ihrem Grundstrück in der " + currentApartment.GetComponent<Script_Apartment>().apartment.apartmentAdress + ". Steht das Grundstück noch zum Verkauf?";
						break;
					}

					GUILayout.Label (callstring, GameData.current.styleGreenCenter);

					if (GUILayout.Button (GetComponent<GameGUI> ().buttonDaumenHoch, GameData.current.style, GUILayout.Height (GameData.buttonSmall))) {
						switch (GameData.language) {
						case Language.EN:
						default:
							callstring = "For only " + GUIFunctions.makeMoneyString(currentApartment.GetComponent<Script_Apartment>().mp) +  " MP and " + GUIFunctions.makeMoneyString(currentApartment.GetComponent<Script_Apartment>().wp) + " WP it is for you to purchase.";
							break;
						case Language.DE:
							callstring = "Für nur " + GUIFunctions.makeMoneyString(currentApartment.GetComponent<Script_Apartment>().mp) +  " MP und " + GUIFunctions.makeMoneyString(currentApartment.GetComponent<Script_Apartment>().wp) + " WP können Sie es gerne erwerben.";
							break;
						}
						StartCoroutine (WaitString (callstring));
					}

				}

				// Second Part
				if (callingPart == 2) {
				
					// Stage 2 draws both choices, buy and decline, in the same pass.
					switch (GameData.language) {
					case Language.EN:
					default:
						callstring = "Yes i will buy it?";
						break;
					case Language.DE:
						callstring = "Ja, ich würde es gerne kaufen";
						break;
					}

					GUILayout.Label (callstring, GameData.current.styleGreenCenter);
					if (GUILayout.Button (GetComponent<GameGUI> ().buttonDaumenHoch, GameData.current.style, GUILayout.Height (GameData.buttonSmall))) {
					
						// Affordability is checked against the full mp and wp. The amounts
						// deducted below are each reduced by PlayerManager.GetPlayerEkRabatt.
						if (
							currentApartment.GetComponent<Script_Apartment> ().mp <= GameData.current.activePlayerData.money &&
							currentApartment.GetComponent<Script_Apartment> ().wp <= GameData.current.activePlayerData.harvestpoints
						) {
							GetComponent<Script_AudioEffectManager> ().PlayAnAudioEffect (2);

							// Geld Abziehen -- Rabatt
							GameData.current.activePlayerData.money -= currentApartment.GetComponent<Script_Apartment> ().mp - PlayerManager.GetPlayerEkRabatt(currentApartment.GetComponent<Script_Apartment> ().mp);
							GameData.current.activePlayerData.harvestpoints -= currentApartment.GetComponent<Script_Apartment> ().wp - PlayerManager.GetPlayerEkRabatt(currentApartment.GetComponent<Script_Apartment> ().wp);

							// SetzenNeue Stats
							if (PlayerManager.SetPlayerEinkaufStat (0.05f)) {
								switch (GameData.language) {
								case Language.DE:
									getStr = "Du bekommst +0.05 Einkauf";
									break;
								default:
									getStr = "You get + 0.05 Purchase.";
									break;
								}
							}
								

							switch (GameData.language) {
							case Language.EN:
							default:
								callstring = "Ok, I send you everything necessary. The construction team starts immediately with your house. Many thanks for the purchase and have fun with your new house.";
								break;
							case Language.DE:
								callstring = "Ok, ich sende Ihnen alles notwendige zu. Unsere Baucrew fängt sofort an Ihr Haus zu errichten. Vielen Dank für Ihren Kauf und viel Spaß mit dem neuen Haus.";
								break;
							}

							// The closing line is typed while the purchase takes effect in the
							// same click. A new apartment entry is saved, WaitBuild is started on
							// the apartment's ApartmentBuilder, and the end of typing moves to
							// stage 3.
							StartCoroutine (WaitString (callstring));
							// Und ein neues Apartment in den Save File Bereich packen
							setNewApartment (currentApartment.GetComponent<Script_Apartment> ().apartment, (int) Extensions.GetMaxValue<RoomType> () + 1);
							// Apartment Builder Starten
							StartCoroutine (currentApartment.GetComponent<ApartmentBuilder> ().WaitBuild ());
							// Find returns null if no child named BuildingFence exists, such as on
							// a second purchase of the same lot, and the rename would then throw.
							currentApartment.GetComponent<ApartmentBuilder>().propertyObject.transform.Find("BuildingFence").name = "Fence";
						} else {
							// On refusal nothing is deducted. The seller's line is still typed and
							// leads to stage 3, which then shows the hung-up text from getStr.
							switch (GameData.language) {
							case Language.EN:
							default:
								callstring = "We have checked your liquidity and they just do not have enough money for this property. Bye...";
								break;
							case Language.DE:
								callstring = "Wir haben Ihre Lequidität geprüft und sie haben einfach noch nicht genug Geld für dieses Grundstück. Auf wiederhören...";
								break;
							}

							StartCoroutine (WaitString (callstring));

							switch (GameData.language) {
							case Language.DE:
								getStr = currentApartment.GetComponent<Script_Apartment> ().SellerName + " hat aufgelegt.";
								break;
							default:
								getStr = currentApartment.GetComponent<Script_Apartment> ().SellerName + " has hung up.";
								break;
							}
						}
					}




					// This decline option is drawn under the buy option in the same stage.
					// Pressing it ends the call at once, without going through stage 3.
					switch (GameData.language) {
					case Language.EN:
					default:
						callstring = "Wow, that's to much for me, thanks.";
						break;
					case Language.DE:
						callstring = "Oh, das ist zu viel für mich, auf Wiedersehen.";
						break;
					}

					GUILayout.Label (callstring, GameData.current.styleGreenCenter);
					if (GUILayout.Button (GetComponent<GameGUI> ().buttonDaumenRunter, GameData.current.style, GUILayout.Height (GameData.buttonSmall))) {
						switch (GameData.language) {
						case Language.EN:
						default:
							GameData.messageText = "You hung up.";
							break;
						case Language.DE:
							GameData.messageText = "Du hast aufgelegt.";
							break;
						}
						GameData.current.isMessage = true;
						isCalling = false;
						GetComponent<GUI_RealEstate>().enabled = false;
					}
				}

				// Third Part
				if (callingPart == 3) {

					// Both branches show getStr, so the stage-3 message is the same in every
					// language.
					switch (GameData.language) {
					case Language.EN:
					default:
						GameData.messageText = getStr;
						break;
					case Language.DE:
						GameData.messageText = getStr;
						break;
					}
					GameData.current.isMessage = true;
				
					// Ending here, rather than waiting for input, closes the phone on the first
					// OnGUI pass after the last line finishes typing.
					isCalling = false;
					GetComponent<GUI_RealEstate>().enabled = false;
				}
			}
		} else {
			GUILayout.BeginHorizontal ();

			switch (GameData.language) {
			case Language.EN:
			default:
				callstring = "Call the landlord and ask for the property, maybe you'll get it.";
				break;
			case Language.DE:
				callstring = "Rufe den Vermieter an und frage nach dem Grundstück, vielleicht bekommst du es.";
				break;
			}

			GUILayout.Label (callstring, GameData.current.style);
			GUILayout.EndHorizontal();
		}
		GUILayout.EndArea ();
	}

	/// <summary>
	/// PlayerManager.AddOneToApartmentArray is expected to append an entry to the player's
	/// apartment list, because the last element of that list is then filled in. The roomNumber
	/// argument is not read.
	/// </summary>
	void setNewApartment(ApartmentMap apartment, int roomNumber){

		// Eine Zelle in der Apartment List hinzufügen
		PlayerManager.AddOneToApartmentArray(GameData.current.activePlayerData.apartment);

		// Daten neues Apartment Kopieren
		ApartmentMap newApartment = GameData.current.activePlayerData.apartment [GameData.current.activePlayerData.apartment.Count - 1];
		// Position comes from currentApartment's transform, while address and sound insulation
		// come from the apartment map passed in.
		newApartment.positionX = currentApartment.transform.position.x;
		newApartment.positionY = currentApartment.transform.position.y;
		newApartment.positionZ = currentApartment.transform.position.z;
		// rotation is a Quaternion, so this stores its y component, not an Euler angle in degrees.
		newApartment.rotationY = currentApartment.transform.rotation.y;
		newApartment.apartmentAdress = apartment.apartmentAdress;		
		newApartment.soundInsulation = apartment.soundInsulation;
	}

}
