/*
 * Shows a shop list of boosters filtered by one of four booster types, and a confirmation dialog
 * for buying the selected one. Awake fills boosterList from tagged scene objects when the
 * inspector list is empty. Update scrolls the list by touch drag. OnGUI draws either the filtered
 * list or the buy dialog, depending on makeTheBoosterMenue. Clicking an affordable booster stores
 * its list index in theChoice and sets the flag; the dialog then charges money and harvest points,
 * adds a booster to the active player's inventory and clears the flag. OnDisable also clears it,
 * so the shop reopens on the list rather than the dialog.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;


public class GUI_BoosterChoice_Shop : MonoBehaviour {
	public GUI_BoosterChoice_Shop()
	{
	}

	[Header( "Required - GFX" )]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;
	
	[Header( "Required - Game Data" )]
	private Vector2 scrollPositionBoosterChoice;
	/// <summary>
	/// Order matters here: theChoice is an index into this list, and the three sort buttons reorder
	/// it in place.
	/// </summary>
	public List<GameObject> boosterList;
	/// <summary>
	/// False shows the filtered list and true shows the buy dialog. It becomes true only when the
	/// player clicks a booster they can afford. Buy, cancel and OnDisable set it back to false.
	/// </summary>
	bool makeTheBoosterMenue;
	/// <summary>
	/// Index into boosterList of the booster chosen for purchase; the dialog reads it to get the
	/// name and the prices.
	/// </summary>
	int theChoice;
	
	[Header( "Images Filter & Infoscreen" )]
	public Texture2D growImageOff;
	public Texture2D dryImageOff;
	public Texture2D timeImageOff;
	public Texture2D strengthImageOff;
	public Texture2D healthImageOff;
	
	/// <summary>
	/// The four filter flags. Each filter button sets exactly one of them to true, and isGrow
	/// starts true, so the list first opens on grow boosters.
	/// </summary>
	bool isGrow=true;
	bool isDry;
	bool isStrength;
	bool isHealth;
	
	Texture2D toggleTex;

	/// <summary>
	/// Resets to the list view so a dialog left open is not shown again when the component is
	/// re-enabled.
	/// </summary>
	void OnDisable()
	{
		makeTheBoosterMenue=false;
	}

	/// <summary>
	/// Scans the scene only when no boosters were assigned in the inspector. Every object tagged
	/// Booster must carry Script_Booster, because the result of GetComponent is dereferenced
	/// without a check.
	/// </summary>
	void Awake()
	{
		if (boosterList.Count==0)
		{
			GameObject[] booster= GameObject.FindGameObjectsWithTag("Booster");
			foreach (GameObject aBooster in booster)
			{
				// Only boosters whose booster.displayedInTheShop is true are listed; other tagged
				// objects are skipped.
				if (aBooster.GetComponent<Script_Booster>().booster.displayedInTheShop)
				{
					boosterList.Add(aBooster);
				}
			}
			// Gives a stable starting order by GameObject name, so theChoice indexes match what is
			// drawn until a sort button is pressed.
			boosterList=boosterList.OrderBy(tile => tile.name).ToList<GameObject>();
		}
	}

	/// <summary>
	/// Only the first touch is read, and only while it is in the Moved phase. The vertical delta is
	/// scaled by scrollSpeedSrollviews; for example, a delta of 10 with a speed of 2 moves the
	/// scroll position by 20.
	/// </summary>
	void Update ()
	{
		if (Input.touchCount > 0)
		{
			Touch touch = Input.touches[0]; 
			if (touch.phase == TouchPhase.Moved)
			{
				scrollPositionBoosterChoice.y = scrollPositionBoosterChoice.y + touch.deltaPosition.y*GameData.current.scrollSpeedSrollviews; 
			}
		}
	}

	/// <summary>
	/// Draws nothing while the list is empty or GameData.informationOn is set. Otherwise it picks
	/// exactly one of two views each pass: the list when makeTheBoosterMenue is false, the buy
	/// dialog when it is true.
	/// </summary>
	void OnGUI()
	{
		if( boosterList.Count>0 && !GameData.informationOn )
		{
			GUI.skin=myInfoSkin;
			if (!makeTheBoosterMenue)
			{
				// Here the height is used only to place the filter and sort row. Its top works out
				// to 0.15 of the screen height minus padding; for example, a height of 1000 with
				// padding 10 gives 500 - 300 - 50 - 10 = 140. Screen.height/2 is integer division.
				float width=Screen.width*0.75f;
				float height=Screen.height*0.6f;
				
				// The four filter buttons are spaced Screen.width/5/2 apart, using integer
				// division. At a width of 1080 the step is 108, so the buttons sit at padding,
				// +108, +216 and +324.
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow,Screen.height/2-(height/2)-Screen.height*0.05f-(GameData.paddingSettingsWindow),GameData.buttonSmall,GameData.buttonSmall),growImageOff))
				{
					isGrow=true;
					isDry=false;
					isHealth=false;
					isStrength=false;
					
					makeTheBoosterMenue=false;
				}
				if (isGrow)
				{
					// A green round frame is drawn 3 pixels to the right over the active filter's
					// button, to mark which type is shown.
					GUI.Label(new Rect(GameData.paddingSettingsWindow+3,Screen.height/2-(height/2)-Screen.height*0.05f-(GameData.paddingSettingsWindow),GameData.buttonSmall,GameData.buttonSmall),GameData.ButtonFrameRound_green);
				}
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow+(Screen.width/5/2),Screen.height/2-(height/2)-Screen.height*0.05f-(GameData.paddingSettingsWindow),GameData.buttonSmall,GameData.buttonSmall),dryImageOff))
				{
					isDry=true;
					isGrow=false;
					isHealth=false;
					isStrength=false;
					makeTheBoosterMenue=false;
				}
				if (isDry)
				{
					GUI.Label(new Rect(GameData.paddingSettingsWindow+(Screen.width/5/2)+3,Screen.height/2-(height/2)-Screen.height*0.05f-(GameData.paddingSettingsWindow),GameData.buttonSmall,GameData.buttonSmall),GameData.ButtonFrameRound_green);
				}
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow+2*(Screen.width/5/2),Screen.height/2-(height/2)-Screen.height*0.05f-(GameData.paddingSettingsWindow),GameData.buttonSmall,GameData.buttonSmall),strengthImageOff))
				{
					isStrength=true;
					isGrow=false;
					isHealth=false;
					isDry=false;
					makeTheBoosterMenue=false;
				}
				if (isStrength)
				{
					GUI.Label(new Rect(GameData.paddingSettingsWindow+2*(Screen.width/5/2)+3,Screen.height/2-(height/2)-Screen.height*0.05f-(GameData.paddingSettingsWindow),GameData.buttonSmall,GameData.buttonSmall),GameData.ButtonFrameRound_green);
				}
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow+3*(Screen.width/5/2),Screen.height/2-(height/2)-Screen.height*0.05f-(GameData.paddingSettingsWindow),GameData.buttonSmall,GameData.buttonSmall),healthImageOff))
				{
					isHealth=true;
					isGrow=false;
					isStrength=false;
					isDry=false;
					makeTheBoosterMenue=false;
				}
				if (isHealth)
				{
					GUI.Button(new Rect(GameData.paddingSettingsWindow+3*(Screen.width/5/2),Screen.height/2-(height/2)-Screen.height*0.05f-(GameData.paddingSettingsWindow),GameData.buttonSmall,GameData.buttonSmall),GameData.ButtonFrameRound_green);
				}
				
				// The three sort buttons are right-aligned inside width, each buttonSmall/1.5
				// wide, at offsets of 3, 2 and 1 button-plus-padding steps from the right edge.
				// They are shifted down by buttonSmall/3; for example, a buttonSmall of 90 gives
				// 60-pixel buttons lowered by 30. Their textures come from a GUI_ShopScreen on the
				// same GameObject.
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow+width-(3*((GameData.buttonSmall/1.5f)+(GameData.paddingSettingsWindow)))	,Screen.height/2-(height/2)-Screen.height*0.05f-(GameData.paddingSettingsWindow)+(GameData.buttonSmall/3),(GameData.buttonSmall/1.5f),(GameData.buttonSmall/1.5f)),GetComponent<GUI_ShopScreen>().imageSortAscending))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					// Reorders boosterList in place, so the list shows the new order on the next
					// pass.
					ListSpecialFunctions.SortBoosterListInDirection(boosterList,true);
				}
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow+width-(2*((GameData.buttonSmall/1.5f)+(GameData.paddingSettingsWindow))),Screen.height/2-(height/2)-Screen.height*0.05f-(GameData.paddingSettingsWindow)+(GameData.buttonSmall/3),(GameData.buttonSmall/1.5f),(GameData.buttonSmall/1.5f)),GetComponent<GUI_ShopScreen>().imageSortDescending))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					ListSpecialFunctions.SortBoosterListInDirection(boosterList,false);
				}
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow+width-(1*((GameData.buttonSmall/1.5f)+(GameData.paddingSettingsWindow))),Screen.height/2-(height/2)-Screen.height*0.05f-(GameData.paddingSettingsWindow)+(GameData.buttonSmall/3),(GameData.buttonSmall/1.5f),(GameData.buttonSmall/1.5f)),GetComponent<GUI_ShopScreen>().imageSortShuffle))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					// Shuffle is an extension method on the list; like the sort calls, it changes
					// boosterList itself.
					boosterList.Shuffle<GameObject>();
				}
				
				// The filter and sort buttons above were drawn with myInfoSkin; the list
				// background and rows below use mySkin.
				GUI.skin=mySkin;
				
				// The background box starts 2.5 buttonSmall from the top and reaches down to two
				// paddings above the bottom edge. The layout area is inset one padding inside it.
				// For example, with buttonSmall 90, padding 10 and a height of 1000, the box is at
				// top 225 with height 755, and the area is at top 235 with height 735.
				GUI.Box(new Rect(GameData.paddingSettingsWindow,GameData.buttonSmall*1.5f+(GameData.buttonSmall),width,Screen.height-(GameData.buttonSmall*1.5f)-(GameData.buttonSmall)-2*GameData.paddingSettingsWindow),string.Empty);
				GUILayout.BeginArea(new Rect(2*GameData.paddingSettingsWindow,GameData.buttonSmall*1.5f+(GameData.buttonSmall)+(GameData.paddingSettingsWindow),width-2*GameData.paddingSettingsWindow,Screen.height-(GameData.buttonSmall*1.5f)-(GameData.buttonSmall)-4*GameData.paddingSettingsWindow));
				
				scrollPositionBoosterChoice = GUILayout.BeginScrollView(scrollPositionBoosterChoice);
				
				// Stays false until the first shown row, so dividers are drawn only between rows
				// and never above the first one.
				bool firstEntry=false;
				for (int i=0;i<boosterList.Count;i++)
				{
					
					bool show=false;
					
					// A row is shown only when its booster type matches the active filter flag; a
					// type outside these four cases is never shown.
					switch(boosterList[i].GetComponent<Script_Booster>().booster.boosterType)
					{
					case BoosterType.grow:
						if (isGrow)
						{
							show=true;
						}
						break;
					case BoosterType.dry:
						if (isDry)
						{
							show=true;
						}
						break;
						
					case BoosterType.strength:
						if (isStrength)
						{
							show=true;
						}
						break;
						
					case BoosterType.health:
						if (isHealth)
						{
							show=true;
						}
						break;
					}
					
					if (show)
					{
						if (firstEntry)
						{
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
							GUILayout.Label(GameData.dividerTexture,GameData.current.style);
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
						}
						firstEntry=true;
						
						GUILayout.BeginHorizontal();
						
						// The flag can turn true partway through this loop when a row is clicked.
						// Rows after it in the same pass are then drawn as plain labels instead of
						// buttons.
						if (!makeTheBoosterMenue)
						{
							if (GUILayout.Button(boosterList[i].GetComponent<Script_Booster>().boosterImage,GUILayout.Width(2*GameData.buttonSmall),GUILayout.Height(2*GameData.buttonSmall)))
							{
								GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
								// Both money and harvest points must cover the amount minus the
								// value PlayerManager.GetPlayerEkRabatt returns for that amount.
								// For example, if it returns 5 for a price of 100, at least 95
								// money is needed. The dialog later deducts these same
								// differences.
								if (
									GameData.current.activePlayerData.money>=(boosterList[i].GetComponent<Script_Booster>().booster.price - PlayerManager.GetPlayerEkRabatt(boosterList[i].GetComponent<Script_Booster>().booster.price))
									&& GameData.current.activePlayerData.harvestpoints>=(boosterList[i].GetComponent<Script_Booster>().booster.harvestPoints - PlayerManager.GetPlayerEkRabatt(boosterList[i].GetComponent<Script_Booster>().booster.harvestPoints))
									)
								{
									theChoice=i;
									makeTheBoosterMenue=true;
								}
								else
								{
									// Only EN and DE set a text; any other language keeps the
									// previous messageText but still raises isMessage.
									switch (GameData.language)
									{
									case Language.EN:
										GameData.messageText="Sorry, you don´t have enough money to buy this booster.";
										break;
									case Language.DE:
										GameData.messageText="Du hast nicht genug Geld für diesen Beschleuniger.";
										break;
									}
									GameData.current.isMessage=true;
								}
							}
						}
						else
						{
							GUILayout.Label(boosterList[i].GetComponent<Script_Booster>().boosterImage,GUILayout.Width(2*GameData.buttonSmall),GUILayout.Height(2*GameData.buttonSmall));
						}
						GUILayout.BeginVertical();
						switch (GameData.language)
						{
						case Language.EN:
							GUILayout.Label(boosterList[i].GetComponent<Script_Booster>().booster.boosterName,GameData.current.style);
							break;
						case Language.DE:
							GUILayout.Label(boosterList[i].GetComponent<Script_Booster>().nameDE,GameData.current.style);
							break;
						}
						// A discount of zero shows the plain price string. Otherwise the
						// percentage is prefixed; a discount of 20 gives "-20 % | " followed by
						// the string from makeShorterMoneyStringShop for price and harvest points.
						if (boosterList[i].GetComponent<Script_Booster>().booster.discount==0)
							GUILayout.Label(GUIFunctions.makeShorterMoneyStringShop(boosterList[i].GetComponent<Script_Booster>().booster.price,boosterList[i].GetComponent<Script_Booster>().booster.harvestPoints),GameData.current.styleNoDiscount);
						else
							GUILayout.Label("-"+boosterList[i].GetComponent<Script_Booster>().booster.discount+" % | "+GUIFunctions.makeShorterMoneyStringShop(boosterList[i].GetComponent<Script_Booster>().booster.price,boosterList[i].GetComponent<Script_Booster>().booster.harvestPoints),GameData.current.styleDiscount);
						switch (GameData.language)
						{
						case Language.EN:
							GUILayout.Label(boosterList[i].GetComponent<Script_Booster>().description,GameData.current.styleWhiteLeftSmall);
							break;
						case Language.DE:
							GUILayout.Label(boosterList[i].GetComponent<Script_Booster>().descriptionDE,GameData.current.styleWhiteLeftSmall);
							break;
						}
						GUILayout.EndVertical();
						GUILayout.EndHorizontal();
						GUILayout.Space(GameData.buttonSmall/4);
						GUILayout.BeginHorizontal();
						// Second row: timed boosters, meaning boosterTime is not none, show a time
						// icon, the type icon, and numberOfTime formatted with no decimals
						// followed by the time enum name. Untimed boosters show only the type icon
						// and boostValue as a percentage; for example, 1.5 shows as "+1.50 %".
						switch(boosterList[i].GetComponent<Script_Booster>().booster.boosterType)
						{
						case BoosterType.grow:
							if (boosterList[i].GetComponent<Script_Booster>().booster.boosterTime!=BoosterTime.none)
							{
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(timeImageOff,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(growImageOff,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();
								GUILayout.BeginVertical();
								switch (GameData.language)
								{
								case Language.EN:
									GUILayout.Label(boosterList[i].GetComponent<Script_Booster>().booster.numberOfTime.ToString("0")+" "+boosterList[i].GetComponent<Script_Booster>().booster.boosterTime.ToString(),GUILayout.Width(width/4));
									break;
								case Language.DE:
									// The cast maps BoosterTime to BoosterTimeDE by underlying
									// value, so the members of both enums must line up numerically
									// for the German name to match.
									GUILayout.Label(boosterList[i].GetComponent<Script_Booster>().booster.numberOfTime.ToString("0")+" "+(((BoosterTimeDE)boosterList[i].GetComponent<Script_Booster>().booster.boosterTime)).ToString(),GUILayout.Width(width/4));
									break;
								}
								GUILayout.EndVertical();
							}
							else
							{
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(growImageOff,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();
								GUILayout.BeginVertical();
								GUILayout.Label("+"+boosterList[i].GetComponent<Script_Booster>().booster.boostValue.ToString("0.00")+" %",GUILayout.Width(width/4));
								GUILayout.EndVertical();
							}
							break;
						case BoosterType.dry:
							if (boosterList[i].GetComponent<Script_Booster>().booster.boosterTime!=BoosterTime.none)
							{
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(timeImageOff,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(dryImageOff,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();
								GUILayout.BeginVertical();
								GUILayout.Label(boosterList[i].GetComponent<Script_Booster>().booster.numberOfTime.ToString("0")+" "+boosterList[i].GetComponent<Script_Booster>().booster.boosterTime.ToString(),GUILayout.Width(width/4));
								GUILayout.EndVertical();
							}
							else
							{
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(dryImageOff,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();
								GUILayout.BeginVertical();
								// A negative value already carries its minus sign, so "+" is added
								// only for zero or positive values. For example, -2 shows as
								// "-2.00 %" and 2 shows as "+2.00 %".
								if(boosterList[i].GetComponent<Script_Booster>().booster.boostValue<0)
									GUILayout.Label(boosterList[i].GetComponent<Script_Booster>().booster.boostValue.ToString("0.00")+" %",GUILayout.Width(width/4));
								else
									GUILayout.Label("+"+boosterList[i].GetComponent<Script_Booster>().booster.boostValue.ToString("0.00")+" %",GUILayout.Width(width/4));
								GUILayout.EndVertical();
							}
							break;
						case BoosterType.health:
							if (boosterList[i].GetComponent<Script_Booster>().booster.boosterTime!=BoosterTime.none)
							{
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(timeImageOff,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(healthImageOff,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();
								GUILayout.BeginVertical();
								GUILayout.Label(boosterList[i].GetComponent<Script_Booster>().booster.numberOfTime.ToString("0")+" "+boosterList[i].GetComponent<Script_Booster>().booster.boosterTime.ToString(),GUILayout.Width(width/4));
								GUILayout.EndVertical();
							}
							else
							{
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(healthImageOff,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();
								GUILayout.BeginVertical();
								GUILayout.Label("+"+boosterList[i].GetComponent<Script_Booster>().booster.boostValue.ToString("0.00")+" %",GUILayout.Width(width/4));
								GUILayout.EndVertical();
							}
							break;
						case BoosterType.strength:
							if (boosterList[i].GetComponent<Script_Booster>().booster.boosterTime!=BoosterTime.none)
							{
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(timeImageOff,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(strengthImageOff,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();
								GUILayout.BeginVertical();
								GUILayout.Label(boosterList[i].GetComponent<Script_Booster>().booster.numberOfTime.ToString("0")+" "+boosterList[i].GetComponent<Script_Booster>().booster.boosterTime.ToString(),GUILayout.Width(width/4));
								GUILayout.EndVertical();
							}
							else
							{
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.Label(strengthImageOff,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
								GUILayout.EndVertical();
								GUILayout.BeginVertical();
								GUILayout.Label("+"+boosterList[i].GetComponent<Script_Booster>().booster.boostValue.ToString("0.00")+" %",GUILayout.Width(width/4));
								GUILayout.EndVertical();
							}
							break;
						}
						GUILayout.EndHorizontal();
					}
				}
				GUILayout.EndScrollView();
				GUILayout.EndArea();
			}
			else
			{
				GUI.skin=mySkin;
				// The dialog is half the screen width and a quarter of its height, centred on the
				// screen. At 1920x1080 that gives width 960, height 270, left 480 and top 405,
				// using integer halves.
				float width=Screen.width/2;
				float height=Screen.height/4;
				float left=(Screen.width/2)-(width/2);
				float top=(Screen.height/2)-(height/2);
				
				// The box surrounds the area with one padding to the left and right and two
				// paddings above and below.
				GUI.Box(new Rect(left-GameData.paddingSettingsWindow,top-2*GameData.paddingSettingsWindow,width+2*GameData.paddingSettingsWindow,height+4*GameData.paddingSettingsWindow),string.Empty);
				
				Rect area=new Rect(left,top,width,height);
				// The GUI.Button rects below are placed relative to this area. The Buy button
				// fills the left half and the cancel button the right half, each width/2 minus two
				// paddings wide. The layout groups around them do not affect their position.
				GUILayout.BeginArea(area);
				GUILayout.BeginHorizontal();
				
				GUILayout.BeginVertical();
				
				string label=string.Empty;
				switch (GameData.language)
				{
				case Language.EN:
					label="Buy "+boosterList[theChoice].GetComponent<Script_Booster>().booster.boosterName;
					break;
				case Language.DE:
					label="Kaufe "+boosterList[theChoice].GetComponent<Script_Booster>().booster.boosterName;
					break;
				}
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow,0,width/2-2*GameData.paddingSettingsWindow,height),label))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
					// Deducts the same price-minus-GetPlayerEkRabatt differences that the list
					// click checked, first from money and then from harvest points.
					GameData.current.activePlayerData.money=GameData.current.activePlayerData.money-(boosterList[theChoice].GetComponent<Script_Booster>().booster.price - PlayerManager.GetPlayerEkRabatt(boosterList[theChoice].GetComponent<Script_Booster>().booster.price));
					GameData.current.activePlayerData.harvestpoints=GameData.current.activePlayerData.harvestpoints-(boosterList[theChoice].GetComponent<Script_Booster>().booster.harvestPoints - PlayerManager.GetPlayerEkRabatt(boosterList[theChoice].GetComponent<Script_Booster>().booster.harvestPoints));
					string statText=string.Empty;
					// The purchase stat text is appended to the confirmation only when
					// SetPlayerEinkaufStat returns true; otherwise statText stays empty.
					if (PlayerManager.SetPlayerEinkaufStat(0.01f))
					{
						switch (GameData.language)
						{
						case Language.EN:
							statText="You get + 0.01 Purchase.";
							break;
						case Language.DE:
							statText="Du bekommst +0.01 Einkauf";
							break;
						}
					}
					// The inventory receives the Booster returned by PlantManager.DeepCopyBooster,
					// not the field held by the shop's Script_Booster.
					Booster booster=PlantManager.DeepCopyBooster(boosterList[theChoice].GetComponent<Script_Booster>().booster);
					GameData.current.activePlayerData.inventory.boosters.Add(booster);
					switch (GameData.language)
					{
					case Language.EN:
						GameData.messageText="Now it is your booster."+statText;
						break;
					case Language.DE:
						GameData.messageText="Der Beschleuniger ist Dein."+statText;
						break;
					}
					GameData.current.isMessage=true;
					// Returns to the list view on the next OnGUI pass after the message is raised.
					makeTheBoosterMenue=false;
				}
				
				GUILayout.EndVertical();
				
				switch (GameData.language)
				{
				case Language.EN:
					label="Break";
					break;
				case Language.DE:
					label="Abbruch";
					break;
				}
				GUILayout.BeginVertical();
				// Cancel plays a different effect from Buy and only clears the flag; nothing is
				// charged or added to the inventory.
				if(GUI.Button(new Rect(GameData.paddingSettingsWindow+(width/2),0,width/2-2*GameData.paddingSettingsWindow,height),label))
				{
					GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
					makeTheBoosterMenue=false;
				}
				GUILayout.EndVertical();
				
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
			}
		}	
	}
}
