/*
 * Shows the player's owned timers as a scrollable list and lets the player sell one through a
 * two-step confirmation. It also installs a copy of a timer on the device the player currently has
 * selected. Each inventory entry is matched by device name against the prefabs in the sibling
 * GUI_TimerChoice_Shop component, which provide its image, localized texts and manufacturer
 * details. Two flags pick which screen OnGUI draws: makeTheTimerMenue moves from the list to the
 * Sell/Break menu, and additionalQuestion moves from that menu to the price confirmation.
 * theChoice carries the picked inventory index between frames.
 */
using System;
using UnityEngine;

public class GUI_TimerChoice_Inventory : MonoBehaviour
{
	[Header("Required - GFX")]
	public GUISkin mySkin;

	public GUISkin myInfoSkin;

	[Header("Required - Game Data")]
	private Vector2 scrollPositionTimerChoice;

	private GameObject goPath;

	/// <summary>
	/// True once a list entry has been tapped; OnGUI then draws the Sell/Break menu instead of the
	/// list.
	/// </summary>
	private bool makeTheTimerMenue;

	/// <summary>
	/// Set by the Sell button and cleared by either thumbs button, so it only matters while
	/// makeTheTimerMenue is true.
	/// </summary>
	private bool additionalQuestion;

	/// <summary>
	/// Index into the inventory timer list, kept so the confirmation screen and the sale act on the
	/// entry that was tapped.
	/// </summary>
	private int theChoice;

	/// <summary>
	/// Prefab matched to the inventory entry being drawn; after the list loop it still points at
	/// the tapped or last drawn entry, which the Sell/Break menu reads for its caption.
	/// </summary>
	private GameObject go;

	/// <summary>
	/// Resetting here makes the list the first screen shown when the component is enabled again,
	/// including after a sale disables it.
	/// </summary>
	private void OnDisable()
	{
		this.makeTheTimerMenue = false;
	}

	/// <summary>
	/// A one-finger drag moves the list vertically, scaled by the global scroll speed, because
	/// touch drags do not scroll a GUILayout scroll view on their own.
	/// </summary>
	private void Update()
	{
		if (Input.touchCount > 0)
		{
			Touch touch = Input.touches[0];
			if (touch.phase == TouchPhase.Moved)
			{
				this.scrollPositionTimerChoice.y = this.scrollPositionTimerChoice.y + touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
			}
		}
	}

	private void OnGUI()
	{
		GUI.skin = this.mySkin;
		if (!this.makeTheTimerMenue)
		{
			// The panel is 75% of screen width and 60% of screen height, centred vertically; e.g.
			// on 1000x800 with padding 10 the box is 750x480 at (10,160) and the inner area is
			// (20,170,730,460).
			float num = (float)Screen.width * 0.75f;
			float num2 = (float)Screen.height * 0.6f;
			GUI.Box(new Rect(GameData.paddingSettingsWindow, (float)(Screen.height / 2) - num2 / 2f, num, num2), string.Empty);
			GUILayout.BeginArea(new Rect(2f * GameData.paddingSettingsWindow, (float)(Screen.height / 2) - num2 / 2f + GameData.paddingSettingsWindow, num - 2f * GameData.paddingSettingsWindow, num2 - 2f * GameData.paddingSettingsWindow));
			this.scrollPositionTimerChoice = GUILayout.BeginScrollView(this.scrollPositionTimerChoice, new GUILayoutOption[]
			{
				GUILayout.Width(num - 2f * GameData.paddingSettingsWindow),
				GUILayout.Height(num2 - 2f * GameData.paddingSettingsWindow)
			});
			// Each inventory timer only holds data; the shop prefab with the same deviceName
			// supplies the image and texts drawn for it.
			for (int i = 0; i < GameData.current.activePlayerData.inventory.timer.Count; i++)
			{
				this.go = null;
				foreach (GameObject current in base.GetComponent<GUI_TimerChoice_Shop>().timerList)
				{
					if (GameData.current.activePlayerData.inventory.timer[i].deviceName == current.GetComponent<Script_Timer>().timer.deviceName)
					{
						this.go = current;
						break;
					}
				}
				GUILayout.BeginHorizontal(new GUILayoutOption[0]);
				// Inside this branch makeTheTimerMenue is false, so the image is clickable unless
				// the confirmation flag is still set, in which case it is only shown as a label.
				if (!this.makeTheTimerMenue && !this.additionalQuestion)
				{
					if (GUILayout.Button(this.go.GetComponent<Script_Timer>().deviceImage, new GUILayoutOption[]
					{
						GUILayout.Width(num / 3f),
						GUILayout.Height(num / 3f)
					}))
					{
						base.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
						// The flag change takes effect on the next OnGUI pass, which then draws
						// the Sell/Break menu for index i.
						this.theChoice = i;
						this.makeTheTimerMenue = true;
						// The horizontal group opened above is closed before leaving the loop so
						// the layout groups stay balanced for EndScrollView and EndArea.
						GUILayout.EndHorizontal();
						break;
					}
				}
				else
				{
					GUILayout.Label(this.go.GetComponent<Script_Timer>().deviceImage, new GUILayoutOption[]
					{
						GUILayout.Width(num / 3f),
						GUILayout.Height(num / 3f)
					});
				}
				GUILayout.BeginVertical(new GUILayoutOption[]
				{
					GUILayout.Width(num - num / 2f)
				});
				// Only EN and DE produce a name label; any other language leaves this row empty.
				switch (GameData.language)
				{
				case Language.EN:
					GUILayout.Label(string.Concat(new object[]
					{
						GameData.current.activePlayerData.inventory.timer[i].deviceName,
						" ",
						GameData.current.activePlayerData.inventory.timer[i].maxPower,
						"W"
					}), GameData.current.style, new GUILayoutOption[0]);
					break;
				case Language.DE:
					GUILayout.Label(string.Concat(new object[]
					{
						this.go.GetComponent<Script_Timer>().nameDE,
						" ",
						GameData.current.activePlayerData.inventory.timer[i].maxPower,
						"W"
					}), GameData.current.style, new GUILayoutOption[0]);
					break;
				}
				// The selling value shown is a quarter of the purchase price and harvest points,
				// the same base amounts the sale later pays out.
				GUILayout.Label(GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.timer[i].price / 4f, GameData.current.activePlayerData.inventory.timer[i].harvestPoints / 4f), GameData.current.styleNoDiscount, new GUILayoutOption[0]);
				// Manufacturer block with dividers, names, an optional logo link and a product
				// button, drawn only for timers that have a manufacturer.
				if (this.go.GetComponent<Script_Timer>().deviceManufacturer != DeviceManufacturer.none)
				{
					GUILayout.Space(GameData.buttonSmall / 4f);
					GUILayout.BeginHorizontal(new GUILayoutOption[0]);
					GUILayout.Label(base.GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, new GUILayoutOption[]
					{
						GUILayout.Height(GameData.paddingSettingsWindow),
						GUILayout.Width(num / 3f * 2f - GameData.buttonSmall)
					});
					GUILayout.EndHorizontal();
					GUILayout.BeginHorizontal(new GUILayoutOption[0]);
					GUILayout.BeginVertical(new GUILayoutOption[0]);
					GUILayout.Label(this.go.GetComponent<Script_Timer>().deviceManufacturerName, GameData.current.styleWhiteLeftSmall, new GUILayoutOption[0]);
					GUILayout.EndVertical();
					GUILayout.BeginVertical(new GUILayoutOption[0]);
					GUILayout.Label(this.go.GetComponent<Script_Timer>().typeDesignation, GameData.current.styleWhiteLeftSmall, new GUILayoutOption[0]);
					GUILayout.EndVertical();
					GUILayout.BeginVertical(new GUILayoutOption[0]);
					GUILayout.Label(this.go.GetComponent<Script_Timer>().typeAdditive, GameData.current.styleWhiteLeftSmall, new GUILayoutOption[0]);
					GUILayout.EndVertical();
					GUILayout.EndHorizontal();
					GUILayout.Space(GameData.paddingSettingsWindow);
					GUILayout.BeginHorizontal(new GUILayoutOption[0]);
					if (this.go.GetComponent<Script_Timer>().Logo != null)
					{
						GUILayout.BeginVertical(new GUILayoutOption[0]);
						// The logo is a link only when a URL is set and linkLogo is on; otherwise
						// it is a plain label of the same height.
						if (this.go.GetComponent<Script_Timer>().URL != string.Empty && this.go.GetComponent<Script_Timer>().linkLogo)
						{
							if (GUILayout.Button(this.go.GetComponent<Script_Timer>().Logo, GameData.current.style, new GUILayoutOption[]
							{
								GUILayout.Height(GameData.buttonSmall / 2f)
							}))
							{
								Application.OpenURL(this.go.GetComponent<Script_Timer>().URL);
							}
						}
						else
						{
							GUILayout.Label(this.go.GetComponent<Script_Timer>().Logo, GameData.current.style, new GUILayoutOption[]
							{
								GUILayout.Height(GameData.buttonSmall / 2f)
							});
						}
						GUILayout.EndVertical();
					}
					if (this.go.GetComponent<Script_Timer>().showToProductButton)
					{
						GUILayout.BeginVertical(new GUILayoutOption[0]);
						if (this.go.GetComponent<Script_Timer>().productURL != string.Empty && this.go.GetComponent<Script_Timer>().showToProductButton && GUILayout.Button(base.GetComponent<GUI_RoomScreen>().informationButtonOff, GameData.current.style, new GUILayoutOption[]
						{
							GUILayout.Height(GameData.buttonSmall / 2f)
						}))
						{
							Application.OpenURL(this.go.GetComponent<Script_Timer>().productURL);
						}
						GUILayout.EndVertical();
					}
					GUILayout.EndHorizontal();
					GUILayout.Space(GameData.paddingSettingsWindow);
					GUILayout.BeginHorizontal(new GUILayoutOption[0]);
					GUILayout.Label(base.GetComponent<GUI_ApartmentScreen>().dividerTexture, GameData.current.style, new GUILayoutOption[]
					{
						GUILayout.Height(GameData.paddingSettingsWindow),
						GUILayout.Width(num / 3f * 2f - GameData.buttonSmall)
					});
					GUILayout.EndHorizontal();
				}
				GUILayout.Space(GameData.paddingSettingsWindow);
				switch (GameData.language)
				{
				case Language.EN:
					GUILayout.BeginHorizontal(new GUILayoutOption[0]);
					GUILayout.Label(this.go.GetComponent<Script_Timer>().description, new GUILayoutOption[0]);
					GUILayout.EndHorizontal();
					break;
				case Language.DE:
					GUILayout.BeginHorizontal(new GUILayoutOption[0]);
					GUILayout.Label(this.go.GetComponent<Script_Timer>().descriptionDE, new GUILayoutOption[0]);
					GUILayout.EndHorizontal();
					break;
				}
				GUILayout.EndVertical();
				GUILayout.EndHorizontal();
				// Vertical gap of one eighth of screen height between entries, left out after the
				// last one.
				if (i < GameData.current.activePlayerData.inventory.timer.Count - 1)
				{
					GUILayout.Space((float)(Screen.height / 8));
				}
			}
			GUILayout.EndScrollView();
			GUILayout.EndArea();
		}
		else if (!this.additionalQuestion)
		{
			GUI.skin = this.mySkin;
			// Half the screen wide and a third high, centred; the outer box is widened by the
			// padding on each side around the button area.
			float num3 = (float)(Screen.width / 2);
			float num4 = (float)(Screen.height / 3);
			float x = (float)(Screen.width / 2) - num3 / 2f;
			float y = (float)(Screen.height / 2) - num4 / 2f;
			GUI.Box(new Rect(x - GameData.paddingSettingsWindow, y - GameData.paddingSettingsWindow, num3, num4 + 2f * GameData.paddingSettingsWindow), string.Empty);
			Rect screenRect = new Rect(x, y, num3, num4);
			GUILayout.BeginArea(screenRect);
			string text = string.Empty;
			Language language = GameData.language;
			if (language != Language.EN)
			{
				if (language == Language.DE)
				{
					text = "Verkaufe " + this.go.GetComponent<Script_Timer>().nameDE;
				}
			}
			else
			{
				text = "Sell " + this.go.GetComponent<Script_Timer>().timer.deviceName;
			}
			// The two buttons split the area width in half and take its top half; Sell opens the
			// price confirmation and keeps makeTheTimerMenue set.
			if (GUI.Button(new Rect(0f, 0f, num3 / 2f - 2f * GameData.paddingSettingsWindow, num4 / 2f), text))
			{
				this.additionalQuestion = true;
			}
			language = GameData.language;
			if (language != Language.EN)
			{
				if (language == Language.DE)
				{
					text = "Abbruch";
				}
			}
			else
			{
				text = "Break";
			}
			if (GUI.Button(new Rect(GameData.paddingSettingsWindow + num3 / 2f, 0f, num3 / 2f - 2f * GameData.paddingSettingsWindow, num4 / 2f), text))
			{
				base.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
				// Break returns to the list without changing the inventory.
				this.makeTheTimerMenue = false;
			}
			GUILayout.EndArea();
		}
		else
		{
			// The confirmation uses the info skin and reads the entry at theChoice, not the prefab
			// in go.
			GUI.skin = this.myInfoSkin;
			float num5 = (float)Screen.width / 2f;
			float num6 = (float)Screen.height / 3f;
			float x2 = (float)(Screen.width / 2) - num5 / 2f;
			float y2 = (float)(Screen.height / 2) - num6 / 2f;
			Rect screenRect2 = new Rect(x2, y2, num5, num6);
			GUILayout.BeginArea(screenRect2);
			GUILayout.BeginHorizontal(new GUILayoutOption[0]);
			Language language = GameData.language;
			if (language != Language.EN)
			{
				if (language == Language.DE)
				{
					GUILayout.Label(string.Concat(new string[]
					{
						"Für ",
						GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.timer[this.theChoice].price / 4f, GameData.current.activePlayerData.inventory.timer[this.theChoice].harvestPoints / 4f),
						" verkaufen?"
					}), GameData.current.stylePurchase, new GUILayoutOption[0]);
				}
			}
			else
			{
				GUILayout.Label("Sell for " + GUIFunctions.makeShorterMoneyStringSelling(GameData.current.activePlayerData.inventory.timer[this.theChoice].price / 4f, GameData.current.activePlayerData.inventory.timer[this.theChoice].harvestPoints / 4f), GameData.current.stylePurchase, new GUILayoutOption[0]);
			}
			GUILayout.BeginVertical(new GUILayoutOption[0]);
			// Both thumbs buttons sit in the bottom half of the area, left for confirm and right
			// for cancel, placed with absolute rectangles inside the layout area.
			if (GUI.Button(new Rect(GameData.paddingSettingsWindow, num6 / 2f, num5 / 2f - 2f * GameData.paddingSettingsWindow, num6 / 2f), base.GetComponent<GameGUI>().buttonDaumenHoch))
			{
				base.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
				// The payout is a quarter of the purchase price plus the player's selling bonus on
				// that quarter; e.g. price 100 gives 25 plus GetPlayerVkRabatt(25). Harvest points
				// are handled the same way on the next line.
				GameData.current.activePlayerData.money += GameData.current.activePlayerData.inventory.timer[this.theChoice].price / 4f + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.timer[this.theChoice].price / 4f);
				GameData.current.activePlayerData.harvestpoints += GameData.current.activePlayerData.inventory.timer[this.theChoice].harvestPoints / 4f + PlayerManager.GetPlayerVkRabatt(GameData.current.activePlayerData.inventory.timer[this.theChoice].harvestPoints / 4f);
				string str = string.Empty;
				// When raising the selling stat by 0.01 reports true, a note about it is added to
				// the sale message.
				if (PlayerManager.SetPlayerVerkaufStat(0.01f))
				{
					language = GameData.language;
					if (language != Language.DE)
					{
						str = "You get + 0.01 Selling";
					}
					else
					{
						str = "Du bekommst +0.01 Verkauf";
					}
				}
				// The entry is removed only after both payouts have read its price and harvest
				// points, since removal shifts the indexes of later entries.
				GameData.current.activePlayerData.inventory.timer.RemoveAt(this.theChoice);
				switch (GameData.language)
				{
				case Language.EN:
					GameData.messageText = "The timer was sold." + str;
					break;
				case Language.DE:
					GameData.messageText = "Der Timer wurde verkauft." + str;
					break;
				}
				// Closes the device window and disables this component, whose OnDisable clears
				// makeTheTimerMenue so the list shows next time.
				GameData.current.isMessage = true;
				base.GetComponent<GUI_DeviceScreen>().windowIsOpen = false;
				// This refers to this same component, so OnDisable runs as part of this step.
				base.GetComponent<GUI_TimerChoice_Inventory>().enabled = false;
				this.additionalQuestion = false;
			}
			GUILayout.EndVertical();
			GUILayout.BeginVertical(new GUILayoutOption[0]);
			if (GUI.Button(new Rect(GameData.paddingSettingsWindow + num5 / 2f, num6 / 2f, num5 / 2f - 2f * GameData.paddingSettingsWindow, num6 / 2f), base.GetComponent<GameGUI>().buttonDaumenRunter))
			{
				base.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
				// Cancel goes back to the Sell/Break menu, because makeTheTimerMenue stays true.
				this.additionalQuestion = false;
			}
			GUILayout.EndVertical();
			GUILayout.EndHorizontal();
			GUILayout.EndArea();
		}
	}

	/// <summary>
	/// Installs a deep copy of the given timer on the device selected by the current apartment,
	/// room and space indexes, choosing the target by the active screen name. It only acts when a
	/// shop prefab with the same deviceName exists and the timer's maxPower is at least the
	/// device's power; e.g. maxPower 600 on a 400 W device installs, on a 700 W device it does not.
	/// The copy's on-time is reset to TimeSpan.Zero as a string. Returns true only when a timer was
	/// installed; the inventory itself is not changed here.
	/// </summary>
	public bool makeANewTimer(Device_Timer device)
	{
		bool result = false;
		foreach (GameObject current in base.GetComponent<GUI_TimerChoice_Shop>().timerList)
		{
			if (device.deviceName == current.GetComponent<Script_Timer>().timer.deviceName)
			{
				Device_Timer timer = DeviceManager.DeepCopyTimer(device);
				// Screen names other than these three leave the result false.
				switch (GameData.activeScreenName)
				{
				case "RoofSpace":
					if (device.maxPower >= GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.devicePower)
					{
						GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.Timer = timer;
						GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roofspace[GameData.current.actualRoomSpaceNumber].device.Timer.timeSpanTimerOn = TimeSpan.Zero.ToString();
						result = true;
					}
					break;
				case "RoomSpace":
					if (device.maxPower >= GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.devicePower)
					{
						GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.Timer = timer;
						GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].device.Timer.timeSpanTimerOn = TimeSpan.Zero.ToString();
						result = true;
					}
					break;
				// A pot sits in a room space, so the room-space index picks the pot whose device
				// gets the timer.
				case "PotSpace":
					if (device.maxPower >= GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.devicePower)
					{
						GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.Timer = timer;
						GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].pot.potDevice.Timer.timeSpanTimerOn = TimeSpan.Zero.ToString();
						result = true;
					}
					break;
				}
				// Searching stops at the first prefab with a matching name, whether or not the
				// power check passed.
				break;
			}
		}
		return result;
	}
}
