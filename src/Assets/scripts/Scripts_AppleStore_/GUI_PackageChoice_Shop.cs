/*
 * Shows a touch-scrollable list of purchasable packages and takes the player through a purchase
 * confirmation, using Unity's immediate-mode GUI. Awake collects the tagged package objects that
 * are marked for the shop. OnGUI pairs each store product with the package whose object name
 * equals the product ID, and Update scrolls that list from touch drags. Three flags pick what
 * OnGUI draws: choosing a package opens an info dialog, "Buy" moves to a confirmation that calls
 * ShopFunctions.purchaseItem, and showReceipt shows a thank-you screen whose button disables the
 * component.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GUI_PackageChoice_Shop : MonoBehaviour {

	[Header("Required - GFX")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;
	
	[Header("Required - Game Data")]
	Vector2 scrollPositionPackageChoice;
	public List<GameObject> packageList = new List<GameObject>();
	/// <summary>
	/// True while the info dialog with Buy and Break is showing; it hides the package list.
	/// </summary>
	public bool makeThePackageMenue = false;
	/// <summary>
	/// Index into ShopFunctions.productList, not packageList; the confirmation dialog uses it for
	/// the price and passes it to purchaseItem.
	/// </summary>
	int theChoice;
	public Package theChoiceObject;
	/// <summary>
	/// True while the "are you sure" confirmation is showing.
	/// </summary>
	bool additionalQuestion;
	/// <summary>
	/// When true, OnGUI draws the receipt instead of the list; this class only ever clears it.
	/// </summary>
	public bool showReceipt;

	/// <summary>
	/// Only this flag is reset here; additionalQuestion and showReceipt keep their values across
	/// disable and enable.
	/// </summary>
	void OnDisable(){
		makeThePackageMenue = false;
	}

	// Use this for initialization
	void Awake () {
		// The scene search runs only when the Inspector list is empty; a pre-filled list is used
		// unfiltered and unsorted.
		if(packageList.Count==0){
			GameObject[] tempPackageList = GameObject.FindGameObjectsWithTag("Package");
			foreach(GameObject packageItem in tempPackageList){
				// Each object tagged "Package" must carry a Script_Package component, or this line
				// throws.
				if(packageItem.GetComponent<Script_Package>().package.displayedInTheShop){
					packageList.Add (packageItem);
				}
			}
			// OnGUI draws rows in productList order, so this name order only affects packages that
			// share a name.
			packageList = packageList.OrderBy(tile => tile.name).ToList();
		}
	}

	// Update is called once per frame
	void Update () {
		// Only the first touch counts, and only in its Moved phase; a 10-pixel drag at scroll
		// speed 2 moves the view by 20.
		if (Input.touchCount > 0){
			
			Touch touch = Input.touches[0];
			
			switch (touch.phase) {
			case TouchPhase.Moved:
				
				scrollPositionPackageChoice.y += touch.deltaPosition.y*GameData.current.scrollSpeedSrollviews;
				
				break;
			}
		}
	}

	void OnGUI(){
		// When any of these conditions fails, the else branch runs, but it only acts when
		// productList is empty. Otherwise nothing is drawn, for example while a purchase is in
		// progress.
		if(GetComponent<ShopFunctions>().productList.Count>0 && !GameData.informationOn && packageList.Count>0 && !GetComponent<ShopFunctions>().m_PurchaseInProgress){
			GUI.skin = mySkin;
			// The list appears only when no dialog flag is set.
			if(!makeThePackageMenue && !additionalQuestion && !showReceipt){
				// On a 1000x600 screen the box is 750x510, placed one padding from the left and
				// 1.5 small-button heights from the top.
				float boxW = Screen.width * 0.75f;
				float boxH = Screen.height * 0.85f;
				
				GUI.Box (new Rect(GameData.paddingSettingsWindow,GameData.buttonSmall*1.5f,boxW,boxH), string.Empty);
				// The layout area is inset by one padding on every side of the box.
				GUILayout.BeginArea(new Rect((2f*GameData.paddingSettingsWindow),(GameData.buttonSmall*1.5f)+GameData.paddingSettingsWindow,boxW-2f*GameData.paddingSettingsWindow,boxH-2f*GameData.paddingSettingsWindow));
				
				scrollPositionPackageChoice = GUILayout.BeginScrollView(scrollPositionPackageChoice);
				
				// Puts a divider before every matched row except the first.
				bool showDivider = false;
				// Outer loop over products, inner loop over packages matched by name. A product
				// with no matching package gets no row, and two packages with the product's name
				// both get rows.
				for(int i = 0; i<GetComponent<ShopFunctions>().productList.Count;i++){
					foreach(GameObject tempPackage in packageList){
						Package tempPackageObject = tempPackage.GetComponent<Script_Package>().package;
						if(tempPackageObject.displayedInTheShop && tempPackage.name == GetComponent<ShopFunctions>().productList[i].ID){

							if(showDivider){
								GUILayout.Space(GameData.buttonSmall/4);
								GUILayout.BeginHorizontal();
								GUILayout.Label(GameData.dividerTexture, GameData.current.style);
								GUILayout.EndHorizontal();
								GUILayout.Space(GameData.buttonSmall/4);
							}
							showDivider = true;

							GUILayout.BeginHorizontal();

							if(GUILayout.Button(tempPackage.GetComponent<Script_Package>().packageImage, GUILayout.Width(GameData.buttonSmall*2), GUILayout.Height(GameData.buttonSmall*2))){

								GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
								
								// Stores the product index i, not the package's position, so price
								// and purchase refer to the matched product.
								theChoice = i;

								theChoiceObject = tempPackage.GetComponent<Script_Package>().package;
								
								makeThePackageMenue = true;
							}
							GUILayout.Space(GameData.buttonSmall/2);
							GUILayout.BeginVertical();
							// Only EN and DE are handled; any other language shows the image
							// button without name, price or description.
							switch (GameData.language) 
							{
							case Language.EN: 
								GUILayout.Label(tempPackageObject.packageName +" "+ tempPackageObject.valueHarvestPointsGet.ToString("0.00") +" WP", GameData.current.style);
								// A zero discount shows the plain price; a discount of 20 shows
								// "-20% | " followed by the price, in the discount style.
								if(tempPackageObject.discount == 0){
									GUILayout.Label(GetComponent<ShopFunctions>().productList[i].priceString, GameData.current.styleNoDiscount);
								}else{
									GUILayout.Label("-"+tempPackageObject.discount+"% | "+GetComponent<ShopFunctions>().productList[i].priceString, GameData.current.styleDiscount);
								}
								break;
							case Language.DE:
								// German uses Script_Package.nameDE, while English uses the
								// Package's packageName.
								GUILayout.Label(tempPackage.GetComponent<Script_Package>().nameDE +" "+ tempPackageObject.valueHarvestPointsGet.ToString("0.00") +" WP", GameData.current.style);
								if(tempPackageObject.discount == 0){
									GUILayout.Label(GetComponent<ShopFunctions>().productList[i].priceString, GameData.current.styleNoDiscount);
								}else{
									GUILayout.Label("-"+tempPackageObject.discount+"% | "+GetComponent<ShopFunctions>().productList[i].priceString, GameData.current.styleDiscount);
								}
								break;
							}
							switch (GameData.language) 
							{
							case Language.EN: 
								GUILayout.Label(tempPackage.GetComponent<Script_Package>().description, GameData.current.styleWhiteLeftSmall);
								break;
							case Language.DE:
								GUILayout.Label(tempPackage.GetComponent<Script_Package>().descriptionDE, GameData.current.styleWhiteLeftSmall);
								break;
							}
						
							GUILayout.EndVertical();
							GUILayout.EndHorizontal();
					}
				}
				}
				
				GUILayout.EndScrollView();
				GUILayout.EndArea();

			}else{
				if(makeThePackageMenue && !showReceipt){
					// Screen.width/2 is integer division before the float conversion, so a width
					// of 1001 gives 500.
					float windowSizeW = Screen.width/2;
					float windowSizeH = Screen.height/2;
					
					float windowPosXdeny = Screen.width/2-(windowSizeW/2);
					float windowPosYdeny = Screen.height/2-(windowSizeH/2);
					
					// The backdrop extends one padding past the window on the left and right and
					// two paddings above and below.
					GUI.Box (new Rect((windowPosXdeny-GameData.paddingSettingsWindow),(windowPosYdeny-2*GameData.paddingSettingsWindow),(windowSizeW+2*GameData.paddingSettingsWindow),(windowSizeH+4*GameData.paddingSettingsWindow)), string.Empty);
					Rect windowRectDeny = 
						new Rect(windowPosXdeny,
						         windowPosYdeny,
						         windowSizeW,
						         windowSizeH);
					
					GUILayout.BeginArea(windowRectDeny);
					GUILayout.BeginHorizontal();
					switch (GameData.language) 
					{
					case Language.EN: 
						GUILayout.Label("Dear customer. In the 'Specials' tab of our ingame store all the items are real inApp purchase.", GameData.current.stylePurchase);
						break;
					case Language.DE:
						GUILayout.Label("Lieber Kunde, im 'Specials' tab deines Ingame-Store sind alle Gegenstände reale InApp käufe.", GameData.current.stylePurchase);
						break;
					}
					
					string theButtonText = string.Empty;
					switch (GameData.language) 
					{
					case Language.EN: 
						theButtonText = "Buy";
						break;
					case Language.DE:
						theButtonText = "Kaufen";
						break;
					}
					GUILayout.BeginVertical();
					// GUI.Button rectangles are relative to the open layout area, so this fills
					// the lower half of the window's left side.
					if(GUI.Button(new Rect((GameData.paddingSettingsWindow),(windowSizeH/2f),windowSizeW/2f-2*GameData.paddingSettingsWindow,windowSizeH/2f), theButtonText)){
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
						
						// Hands over from the info dialog to the confirmation; with both flags
						// changed, the list stays hidden.
						additionalQuestion = true;
						
						makeThePackageMenue = false;
					}
					GUILayout.EndVertical();
					switch (GameData.language) 
					{
					case Language.EN: 
						theButtonText = "Break";
						break;
					case Language.DE:
						theButtonText = "Abbruch";
						break;
					}
					GUILayout.BeginVertical();
					// Same size as Buy, shifted half a window right. It only closes the dialog,
					// and the list returns on the next frame.
					if(GUI.Button(new Rect((GameData.paddingSettingsWindow+windowSizeW/2f),(windowSizeH/2f),windowSizeW/2f-2*GameData.paddingSettingsWindow,windowSizeH/2f), theButtonText)){
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
						
						makeThePackageMenue = false;
					}
					GUILayout.EndVertical();
					
					GUILayout.EndHorizontal();
					GUILayout.EndArea();
				}
			}
			
			// Checked separately from the list and info branches, because setting
			// additionalQuestion makes the first branch false and clears makeThePackageMenue.
			if(additionalQuestion){
				// The window covers two-thirds of the screen in each direction and is centred.
				float windowSizeW = Screen.width/1.5f;
				float windowSizeH = Screen.height/1.5f;
				
				float windowPosXdeny = Screen.width/2-(windowSizeW/2);
				float windowPosYdeny = Screen.height/2-(windowSizeH/2);
				
				GUI.Box (new Rect((windowPosXdeny-GameData.paddingSettingsWindow),(windowPosYdeny-2*GameData.paddingSettingsWindow),(windowSizeW+2*GameData.paddingSettingsWindow),(windowSizeH+4*GameData.paddingSettingsWindow)), string.Empty);
				
				Rect windowRectDeny = 
					new Rect(windowPosXdeny,
					         windowPosYdeny,
					         windowSizeW,
					         windowSizeH);
				
				GUILayout.BeginArea(windowRectDeny);
				GUILayout.BeginHorizontal();
				
				switch (GameData.language) 
				{
				case Language.EN: 
					// Both languages insert packageName, not the German name.
					GUILayout.Label("Are you sure you want to purchase "+theChoiceObject.packageName+" for "+GetComponent<ShopFunctions>().productList[theChoice].priceString+" now?", GameData.current.stylePurchase);
					break;
				case Language.DE:
					GUILayout.Label("Bist du dir sicher das du "+theChoiceObject.packageName+" für "+GetComponent<ShopFunctions>().productList[theChoice].priceString+" kaufen möchtest?", GameData.current.stylePurchase);
					break;
				}

				GUILayout.BeginVertical();
				// The confirm button's label is the product's price string itself.
				if(GUI.Button(new Rect((GameData.paddingSettingsWindow),(windowSizeH/2f),windowSizeW/2f-2*GameData.paddingSettingsWindow,windowSizeH/2f), GetComponent<ShopFunctions>().productList[theChoice].priceString)){
					
					// Without a chosen package, a localized error message and sound effect 1
					// replace the purchase.
					if(theChoiceObject!=null){

						// Passes the product index; the whole GUI stays hidden while ShopFunctions
						// reports a purchase in progress.
						GetComponent<ShopFunctions>().purchaseItem(theChoice);

					}
					else{
						switch (GameData.language) 
						{
						case Language.EN: 
							GameData.messageText = "Sorry, error in purchase!";
							break;
						case Language.DE:
							GameData.messageText = "Abbruch, Fehler bei der Übertragung!";
							break;
						}
						GameData.current.isMessage = true;

						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(1);
					}
					
					// The confirmation closes either way, and the list returns unless showReceipt
					// is set.
					additionalQuestion = false;
				}
				GUILayout.EndVertical();

				GUILayout.BeginVertical();
				// The label is the same English text in both languages.
				if(GUI.Button(new Rect((GameData.paddingSettingsWindow+windowSizeW/2f),(windowSizeH/2f),windowSizeW/2f-2*GameData.paddingSettingsWindow,windowSizeH/2f), "No, back!")){
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
					
					additionalQuestion = false;
				}
				GUILayout.EndVertical();
				
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
			}

			// Reads theChoiceObject.packageName, so it relies on the selection still being set.
			if(showReceipt){
				
				float windowSizeW = Screen.width/1.5f;
				float windowSizeH = Screen.height/1.5f;
				
				float windowPosXdeny = Screen.width/2-(windowSizeW/2);
				float windowPosYdeny = Screen.height/2-(windowSizeH/2);
				
				GUI.Box (new Rect((windowPosXdeny-GameData.paddingSettingsWindow),(windowPosYdeny-2*GameData.paddingSettingsWindow),(windowSizeW+2*GameData.paddingSettingsWindow),(windowSizeH+4*GameData.paddingSettingsWindow)), string.Empty);
				
				Rect windowRectDeny = 
					new Rect(windowPosXdeny,
					         windowPosYdeny,
					         windowSizeW,
					         windowSizeH);
				
				GUILayout.BeginArea(windowRectDeny);
				GUILayout.BeginHorizontal();
				string theButtonText = string.Empty;
				switch (GameData.language) 
				{
				case Language.EN: 
					// The message takes three quarters of the window height and the button the
					// remaining quarter.
					GUILayout.Label("Thank you for purchasing "+theChoiceObject.packageName+".", GameData.current.stylePurchase, GUILayout.Height(3*(windowSizeH/4)));
					theButtonText = "Back To Shop";
					break;
				case Language.DE:
					GUILayout.Label("Vielen Dank das du "+theChoiceObject.packageName+" gekauft hast.", GameData.current.stylePurchase, GUILayout.Height(3*(windowSizeH/4)));
					theButtonText = "Zurück zum Laden";
					break;
				}
				GUILayout.EndHorizontal();
				
				GUILayout.BeginHorizontal();

				if(GUILayout.Button(theButtonText, GUILayout.Height(windowSizeH/4))){
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);

					// Clears the selection and the receipt before disabling; OnDisable then resets
					// makeThePackageMenue.
					theChoiceObject = null;
					showReceipt = false;

					((MonoBehaviour)this.GetComponent<GUI_PackageChoice_Shop>()).enabled = false;
				}
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
			}
		}else{
			// With no store products, this closes the shop window, shows a localized message and
			// disables the component.
			if(GetComponent<ShopFunctions>().productList.Count==0){
				GetComponent<GUI_ShopScreen>().windowIsOpen = false;
				switch (GameData.language) 
				{
				case Language.EN: 
					GameData.messageText = "No Pack available!";
					break;
				case Language.DE:
					GameData.messageText = "Kein Paket verfügbar!";
					break;
				}
				GameData.current.isMessage = true;
				((MonoBehaviour)this.GetComponent<GUI_PackageChoice_Shop>()).enabled = false;
			}
		}
	}
}
