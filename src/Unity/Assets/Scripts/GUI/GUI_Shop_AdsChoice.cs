/*
 * Runs a shop screen for ad products, drawn with Unity's immediate-mode GUI as four states held in
 * three booleans: product list, info notice, purchase confirmation and receipt. Awake collects the
 * ad-product GameObjects, and OnGUI pairs each one with a store product from
 * ShopFunctions.productList by matching the GameObject name to the product ID. Picking an entry
 * stores its productList index and AdProduct, which the confirmation screen uses for the price and
 * for purchaseItem. Update feeds touch drags into the list's scroll position, and disabling the
 * component closes the screen.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

public class GUI_AdsChoice_Shop : MonoBehaviour
{
	[Header("Required - GFX")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;
	[Header("Required - Game Data")]
	Vector2 scrollPositionAdProductChoice = new Vector2(0,0);
	public List<GameObject> adProductList = new List<GameObject>();
	public bool makeTheAdProductMenue = false;
	/// <summary>
	/// Index into ShopFunctions.productList, not into adProductList, so the price and the purchase
	/// call refer to the same store product.
	/// </summary>
	int theChoice = 0;
	AdProduct theChoiceObject;
	bool additionalQuestion = false;
	public bool showReceipt = false;

	/// <summary>
	/// Clears only the info-screen flag, so the next time the component is enabled it does not
	/// reopen the info notice.
	/// </summary>
	void OnDisable()
	{
		makeTheAdProductMenue = false;
	}

	// Use this for initialization
	void Awake () 
	{
		// A list filled in the Inspector is kept as is; the tag search runs only when it is empty.
		if(adProductList.Count == 0)
		{
			GameObject[] productArray = GameObject.FindGameObjectsWithTag("AdProduct");
			
			foreach(GameObject p in productArray)
			{
				// Objects that are not marked displayedInTheShop are left out.
				if(p.GetComponent<Script_AdProduct>().AdProduct.displayedInTheShop)
				{
					adProductList.Add(p);
				}
			}
			
			// Sort the list
			adProductList = adProductList.OrderBy(tile => tile.name).ToList();
		}
	}

	/// <summary>
	/// A one-finger drag scrolls the list: a delta of 10 pixels with a speed of 2 moves the scroll
	/// position by 20 on y.
	/// </summary>
	void Update()
	{
		// manage scrolling with touch
		if(Input.touchCount > 0)
		{
			Touch touchZero = Input.touches[0];
			if(touchZero.phase == TouchPhase.Moved)
			{
				scrollPositionAdProductChoice.y = scrollPositionAdProductChoice.y+touchZero.deltaPosition.y*GameData.current.scrollSpeedSrollviews;
			}
		}
	}

	void OnGUI()
	{	
		// The screen draws only when store products and ad products both exist, no information
		// overlay is shown and no purchase is running. If any of these is false while productList
		// is not empty, nothing is drawn and the component stays enabled.
		if(GetComponent<ShopFunctions>().productList.Count > 0 && GameData.informationOn == false && adProductList.Count > 0 && GetComponent<ShopFunctions>().m_PurchaseInProgress == false)
		{
			GUI.skin = mySkin;
			
			// ----------------------- AD PRODUCT CHOICE -----------------------
			if((makeTheAdProductMenue == false && additionalQuestion == false) && showReceipt == false)
			{
				float w = Screen.width*0.75f;
				float h = Screen.height*0.85f;

				GUI.Box(new Rect(GameData.paddingSettingsWindow,GameData.buttonSmall*1.5f,w,h),string.Empty);

				GUILayout.BeginArea(new Rect(2f * GameData.paddingSettingsWindow,GameData.buttonSmall*1.5f + GameData.paddingSettingsWindow,w-2f*GameData.paddingSettingsWindow,h-2f*GameData.paddingSettingsWindow));
				scrollPositionAdProductChoice=GUILayout.BeginScrollView(scrollPositionAdProductChoice);
				bool addSpace = false;
				// The outer loop follows productList order, so entries appear in store order. An
				// ad product whose name matches no product ID is never drawn.
				for(int i = 0; i < GetComponent<ShopFunctions>().productList.Count; i++)
				{
					foreach (GameObject p in adProductList)
					{
						AdProduct thisAd = p.GetComponent<Script_AdProduct>().AdProduct;
						if(thisAd.displayedInTheShop)
						{
							if(p.name == GetComponent<ShopFunctions>().productList[i].ID)
							{
								// addSpace becomes true after the first drawn entry, so dividers
								// appear only between entries and never above the first.
								if(addSpace)
								{
									GUILayout.Space(GameData.buttonSmall/4);
									GUILayout.BeginHorizontal();
									GUILayout.Label(GameData.dividerTexture,GameData.current.style);
									GUILayout.EndHorizontal();
									GUILayout.Space(GameData.buttonSmall/4);
								}
								addSpace = true;
								
								GUILayout.BeginHorizontal();
								if(GUILayout.Button(p.GetComponent<Script_AdProduct>().AdProductImage,GUILayout.Width(2*GameData.buttonSmall),GUILayout.Height(2*GameData.buttonSmall)))
								{
									GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
									// Saving i, and not the adProductList position, lets later
									// screens index productList directly.
									theChoice = i;
									theChoiceObject = p.GetComponent<Script_AdProduct>().AdProduct;
									makeTheAdProductMenue = true;
								}
								
								GUILayout.Space(GameData.buttonSmall/2);
								
								GUILayout.BeginVertical();
								
								switch(GameData.language)
								{
								case Language.EN:
									GUILayout.Label(thisAd.adName,GameData.current.style);	
									// A zero discount shows the plain price. Otherwise the price
									// is prefixed: with a discount of 20 the label reads "-20% | "
									// followed by the unchanged priceString.
									if(thisAd.discount == 0)
									{
										GUILayout.Label(GetComponent<ShopFunctions>().productList[i].priceString,GameData.current.styleNoDiscount);	
									}
									else
									{
										GUILayout.Label("-"+thisAd.discount.ToString()+"% | "+GetComponent<ShopFunctions>().productList[i].priceString,GameData.current.styleDiscount);	
									}
									GUILayout.Label(p.GetComponent<Script_AdProduct>().description,GameData.current.styleWhiteLeftSmall);
									break;
								case Language.DE:
									GUILayout.Label(p.GetComponent<Script_AdProduct>().nameDE,GameData.current.style);	
									if(thisAd.discount == 0)
									{
										GUILayout.Label(GetComponent<ShopFunctions>().productList[i].priceString,GameData.current.styleNoDiscount);	
									}
									else
									{
										GUILayout.Label("-"+thisAd.discount.ToString()+"% | "+GetComponent<ShopFunctions>().productList[i].priceString,GameData.current.styleDiscount);	
									}
									GUILayout.Label(p.GetComponent<Script_AdProduct>().descriptionDE,GameData.current.styleWhiteLeftSmall);
									break;
								}
								GUILayout.EndVertical();
								GUILayout.EndHorizontal();
							}
						}
						
						
					}
				}
				GUILayout.EndScrollView();
				GUILayout.EndArea();
				
			}
			// ----------------------- INFO SCREEN -----------------------
			else if(makeTheAdProductMenue && showReceipt == false)
			{
				// A centred half-screen panel: on a 1920x1080 screen w=960, h=540, x=480 and
				// y=270. The box extends one padding to the sides and two paddings above and
				// below.
				float w = Screen.width/2;
				float h = Screen.height/2;
				
				float x = Screen.width/2 - w/2;
				float y = Screen.height/2 - h/2;
				
				GUI.Box(new Rect(x - GameData.paddingSettingsWindow,y - 2*GameData.paddingSettingsWindow,w + 2*GameData.paddingSettingsWindow,h + 4*GameData.paddingSettingsWindow),string.Empty);
				
				Rect areaSizeAdChoice = new Rect(x,y,w,h);
				GUILayout.BeginArea(areaSizeAdChoice);
				GUILayout.BeginHorizontal();
				switch(GameData.language)
				{
				case Language.EN:
					GUILayout.Label("Dear customer. In this store all the items are real inApp purchase.",GameData.current.stylePurchase);
					break;
				case Language.DE:
					GUILayout.Label("Lieber Kunde, im diesem Laden sind alle Gegenstände reale InApp käufe.",GameData.current.stylePurchase);
					break;
				}
				string stringButton = String.Empty;
				switch(GameData.language)
				{
				case Language.EN:
					stringButton = "Buy";
					break;
				case Language.DE:
					stringButton = "Kaufen";
					break;
				}
				
				GUILayout.BeginVertical();
				// GUI.Button rects inside BeginArea are relative to the area, so both buttons fill
				// its lower half, split into left and right.
				if(GUI.Button(new Rect( GameData.paddingSettingsWindow, h/2, w/2 - 2*GameData.paddingSettingsWindow, h/2), stringButton))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					// Moving from the info notice to confirmation. The confirmation block is a
					// separate if, so it is drawn in this same OnGUI pass.
					additionalQuestion = true;
					makeTheAdProductMenue = false;
				}
				GUILayout.EndVertical();
				
				switch(GameData.language)
				{
				case Language.EN:
					stringButton = "Break";
					break;
				case Language.DE:
					stringButton = "Abbruch";
					break;
				}
				GUILayout.BeginVertical();
				if(GUI.Button(new Rect( GameData.paddingSettingsWindow + w/2, h/2, w/2 - 2*GameData.paddingSettingsWindow, h/2), stringButton))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
					// Clearing the flag returns to the list on the next pass.
					makeTheAdProductMenue = false;
				}
				GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
			}
			// ----------------------- Additonal Question Screen -----------------------
			if(additionalQuestion)
			{
				// Dividing by 1.5 gives two thirds of the screen: 1920 wide gives w=1280 and
				// x=320.
				float w = (Screen.width/1.5f);
				float h = (Screen.height/1.5f);
				
				float x = Screen.width/2 - w/2;
				float y = Screen.height/2 - h/2;
				GUI.Box(new Rect(x - GameData.paddingSettingsWindow,y - 2*GameData.paddingSettingsWindow,w + 2*GameData.paddingSettingsWindow,h + 4*GameData.paddingSettingsWindow),string.Empty);
				Rect areaSizeAdditionalQuestion = new Rect(x,y,w,h);
				GUILayout.BeginArea(areaSizeAdditionalQuestion);
				GUILayout.BeginHorizontal();
				switch(GameData.language)
				{
				case Language.EN:
					GUILayout.Label("Are you sure you want to purchase "+theChoiceObject.adName+ " for "+GetComponent<ShopFunctions>().productList[theChoice].priceString+" now?",GameData.current.stylePurchase);
					break;
				case Language.DE:
					GUILayout.Label("Bist du dir sicher das du "+theChoiceObject.adName+ " für "+GetComponent<ShopFunctions>().productList[theChoice].priceString+" kaufen willst?",GameData.current.stylePurchase);
					break;
				}
				GUILayout.BeginVertical();
				// The confirm button is labelled with the product's price string.
				if(GUI.Button(new Rect( GameData.paddingSettingsWindow, h/2, w/2 - 2*GameData.paddingSettingsWindow, h/2), GetComponent<ShopFunctions>().productList[theChoice].priceString))
				{
					if(theChoiceObject != null)
					{
						// purchaseItem receives the productList index stored when the entry was
						// picked.
						GetComponent<ShopFunctions>().purchaseItem(theChoice);
					}
					else
					{
						switch(GameData.language)
						{
						case Language.EN:
							GameData.messageText = "Sorry, an error occured while processing your purchase!";
							break;
						case Language.DE:
							GameData.messageText = "Abbruch, Fehler bei der Übertragung!";
							break;
						}
						GameData.current.isMessage = true;
						GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(1);
					}
					// Cleared whether or not a purchase started. With makeTheAdProductMenue
					// already false, the next pass shows the list again unless showReceipt is set.
					additionalQuestion = false;
				}
				GUILayout.EndVertical();
				
				string stringButton = String.Empty;
				switch(GameData.language)
				{
				case Language.EN:
					stringButton = "No, back!";
					break;
				case Language.DE:
					stringButton = "Abbruch";
					break;
				}
				GUILayout.BeginVertical();
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow + w/2, h/2, w/2 - 2*GameData.paddingSettingsWindow, h/2), stringButton))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
					// Backing out here returns straight to the list, not to the info notice.
					additionalQuestion = false;
				}
				GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
			}
			// ----------------------- RECEIPT -----------------------
			if(showReceipt)
			{
				// The label takes three quarters of the area height and the button the remaining
				// quarter.
				GUI.depth = 0;
				float w = (Screen.width/1.5f);
				float h = (Screen.height/1.5f);
				
				float x = Screen.width/2 - w/2;
				float y = Screen.height/2 - h/2;
				
				GUI.Box(new Rect(x - GameData.paddingSettingsWindow,y - 2*GameData.paddingSettingsWindow,w + 2*GameData.paddingSettingsWindow,h + 4*GameData.paddingSettingsWindow),string.Empty);
				Rect areaSizeAdReceipt = new Rect(x,y,w,h);
				GUILayout.BeginArea(areaSizeAdReceipt);
				GUILayout.BeginHorizontal();
				string stringButton = String.Empty;
				switch(GameData.language)
				{
				case Language.EN:
					GUILayout.Label("Thank you for purchasing "+theChoiceObject.adName+ ".", GameData.current.stylePurchase, GUILayout.Height(3f*(h/4f)));
					stringButton = "Back To Shop";
					break;
				case Language.DE:
					GUILayout.Label("Vielen Dank das du "+theChoiceObject.adName+ " gekauft hast.", GameData.current.stylePurchase, GUILayout.Height(3f*(h/4f)));
					stringButton = "Zurück zum Laden";
					break;
				}
				GUILayout.EndHorizontal();
				GUILayout.BeginHorizontal();
				if(GUILayout.Button(stringButton, GUILayout.Height(h/4f)))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					// Releases the chosen product and disables the component, so OnGUI stops
					// drawing. OnDisable then clears the info-screen flag.
					theChoiceObject = null;
					showReceipt = false;
					GetComponent<GUI_AdsChoice_Shop>().enabled = false;
				}
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
			}
			
		}
		else if(GetComponent<ShopFunctions>().productList.Count == 0)
		{
			// Marks the surrounding shop window as closed, posts a localized message and turns
			// this screen off.
			GetComponent<GUI_ShopScreen>().windowIsOpen = false;
			switch(GameData.language)
			{
			case Language.EN:
				GameData.messageText = "No Packs available!";
				break;
			case Language.DE:
				GameData.messageText = "Keine Pakete verfügbar!";
				break;
			}
			GameData.current.isMessage = true;
			GetComponent<GUI_AdsChoice_Shop>().enabled = false;
		}
	}// OnGUI
}// script
