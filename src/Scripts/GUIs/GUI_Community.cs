/*
 * Draws a community screen with Unity's immediate-mode GUI. It has three tabs, picked with round
 * buttons on the left: a player and guild menu, four ranking tables, and a section for messages
 * and money bags. OnEnable starts HSController coroutines for rankings, the guild list, guild
 * members, messages and sent objects. OnGUI then renders whatever the public table strings, arrays
 * and lists currently hold, and shows a wait or connect hint while a table is still empty.
 * Navigation is kept entirely in boolean flags: clicks flip them, OnGUI reads them to choose
 * panels and confirmation dialogs, and Update and closeTheScreen unwind them one level at a time.
 * Touch drags in Update move the scroll positions the panels use.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GUI_Community : MonoBehaviour {
	
	/// <summary>
	/// mySkin styles the buttons and the bottom and top bars, and myInfoSkin styles the content
	/// panels and dialogs. OnGUI switches GUI.skin back and forth between them many times per pass,
	/// so any new drawing code should set the skin it needs rather than assume the current one.
	/// </summary>
	[Header("Required - Graphics")]
	public GUISkin mySkin;
	public GUISkin myInfoSkin;
	
	[Header("Standard Icons Room")]
	public Texture2D moneyIconTexture;
	public Texture2D harvestPointsIconTexture;
	public Texture2D dividerTexture;
	
	[Header("Standard Buttons Room")]
	public Texture2D backButtonIconTextureOff;
	public Texture2D informationButtonOff;
	public Texture2D showPlayerMenueButtonOff;
	public Texture2D showRankingMenueButtonOff;
	
	/// <summary>
	/// One of the three tab flags, together with isPlayerMenue and isMessageMenue. Each tab button
	/// sets its own flag true and the other two false, so at most one tab's panels are drawn. The
	/// player tab starts as the default.
	/// </summary>
	bool isRankingMenue;
	public Texture2D showMessageMenueButtonOff;
	public Texture2D getNewMessageButtonOff;
	public Texture2D getNewMessageButtonOn;
	public Texture2D deleteButton;
	public Texture2D deleteAllButton;
	public Texture2D answerButton;
	public Texture2D buttonForward;
	public Texture2D buttonBackward;
	public Texture2D imageMoneyBag_Off;
	public Texture2D imagePlus_Off;
	public Texture2D imagePlus_On;
	public Texture2D imageMinus_Off;
	public Texture2D imageMinus_On;
	public Texture2D imageRefresh;
	public Texture2D imageRefresh_On;
	public Texture2D imageUndo;
	
	bool isMessageMenue;
	private bool isPlayerMenue = true; //Default
	
	/// <summary>
	/// OnGUI draws one choice button per texture in the right-hand column and numbers them from 1.
	/// Positions 1 to 4 select the experience, latest, playtime and richest tables; extra textures
	/// draw buttons that select nothing. The information overlay reads entries 0 to 3 by index, so
	/// this list needs at least four textures while that overlay is open on this tab.
	/// </summary>
	public List<Texture2D> RankingMenueChoiceButtonsOff;
	private Vector2 scrollPositionRankingMenueChoice;
	
	/// <summary>
	/// Choice buttons for the message tab. Positions 1 to 4 pick post box, write message, money
	/// account and send money. The information overlay reads indices 0 to 3 directly.
	/// </summary>
	public List<Texture2D> MessageMenueChoiceButtonsOff;
	private Vector2 scrollPositionMessageMenueChoice;
	
	/// <summary>
	/// Choice buttons for the player tab. Positions 1 to 3 pick stats, guild functions and guild
	/// hall. The information overlay reads indices 0 to 2 directly.
	/// </summary>
	public List<Texture2D> PlayerMenueChoiceButtonsOff;
	private Vector2 scrollPositionPlayerMenueChoice;
	/// <summary>
	/// Scratch texture that is reassigned just before each two-state button (reload, refresh, plus,
	/// minus) is drawn, so it never carries meaning between controls.
	/// </summary>
	private Texture2D toggleTex;
	
	/// <summary>
	/// Preformatted ranking text, shown as one label inside a scroll view. An empty string means
	/// nothing has been loaded yet: OnEnable and ranking choice 1 request data only while it is
	/// empty, and the forward page button empties it first so the wait hint shows until new text
	/// arrives.
	/// </summary>
	public string highScoreTable;
	[Header("Monitor - Current HighScore")]
	public int numberOfViewingItems = 20;
	/// <summary>
	/// Start row of the experience ranking page. The back button only acts while this is above 0,
	/// so the first page never asks for a negative offset.
	/// </summary>
	public int currentHighscoreFrom;
	
	public string latestGamersTable;
	public int currentLatestGamersFrom;
	
	public string playtimeGamersTable;
	public int currentPlaytimeGamersFrom;
	
	public string richestGamersTable;
	public int currentRichestGamersFrom;
	
	private Vector2 scrollPositionInformations;
	/// <summary>
	/// Public flag checked by the player tab in OnGUI. When it is found true, the guild named in
	/// guildname is registered for the player, the member list is reloaded and the flag is cleared,
	/// so each true value is acted on once. This class never sets it true itself.
	/// </summary>
	public bool isGuildInDbCheck;
	/// <summary>
	/// Name of the guild clicked in the join list. The join dialog shows it, and the checkJoining
	/// step copies it into the player's guildName and then sets it to null.
	/// </summary>
	private string theCheckString;
	public bool joinOrMakeGuild;
	private bool isPlayerStats = true; //Default
	private bool guildinfos;
	private Vector2 scrollPositionGuildInfos;
	public bool joinAGuild;
	/// <summary>
	/// Public flag consumed by the player tab. When it is true, the join is applied locally and on
	/// the server in one pass, and then the flag is cleared. This class itself never sets it true.
	/// </summary>
	public bool checkJoining;
	private bool deleteAGuildMember;
	/// <summary>
	/// Names of the player's guild members. A zero-length array is treated as "not loaded":
	/// OnEnable requests the list, and the various panels show a placeholder. Removing a member
	/// overwrites that entry with "DELETED", which the delete and recipient lists skip.
	/// </summary>
	public string[] currentGuildMembersTable;
	private Vector2 scrollPositionGuildMemberList;
	/// <summary>
	/// Names shown in the join-a-guild list for the page starting at currentGuildTableFrom.
	/// OnEnable requests a page only while the array is empty.
	/// </summary>
	public string[] currentGuildTable;
	public int currentGuildTableFrom;
	private Vector2 scrollPositionGuildList;
	
	private string deleteMemberName;
	/// <summary>
	/// Shared index counter for two loops. In the delete-member list it ends up holding the array
	/// index of the clicked name, because the loop breaks on the click. The list is then hidden, so
	/// the value survives until the confirm dialog writes "DELETED" at that index. For example,
	/// with members [A, self, B], clicking B leaves it at 2.
	/// </summary>
	private int theChoice;
	private bool additionalQuestionDeleteMember;
	private bool additionalQuestionDeleteGuild;
	private bool additionalQuestionNewGuild;
	private bool additionalQuestionJoinGuild;
	private bool additionalQuestionLeaveGuild;
	/// <summary>
	/// Text typed as the new guild's name. The text field caps it at 25 characters, and the found
	/// button requires at least 3.
	/// </summary>
	private string guildname = string.Empty;
	
	private Vector2 scrollPositionHighscore; 
	private bool isHighscore = true;
	private bool isLatestGamers;
	private Vector2 scrollPositionLatestGamers;
	private bool isPlayTimeGamers;
	private Vector2 scrollPositionPlayTimeGamers;
	private bool isRichestGamers;
	private Vector2 scrollPositionRichestGamers;
	private bool isPostBox = true;
	public bool isReadingMessages;
	private Vector2 scrollPositionPostBox;
	private bool isWriteMember;
	/// <summary>
	/// Post box contents. The post box draws them from the last entry to the first, so the last
	/// item in the list appears at the top.
	/// </summary>
	public List<Message> DBMessages = new List<Message>();
	/// <summary>
	/// Draft message. Its Sender field holds the recipient being written to, not the author. The
	/// delete-member confirmation also overwrites this draft with its removal notice.
	/// </summary>
	public Message currentMessage;
	public bool isSendingMessage;
	public bool isReadingMessage;
	private bool isChoosingSender;
	private bool sendToAllMembers;
	public bool isNewMessages;
	public bool isAnswerMessage;
	public bool isDeletingMessage;
	/// <summary>
	/// Index into DBMessages of the message chosen for deletion. It is handed to
	/// HSController.DeleteMessageFromArray, which is retried on every OnGUI pass until it returns
	/// true.
	/// </summary>
	private int deleteNumber;
	/// <summary>
	/// Message price, recomputed each pass from the player's kontaktfähigkeit as
	/// round(2·(100−k)/100, 2). It falls to 0 at k = 100. Only half of it is shown and charged;
	/// with k = 50 the price is 1 and non-masters pay 0.5.
	/// </summary>
	private float costs;
	private bool additionalQuestionPostBox;
	private bool isObjectToMember;
	private bool isObjectFromMember;
	public bool isSendingObject;
	public bool isReadingObjects;
	public bool isNewObjects;
	public bool isDeletingObject;
	/// <summary>
	/// Money bag being composed or forwarded. The amounts are kept as strings and parsed with
	/// Convert.ToInt16 by the plus and minus buttons and the send check. They must stay numeric
	/// text, because an empty string would make that conversion throw; that is why every reset
	/// writes "0".
	/// </summary>
	public SendObject currentSendObject = new SendObject();
	public List<SendObject> DBSendObjects = new List<SendObject>();
	/// <summary>
	/// Scroll position shared by the bank list and the recipient list for forwarding a bag. It is
	/// reset to zero when forwarding starts, so the recipient list opens at its top.
	/// </summary>
	private Vector2 scrollPositionCommunityBankMoneypackList = Vector2.zero;
	/// <summary>
	/// Throttle for the held plus and minus RepeatButtons. A step sets it true and starts WaitCor,
	/// which clears it 0.1 s later, so holding a button changes the amount about ten times a second
	/// instead of on every GUI event.
	/// </summary>
	private bool controlbool;
	/// <summary>
	/// Pressed-look flags for the plus and minus buttons. Each is set while its RepeatButton
	/// reports held. Update clears all four in any frame with no active touch.
	/// </summary>
	private bool actionButtonAdd;
	private bool actionButtonAddWP;
	private bool actionButtonSubtract;
	private bool actionButtonSubtractWP;
	/// <summary>
	/// deleteBag and sendBag record the action chosen for the bank entry at bagChoiceIndex.
	/// deleteBag is cleared before the list is drawn on each pass and acted on after it; sendBag
	/// switches the view to the recipient list until it is reset.
	/// </summary>
	private bool deleteBag;
	private bool sendBag;
	private int bagChoiceIndex;
	
	/// <summary>
	/// Timer for the throttle. It is started by its string name, so renaming this method would
	/// silently stop controlbool from ever being cleared, and the plus and minus buttons would then
	/// work only once.
	/// </summary>
	IEnumerator WaitCor() {
		yield return new WaitForSeconds(.1f);
		controlbool = false;
	}
	
	/// <summary>
	/// Runs each time the screen is enabled. It records the achievement step, repeats the
	/// GUI_RoomScreen calls for an active move or turn mode, and then requests data. Rankings, the
	/// player count, the guild list and guild members are requested only while still empty or zero.
	/// Messages and sent objects are read again on every enable.
	/// </summary>
	void OnEnable(){
		ArchivementManager.SetToInvOrSetStep("EnterInternetCafe");
		if(GameData.isMoveObject){
			GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
		}
		if(GameData.isTurnObject){
			GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
		}
		if(highScoreTable == string.Empty){
			StartCoroutine(GetComponent<HSController>().GetHighScores(currentHighscoreFrom, numberOfViewingItems));
		}
		// A player count of zero is taken to mean "not fetched yet". The experience ranking prints
		// it in "rank of count".
		if(GameData.currentNumberOfPlayers == 0){
			StartCoroutine(GetComponent<HSController>().GetNumberOfPlayersDB());
		}
		if(currentGuildTable.Length == 0){
		StartCoroutine(GetComponent<HSController>().DBGuildList(GameData.current.activePlayerData.playerName, currentGuildTableFrom, numberOfViewingItems));
		}
		// The member list is only requested for a player who has a guild name. Leaving a guild
		// resets the array to empty, so it will not be fetched again until the player joins
		// another guild.
		if(currentGuildMembersTable.Length == 0 && GameData.current.activePlayerData.guildName != string.Empty){
		StartCoroutine(GetComponent<HSController>().DBGuildMemberList(GameData.current.activePlayerData.playerName));
		}
		GetComponent<HSController>().CheckNet();
		StartCoroutine(GetComponent<HSController>().ReadMessagesFromDB());
		StartCoroutine(GetComponent<HSController>().ReadObjectsFromDB());
		// Resets the send amounts to "0" so the plus and minus buttons can parse them with
		// Convert.ToInt16 from the first press onward.
		currentSendObject.ObjectValuewp = "0";
		currentSendObject.ObjectValuemp = "0";
	}
	
	/// <summary>
	/// Makes the same GUI_RoomScreen calls as OnEnable for move and turn modes, and switches the
	/// information overlay off so the next visit starts without it.
	/// </summary>
	void OnDisable(){
		if(GameData.isMoveObject){
			GetComponent<GUI_RoomScreen>().SetMoveObjectPosition();
		}
		if(GameData.isTurnObject){
			GetComponent<GUI_RoomScreen>().SetTurnObjectPosition();
		}
		GameData.informationOn = false;
	}
	
	/// <summary>
	/// Public switch for the one-time notice popup drawn at the end of OnGUI. While it is set,
	/// Cancel closes the popup before anything else, and Start hides the stats panel behind it.
	/// </summary>
	public bool isUpdate;
	private Vector2 scrollPositionUpdateInformations;
	/// <summary>
	/// Start runs once, before the first frame after the first enable. So only the initial value of
	/// isUpdate suppresses the stats panel; the popup's close button turns the stats back on.
	/// </summary>
	void Start (){
		
		if(isUpdate){
			isPlayerStats = false;
		}
	
	} 
	
	void Update () 
	{
		// Cancel closes one thing at a time, in priority order: the notice popup, then the
		// information overlay, then whatever closeTheScreen unwinds (a dialog, a sub-list or
		// finally the whole screen).
		if(Input.GetButtonDown("Cancel")){
			if(isUpdate){
				isUpdate = false;
			} else if(GameData.informationOn){
				GameData.informationOn = false;
			} else {
				closeTheScreen();
			}
		}
		// Only the first touch is used. Its vertical drag, multiplied by the user's scroll speed,
		// is added to the scroll position of the panel under the finger. The overlay and the
		// notice popup take precedence, and within a tab the horizontal position decides between
		// the content area and the right-hand column.
		if(Input.touchCount > 0){
			Touch theTouch = Input.touches[0];
			if(theTouch.phase == TouchPhase.Moved){
				if(GameData.informationOn){
					scrollPositionInformations.y += theTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
				} else if(isUpdate){
					scrollPositionUpdateInformations.y += theTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
				} else if(isPlayerMenue){
					// The boundary is the left edge of the right-hand choice column. With a
					// 1000-pixel-wide screen, Screen.width/5 is 200 (integer division), so touches
					// left of x = 800 scroll the content. To the right, the join or delete list is
					// scrolled if it is open, because those lists hide the column; otherwise the
					// choice list is scrolled.
					if(theTouch.position.x < Screen.width - Screen.width/5){
						if(guildinfos){
							scrollPositionGuildInfos.y += theTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
						}
					} else if(joinAGuild){
						scrollPositionGuildList.y += theTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
					} else if(deleteAGuildMember){
						scrollPositionGuildMemberList.y += theTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
					}
					else{
						scrollPositionPlayerMenueChoice.y += theTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
					}
				} else if(isRankingMenue){
					if(theTouch.position.x < Screen.width - Screen.width/5){
						if(isHighscore){
						scrollPositionHighscore.y += theTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
						} else if(isLatestGamers){
						scrollPositionLatestGamers.y += theTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
						} else if(isPlayTimeGamers){
						scrollPositionPlayTimeGamers.y += theTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
						} else if(isRichestGamers){
						scrollPositionRichestGamers.y += theTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
						} 
					} else {
						scrollPositionRankingMenueChoice.y += theTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
					}
				} else if(isMessageMenue){
					if(theTouch.position.x < Screen.width - Screen.width/5){
						if(isPostBox){
							scrollPositionPostBox.y += theTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
						} else if(isObjectFromMember){
							scrollPositionCommunityBankMoneypackList.y += theTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
						}
					} else {
						scrollPositionMessageMenueChoice.y += theTouch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
					}
				}
			}
		} else {
			actionButtonAdd = false;
			actionButtonAddWP = false;
			actionButtonSubtract = false;
			actionButtonSubtractWP = false;
		}
	}
	/// <summary>
	/// OnGUI runs once per GUI event, so several times per frame (layout, repaint, input). Every
	/// state change therefore happens inside a click handler or a one-shot flag check. Each Begin
	/// call must be matched by its End on every branch taken during a pass, or Unity's layout
	/// throws errors.
	/// </summary>
	void OnGUI ()
	{ // START ON GUI
		GUI.skin = mySkin;
		// Width of one side column: a fifth of the screen, computed with integer division. At 1024
		// pixels wide this is 204. The centre panels are sized as the screen width minus two of
		// these columns minus padding.
		float funcTabPlayerStatsWidth = Screen.width/5;
		// Height reserved for the top info bar and the bottom button row. Side and centre panels
		// start below guiButtonSize plus padding and end the same distance above the bottom.
		float guiButtonSize = GameData.buttonSmall * 1.5f;
		// Toggles the information overlay and plays effect 0. While the overlay is on, it replaces
		// every tab panel drawn in the else branch below.
		if (GUI.Button(new Rect ((16f*GameData.buttonSmall) - 2f*GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), informationButtonOff))
		{
			GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
			GameData.informationOn = ! GameData.informationOn;
		}
		if(GameData.informationOn){
			// staticImage
			GUI.Label(new Rect ((16f*GameData.buttonSmall)- 2f*GameData.paddingSettingsWindow +3f, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
			GUI.Box(new Rect(GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, Screen.width - 2f*GameData.paddingSettingsWindow, Screen.height-guiButtonSize-2f*GameData.paddingSettingsWindow),string.Empty);
			GUILayout.BeginArea(new Rect(4f*GameData.paddingSettingsWindow, 4f*GameData.paddingSettingsWindow, Screen.width - 4f*GameData.paddingSettingsWindow, Screen.height-guiButtonSize-4f*GameData.paddingSettingsWindow));
				scrollPositionInformations = GUILayout.BeginScrollView(scrollPositionInformations);
					GUILayout.BeginHorizontal();
						// Only the EN and DE cases draw anything. Any other language value leaves
						// this row, and every other switch on GameData.language in this class,
						// empty.
						switch(GameData.language){
							case Language.EN:
								GUILayout.Label("Hi "+GameData.current.activePlayerData.playerName + ". Welcome to the Plants & Flowers Community.", GameData.current.style);
								break;
							case Language.DE:
								GUILayout.Label("Hallo "+GameData.current.activePlayerData.playerName + ". Willkommen in der Plants & Flowers Community.", GameData.current.style);
								break;
						}
					GUILayout.EndHorizontal();
					GUILayout.Space(GameData.buttonSmall/2);
					GUILayout.BeginHorizontal();
						GUILayout.BeginVertical();
							GUILayout.Label(showPlayerMenueButtonOff,GUILayout.Width(GameData.buttonSmall*2), GUILayout.Height(GameData.buttonSmall*2));
						GUILayout.EndVertical();
						GUILayout.Space(GameData.buttonSmall);
						GUILayout.BeginVertical();
						switch(GameData.language){
							case Language.EN:
								GUILayout.Label("Get information about your Character Stat's, Join or found a guild and get information about your guild.",GameData.current.styleWhiteLeft, GUILayout.Height(GameData.buttonSmall*2));
								break;
							case Language.DE:
								GUILayout.Label("Erfahre alles über deine Charaktereigenschaften, gründe Gilden oder tritt ihnen bei und bekomme Informationen über deine Gilde. Schreibe anderen Gildenmitgliedern oder sende/empfange Geld.",GameData.current.styleWhiteLeft, GUILayout.Height(GameData.buttonSmall*2));
								break;
						}
						GUILayout.EndVertical();
					GUILayout.EndHorizontal();
					// Under the active tab, the overlay also lists that tab's choice icons with a
					// short explanation each. It takes the icons by fixed index from the choice
					// button lists.
					if(isPlayerMenue == true){
						GUILayout.Space(GameData.buttonSmall/2);
						GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
								GUILayout.Label("",GUILayout.Width(2*GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
								GUILayout.Label(PlayerMenueChoiceButtonsOff[0], GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.Space(GameData.buttonSmall);
							GUILayout.BeginVertical();
							switch(GameData.language){
								case Language.EN:
									GUILayout.Label("Get information about your Character Stats.",GameData.current.styleWhiteLeft);
									break;
								case Language.DE:
									GUILayout.Label("Erhalte Informationen über deine Charaktereigenschaften.",GameData.current.styleWhiteLeft);
									break;
							}
							GUILayout.EndVertical();
							GUILayout.FlexibleSpace();
						GUILayout.EndHorizontal();
						GUILayout.Label("",GUILayout.Width(2*GameData.buttonSmall));
						GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
								GUILayout.Label("",GUILayout.Width(2*GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
								GUILayout.Label(PlayerMenueChoiceButtonsOff[1], GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.Space(GameData.buttonSmall);
							GUILayout.BeginVertical();
							switch(GameData.language){
								case Language.EN:
									GUILayout.Label("Looking for Guild-Members in the GUILDHALL.",GameData.current.styleWhiteLeft);
									break;
								case Language.DE:
									GUILayout.Label("Suche Gildenmitglieder in der Gildenhalle.",GameData.current.styleWhiteLeft);
									break;
							}
							GUILayout.EndVertical();
							GUILayout.FlexibleSpace();
						GUILayout.EndHorizontal();
						GUILayout.Label("",GUILayout.Width(2*GameData.buttonSmall));
						GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
								GUILayout.Label("",GUILayout.Width(2*GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
								GUILayout.Label(PlayerMenueChoiceButtonsOff[2], GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.Space(GameData.buttonSmall);
							GUILayout.BeginVertical();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Found, delete or join a Guild and other functions are available in that screen.",GameData.current.styleWhiteLeft);
										break;
									case Language.DE:
										GUILayout.Label("Gründe oder lösche deine Gilde. Danach hast du neue Funktionen zu deiner Verfügung.",GameData.current.styleWhiteLeft);
										break;
								}
							GUILayout.EndVertical();
							GUILayout.FlexibleSpace();
						GUILayout.EndHorizontal();
						GUILayout.Space(GameData.buttonSmall/2);
					}
					GUILayout.Space(GameData.buttonSmall/2);
					GUILayout.BeginHorizontal();
						GUILayout.BeginVertical();
							GUILayout.Label(showRankingMenueButtonOff,GUILayout.Width(GameData.buttonSmall*2), GUILayout.Height(GameData.buttonSmall*2));
						GUILayout.EndVertical();
						GUILayout.Space(GameData.buttonSmall);
						GUILayout.BeginVertical();
						switch(GameData.language){
							case Language.EN:
								GUILayout.Label("Here you find the game as well as your own rank in the Plants & Flowers World.",GameData.current.styleWhiteLeft, GUILayout.Height(GameData.buttonSmall*2));
								break;
							case Language.DE:
								GUILayout.Label("Hier kannst du die Ränge deiner Mitspieler vergleichen.",GameData.current.styleWhiteLeft, GUILayout.Height(GameData.buttonSmall*2));
								break;
						}
						GUILayout.EndVertical();
					GUILayout.EndHorizontal();
					if(isRankingMenue == true){
						GUILayout.Space(GameData.buttonSmall/2);
						GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
								GUILayout.Label("",GUILayout.Width(2*GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
								GUILayout.Label(RankingMenueChoiceButtonsOff[0], GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.Space(GameData.buttonSmall);
							GUILayout.BeginVertical();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Show the experience Rankings.",GameData.current.styleWhiteLeft);
										break;
									case Language.DE:
										GUILayout.Label("Wer hat am meisten Erfahrung in der Welt von Plants & Flowers.",GameData.current.styleWhiteLeft);
										break;
								}
							GUILayout.EndVertical();
							GUILayout.FlexibleSpace();
						GUILayout.EndHorizontal();
						
						GUILayout.Space(GameData.buttonSmall/2);
						GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
								GUILayout.Label("",GUILayout.Width(2*GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
								GUILayout.Label(RankingMenueChoiceButtonsOff[1], GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.Space(GameData.buttonSmall);
							GUILayout.BeginVertical();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Show the Latest Gamers who explored the Plants & Flowers community.",GameData.current.styleWhiteLeft);
										break;
									case Language.DE:
										GUILayout.Label("Wer ist neu in der Plants & Flowers Community.",GameData.current.styleWhiteLeft);
										break;
								}
							GUILayout.EndVertical();
							GUILayout.FlexibleSpace();
						GUILayout.EndHorizontal();
						
						GUILayout.Space(GameData.buttonSmall/2);
						GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
								GUILayout.Label("",GUILayout.Width(2*GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
								GUILayout.Label(RankingMenueChoiceButtonsOff[2], GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.Space(GameData.buttonSmall);
							GUILayout.BeginVertical();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Looking for the most playing gardeners in the World.",GameData.current.styleWhiteLeft);
										break;
									case Language.DE:
										GUILayout.Label("Finde die intensivsten Spieler.",GameData.current.styleWhiteLeft);
										break;
								}
							GUILayout.EndVertical();
							GUILayout.FlexibleSpace();
						GUILayout.EndHorizontal();
						GUILayout.Space(GameData.buttonSmall/2);
						GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
								GUILayout.Label("",GUILayout.Width(2*GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
								GUILayout.Label(RankingMenueChoiceButtonsOff[3], GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.Space(GameData.buttonSmall);
							GUILayout.BeginVertical();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Who has the most money? Here we show you the richest of the rich in Plants & Flowers.",GameData.current.styleWhiteLeft);
										break;
									case Language.DE:
										GUILayout.Label("Wer hat das meiste Geld in der Welt? Hier kannst du die reichsten P&F Grower sehen.",GameData.current.styleWhiteLeft);
										break;
								}
							GUILayout.EndVertical();
						GUILayout.FlexibleSpace();
						GUILayout.EndHorizontal();
					}
					
					GUILayout.Space(GameData.buttonSmall/2);
					GUILayout.BeginHorizontal();
						GUILayout.BeginVertical();
							GUILayout.Label(showMessageMenueButtonOff,GUILayout.Width(GameData.buttonSmall*2), GUILayout.Height(GameData.buttonSmall*2));
						GUILayout.EndVertical();
						GUILayout.Space(GameData.buttonSmall);
						GUILayout.BeginVertical();
						switch(GameData.language){
							case Language.EN:
								GUILayout.Label("Write and read messages from other Guild-Members.",GameData.current.styleWhiteLeft, GUILayout.Height(GameData.buttonSmall*2));
								break;
							case Language.DE:
								GUILayout.Label("Schreibe und Lese Nachrichten von anderen Gildenmitgliedern.",GameData.current.styleWhiteLeft, GUILayout.Height(GameData.buttonSmall*2));
								break;
						}
						GUILayout.EndVertical();
					GUILayout.EndHorizontal();
					if(isMessageMenue == true){
						GUILayout.Space(GameData.buttonSmall/2);
						GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
								GUILayout.Label("",GUILayout.Width(2*GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
								GUILayout.Label(MessageMenueChoiceButtonsOff[0], GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.Space(GameData.buttonSmall);
							GUILayout.BeginVertical();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("That is your Post Box. Read answer and delete your mails.",GameData.current.styleWhiteLeft);
										break;
									case Language.DE:
										GUILayout.Label("Das ist dein Briefkasten. Lese oder beantworte Nachrichten.",GameData.current.styleWhiteLeft);
										break;
								}
							GUILayout.EndVertical();
							GUILayout.FlexibleSpace();
						GUILayout.EndHorizontal();
						GUILayout.Space(GameData.buttonSmall/2);
						GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
								GUILayout.Label("",GUILayout.Width(2*GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
								GUILayout.Label(MessageMenueChoiceButtonsOff[1], GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.Space(GameData.buttonSmall);
							GUILayout.BeginVertical();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Write a Mail to an other Member in your guild.",GameData.current.styleWhiteLeft);
										break;
									case Language.DE:
										GUILayout.Label("Schreibe Nachrichten an andere Mitglieder deiner Gilde.",GameData.current.styleWhiteLeft);
										break;
								}
							GUILayout.EndVertical();
							GUILayout.FlexibleSpace();
						GUILayout.EndHorizontal();
						GUILayout.Space(GameData.buttonSmall/2);
						GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
								GUILayout.Label("",GUILayout.Width(2*GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
								GUILayout.Label(MessageMenueChoiceButtonsOff[2], GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.Space(GameData.buttonSmall);
							GUILayout.BeginVertical();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Look at money other members send to you and get it.",GameData.current.styleWhiteLeft);
										break;
									case Language.DE:
										GUILayout.Label("Schaue nach Geld was dir andere Mitglieder gesendet haben.",GameData.current.styleWhiteLeft);
										break;
								}
							GUILayout.EndVertical();
						GUILayout.FlexibleSpace();
						GUILayout.EndHorizontal();
						GUILayout.Space(GameData.buttonSmall/2);
						GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
								GUILayout.Label("",GUILayout.Width(2*GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
								GUILayout.Label(MessageMenueChoiceButtonsOff[3], GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
							GUILayout.EndVertical();
							GUILayout.Space(GameData.buttonSmall);
							GUILayout.BeginVertical();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Send money to other guild members.",GameData.current.styleWhiteLeft);
										break;
									case Language.DE:
										GUILayout.Label("Sende Geld an andere Gildenmitglieder.",GameData.current.styleWhiteLeft);
										break;
								}
							GUILayout.EndVertical();
							GUILayout.FlexibleSpace();
						GUILayout.EndHorizontal();
					}
				GUILayout.EndScrollView();
			GUILayout.EndArea();
		} else {
			// With in-game messages enabled, the money and harvest-point bar is hidden while a
			// message is pending. Otherwise it is always drawn. The icon buttons in the bar ignore
			// clicks.
			if(GameData.displayMessages){
				if(!GameData.current.isMessage){
					GUI.Button(new Rect (0,  GameData.paddingSettingsWindow, 1.2f*GameData.buttonSmall, 1.2f*GameData.buttonSmall), moneyIconTexture);
					// GUIFunctions.makeMoneyString formats the player's money, followed by " MP".
					// Harvest points use the same function followed by " WP".
					GUI.Label(new Rect (1.2f*GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, funcTabPlayerStatsWidth-1.2f*GameData.buttonSmall-2*GameData.paddingSettingsWindow, 1.2f*GameData.buttonSmall),GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP" ,GameData.current.style);
					GUI.Button(new Rect (GameData.paddingSettingsWindow + funcTabPlayerStatsWidth,  GameData.paddingSettingsWindow, 1.2f*GameData.buttonSmall, 1.2f*GameData.buttonSmall), harvestPointsIconTexture);
					GUI.Label(new Rect (2f*GameData.paddingSettingsWindow + funcTabPlayerStatsWidth + 1.2f*GameData.buttonSmall, GameData.paddingSettingsWindow, funcTabPlayerStatsWidth-1.2f*GameData.buttonSmall-2*GameData.paddingSettingsWindow, 1.2f*GameData.buttonSmall),GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints)+ " WP" ,GameData.current.style);
					}
			} else {
				GUI.Button(new Rect (0,  GameData.paddingSettingsWindow, 1.2f*GameData.buttonSmall, 1.2f*GameData.buttonSmall), moneyIconTexture);
				GUI.Label(new Rect (1.2f*GameData.buttonSmall + GameData.paddingSettingsWindow, GameData.paddingSettingsWindow, funcTabPlayerStatsWidth-1.2f*GameData.buttonSmall-2*GameData.paddingSettingsWindow, 1.2f*GameData.buttonSmall),GUIFunctions.makeMoneyString(GameData.current.activePlayerData.money) + " MP" ,GameData.current.style);
				GUI.Button(new Rect (GameData.paddingSettingsWindow + funcTabPlayerStatsWidth,  GameData.paddingSettingsWindow, 1.2f*GameData.buttonSmall, 1.2f*GameData.buttonSmall), harvestPointsIconTexture);
				GUI.Label(new Rect (2f*GameData.paddingSettingsWindow + funcTabPlayerStatsWidth + 1.2f*GameData.buttonSmall, GameData.paddingSettingsWindow, funcTabPlayerStatsWidth-1.2f*GameData.buttonSmall-2*GameData.paddingSettingsWindow, 1.2f*GameData.buttonSmall),GUIFunctions.makeMoneyString(GameData.current.activePlayerData.harvestpoints)+ " WP" ,GameData.current.style);
			}
			// The three tab buttons are stacked in the left column, each 2·buttonSmall tall and
			// spaced 2·buttonSmall + padding apart. They are centred horizontally within the
			// column's width.
			if(GUI.Button(new Rect(funcTabPlayerStatsWidth/2f - GameData.buttonSmall, (guiButtonSize + GameData.paddingSettingsWindow)+GameData.buttonSmall/2f, 2*GameData.buttonSmall,2*GameData.buttonSmall), showPlayerMenueButtonOff)){
				isPlayerMenue = true;
				isRankingMenue = false;
				isMessageMenue = false;
			}
			if(isPlayerMenue){
				GUI.Label(new Rect(funcTabPlayerStatsWidth/2f - GameData.buttonSmall +3f, (guiButtonSize + GameData.paddingSettingsWindow)+GameData.buttonSmall/2f, 2*GameData.buttonSmall,2*GameData.buttonSmall), GameData.ButtonFrameRound_green);
			}
			
			if(GUI.Button(new Rect(funcTabPlayerStatsWidth/2f - GameData.buttonSmall, guiButtonSize + (2*GameData.buttonSmall+GameData.paddingSettingsWindow)+GameData.buttonSmall/2f, 2*GameData.buttonSmall,2*GameData.buttonSmall),showRankingMenueButtonOff)){
				isRankingMenue = true;
				isPlayerMenue = false;
				isMessageMenue = false;
			}
			if(isRankingMenue){
				GUI.Label(new Rect(funcTabPlayerStatsWidth/2f - GameData.buttonSmall +3f, guiButtonSize + (2*GameData.buttonSmall+GameData.paddingSettingsWindow)+GameData.buttonSmall/2f, 2*GameData.buttonSmall,2*GameData.buttonSmall), GameData.ButtonFrameRound_green);				
			}
			
			// Opening the message tab also clears isNewMessages. The green frame additionally
			// lights up while isNewMessages or isNewObjects is set, which marks unseen mail or
			// money even when another tab is open.
			if(GUI.Button(new Rect(funcTabPlayerStatsWidth/2f - GameData.buttonSmall, guiButtonSize + 2*(2*GameData.buttonSmall+GameData.paddingSettingsWindow)+GameData.buttonSmall/2f, 2*GameData.buttonSmall,2*GameData.buttonSmall),showMessageMenueButtonOff)){
				isMessageMenue = true;
				isNewMessages = false;
				isRankingMenue = false;
				isPlayerMenue = false;
			}
			if(isMessageMenue || isNewMessages || isNewObjects){
				GUI.Label(new Rect(funcTabPlayerStatsWidth/2f - GameData.buttonSmall +3f, guiButtonSize + 2*(2*GameData.buttonSmall+GameData.paddingSettingsWindow)+GameData.buttonSmall/2f, 2*GameData.buttonSmall,2*GameData.buttonSmall), GameData.ButtonFrameRound_green);
			}
			
			
			if(isPlayerMenue){
				// The right-hand choice column is hidden while the join list, the delete list or
				// the leave or join dialog is open. The join and delete panels extend over that
				// space instead.
				if(!joinAGuild && !deleteAGuildMember && !additionalQuestionLeaveGuild && !additionalQuestionJoinGuild){
					GUI.Box(new Rect(Screen.width-(funcTabPlayerStatsWidth+GameData.paddingSettingsWindow), guiButtonSize+GameData.paddingSettingsWindow, funcTabPlayerStatsWidth, Screen.height-2*(guiButtonSize+GameData.paddingSettingsWindow)),string.Empty);
					GUILayout.BeginArea(new Rect(Screen.width-(funcTabPlayerStatsWidth+GameData.paddingSettingsWindow), guiButtonSize+2*GameData.paddingSettingsWindow, funcTabPlayerStatsWidth, Screen.height-2*guiButtonSize));
						scrollPositionPlayerMenueChoice = GUILayout.BeginScrollView(scrollPositionPlayerMenueChoice, GUILayout.Height(Screen.height-2*guiButtonSize-4*GameData.paddingSettingsWindow));
							// A 1-based counter, paired with the foreach, maps each texture to a
							// case. Adding a texture adds a button, but also needs a new case to
							// do anything.
							int choice = 1;
							foreach(Texture2D tex in PlayerMenueChoiceButtonsOff){
								GUILayout.Space(GameData.buttonSmall/2);
								GUILayout.BeginHorizontal();
								if(GUILayout.Button(tex,GUILayout.Width(funcTabPlayerStatsWidth*0.8f),GUILayout.Height(funcTabPlayerStatsWidth*0.8f))){
									switch(choice){
									case 1:
										isPlayerStats = true;
										joinOrMakeGuild = false;
										guildinfos = false;
									break;
									case 2:
										joinOrMakeGuild = true;
										isPlayerStats = false;
										guildinfos = false;
									break;
									case 3:
										guildinfos = true;
										isPlayerStats = false;
										joinOrMakeGuild = false;
										break;
									}
								}
								GUILayout.EndHorizontal();
								choice++;
							}
							GUILayout.Space(GameData.buttonSmall/2);
						GUILayout.EndScrollView();
					GUILayout.EndArea();
				}
				GUI.skin = myInfoSkin;
				if(isPlayerStats){
					// Centre panel, between the left tabs and the right choice column. The box is
					// drawn at full size, and the layout area inside it is inset by padding: 2 on
					// the left, 1 on the right, and 1 at top and bottom.
					Rect editArea = new Rect(2f*GameData.paddingSettingsWindow+funcTabPlayerStatsWidth,guiButtonSize+GameData.paddingSettingsWindow, Screen.width - 2f*funcTabPlayerStatsWidth - 4f*GameData.paddingSettingsWindow,Screen.height-2*(guiButtonSize+GameData.paddingSettingsWindow) );
						GUI.Box(editArea,string.Empty);
						editArea.x += 2f*GameData.paddingSettingsWindow;
						editArea.y += GameData.paddingSettingsWindow;
						editArea.width -= 3f*GameData.paddingSettingsWindow;      
						editArea.height-= 2f*GameData.paddingSettingsWindow;  
							// Userdata
						GUILayout.BeginArea(editArea);
							GUILayout.BeginHorizontal();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Your Stats",GameData.current.styleHeadline);
										break;
									case Language.DE:
										GUILayout.Label("Deine Statistik",GameData.current.styleHeadline);
										break;
								}
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
								Player userinfo = GameData.current.activePlayerData;
								switch(GameData.language){
										case Language.EN:
											// For German, the class and status enums are cast to
											// playerClassDE and PlayerStatDE and printed. Such a
											// cast maps by underlying numeric value, so the German
											// enums must list their members with the same numbers
											// as the originals.
											GUILayout.Label(GameData.activePlayer.GetComponent<Script_Player>().playerClass.ToString()+" "+userinfo.playerName,GameData.current.style);
								break;
								case Language.DE:
									GUILayout.Label(((playerClassDE)GameData.activePlayer.GetComponent<Script_Player>().playerClass).ToString()+" "+userinfo.playerName,GameData.current.style);
									break;
								}
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
								GUILayout.Label(GUIFunctions.makeMoneyString(userinfo.experiencePoints)+ " EXP",GameData.current.styleWhiteLeft);
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label(userinfo.playerStatus.ToString(),GameData.current.styleWhiteLeft);
									break;
									case Language.DE:
										GUILayout.Label(((PlayerStatDE)userinfo.playerStatus).ToString(),GameData.current.styleWhiteLeft);
									break;
								}
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/2);
							switch(GameData.language){
								case Language.EN:
								GUILayout.BeginHorizontal();
									// An empty guildName means the player is in no guild. The same
									// test gates the guild master and member functions, the guild
									// hall, message writing and all money sending.
									if(userinfo.guildName == string.Empty){
										GUILayout.Label("You are not a member of a guild. About guilds check the guild menu .",GameData.current.styleWhiteLeft);
								}else{
									string text = "You are ";
									if(userinfo.isGuildMaster){
										text += " the Master of ";
								} else {
									text += " a Member of ";
								}
										text += userinfo.guildName;
									GUILayout.Label(text,GameData.current.styleWhiteLeft);
								}
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
									GUILayout.Label("Starttime: "+userinfo.startTime,GameData.current.styleWhiteLeft);
									GUILayout.Label("Playtime: "+userinfo.pastTime,GameData.current.styleWhiteLeft);
							GUILayout.EndHorizontal();
							break;
							case Language.DE:
								GUILayout.BeginHorizontal();
									if(userinfo.guildName == string.Empty){
										GUILayout.Label("Du bist kein Gildenmitglied. Alles über Gilden erfährst du im Menüpunkt Gilden.",GameData.current.styleWhiteLeft);
								}else{
									string text = "Du bist ";
									if(userinfo.isGuildMaster){
										text += " der Meister von ";
								} else {
									text += " ein Mitglied von ";
								}
										text += userinfo.guildName;
									GUILayout.Label(text,GameData.current.styleWhiteLeft);
								}
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
									GUILayout.Label("Startzeit: "+userinfo.startTime,GameData.current.styleWhiteLeft);
									GUILayout.Label("Spielzeit: "+userinfo.pastTime,GameData.current.styleWhiteLeft);
							GUILayout.EndHorizontal();
							break;
							}
						GUILayout.EndArea();
				}
				// Guild functions. A guild master gets Delete Member and Delete Guild, a plain
				// member gets Leave Guild, and a player without a guild gets the name field plus
				// Found and Search buttons. Each button only opens a list or a confirmation dialog
				// and hides this panel.
				if(joinOrMakeGuild){
						Rect guildArea = new Rect(2f*GameData.paddingSettingsWindow+funcTabPlayerStatsWidth,guiButtonSize+GameData.paddingSettingsWindow, Screen.width - 2f*funcTabPlayerStatsWidth - 4f*GameData.paddingSettingsWindow,Screen.height-2*(guiButtonSize+GameData.paddingSettingsWindow));
						GUI.Box(guildArea,string.Empty);
						guildArea.x += 2f*GameData.paddingSettingsWindow;
						guildArea.y += GameData.paddingSettingsWindow;
						guildArea.width -= 3f*GameData.paddingSettingsWindow;      
						guildArea.height-= 2f*GameData.paddingSettingsWindow;  
						Player userinfo	= GameData.current.activePlayerData;
						GUILayout.BeginArea(guildArea);
							GUILayout.BeginHorizontal();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("GUILD Functions",GameData.current.styleHeadline);
										break;
									case Language.DE:
										GUILayout.Label("Gildenfunktionen",GameData.current.styleHeadline);
										break;
								}
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
								if(userinfo.guildName != string.Empty){
									switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Your Guild: "+userinfo.guildName, GameData.current.style);
										break;
									case Language.DE:
										GUILayout.Label("Deine Gilde: "+userinfo.guildName, GameData.current.style);
										break;
									}
									// The horizontal row opened for the headline is closed here in
									// the guild branch and further down in the no-guild branch.
									// The row opened next for the buttons is closed by the
									// EndHorizontal at the end of this panel. Both branches must
									// keep this pairing.
									GUILayout.EndHorizontal();
									GUILayout.Space(GameData.buttonSmall);
								if(userinfo.isGuildMaster){
									GUILayout.BeginHorizontal();
									string txt = string.Empty;
									GUILayout.BeginVertical();
									switch(GameData.language){
									case Language.EN:
										txt = "Delete Member";
										break;
									case Language.DE:
										txt = "Lösche Mitglied";
										break;
									}
									if(GUILayout.Button(txt)){
										deleteAGuildMember = true;
										joinOrMakeGuild = false;
									}
									GUILayout.EndVertical();
									GUILayout.BeginVertical();
									switch(GameData.language){
									case Language.EN:
										txt = "Delete Guild";
										break;
									case Language.DE:
										txt = "Lösche die Gilde";
										break;
									}
									if(GUILayout.Button(txt)){
										additionalQuestionDeleteGuild = true;
										joinOrMakeGuild = false;
									}
									GUILayout.EndVertical();
								} else {
									GUILayout.BeginHorizontal();
									GUILayout.BeginVertical();
									if(!additionalQuestionLeaveGuild){
									string txt = string.Empty;
									switch(GameData.language){
									case Language.EN:
										txt = "Leave Guild";
										break;
									case Language.DE:
										txt = "Verlasse die Gilde";
										break;
									}
										if(GUILayout.Button(txt)){
											additionalQuestionLeaveGuild = true;
										}
									}
									GUILayout.EndVertical();
								}
							}else{
								switch(GameData.language){
									case Language.EN:
									GUILayout.Label("You are not a Member of a Guild.", GameData.current.styleWhiteLeft);
									break;
									case Language.DE:
										GUILayout.Label("Du bist kein Gildenmitglied.", GameData.current.styleWhiteLeft);
									break;
								}
								GUILayout.EndHorizontal();
								GUILayout.Space(GameData.buttonSmall/2);
								GUILayout.BeginHorizontal();
								guildname = GUILayout.TextField(guildname,25);
								GUILayout.EndHorizontal();
								GUILayout.Space(GameData.buttonSmall/2);
								GUILayout.BeginHorizontal();
								switch(GameData.language){
									case Language.EN:
								GUILayout.Label("Making a new guild cost 1000 MP and 100 GP.",GameData.current.styleWhiteLeft);
								GUILayout.Label("Join a guild cost 100 MP and 10 GP.",GameData.current.styleWhiteLeft);
								break;
								case Language.DE:
									GUILayout.Label("Eine neue Gilde erstellen kostet 1000 MP und 100 GP.",GameData.current.styleWhiteLeft);
									GUILayout.Label("Einer Gilde beitereten kostet 100 MP und 10 GP.",GameData.current.styleWhiteLeft);
									break;
								}
								GUILayout.EndHorizontal();
								GUILayout.Space(GameData.buttonSmall/2);
								GUILayout.BeginHorizontal();
								GUILayout.BeginVertical();
									string doUText = string.Empty;
									switch(GameData.language){
									case Language.EN:
										doUText = "Found new Guild";
										break;
									case Language.DE:
										doUText = "Neue Gilde gründen";
										break;
									}
									if(GUILayout.Button(doUText)){
										// Founding needs at least 3 characters in the name, then
										// 1000 money and 100 harvest points. Passing both checks
										// only opens the confirmation dialog; otherwise a message
										// is shown through GameData.messageText and isMessage.
										if(guildname.Length >= 3){
											if(userinfo.money >= 1000 && userinfo.harvestpoints >= 100){
												additionalQuestionNewGuild = true;
												joinOrMakeGuild = false;
											} else {
												switch(GameData.language){
													case Language.EN:
													GameData.messageText = "Sorry you have not enougth Money to found a Guild.";
													break;
													case Language.DE:
													GameData.messageText = "Du hast leider nicht genug Geld um eine Gilde zu gründen.";
													break;
												}
												GameData.current.isMessage = true;
											}
										} else {
											switch(GameData.language){
												case Language.EN:
												GameData.messageText = "Please set your name at first (min. 3 char/ max 25 char).";
												break;
												case Language.DE:
												GameData.messageText = "Bitte wähle vorher den Namen (min. 3 Zeichen/ max 25 Zeichen).";
												break;
											}
											GameData.current.isMessage = true;
										}
									}
								GUILayout.EndVertical();
								GUILayout.BeginVertical();
								switch(GameData.language){
									case Language.EN:
										doUText = "Search a Guild";
										break;
									case Language.DE:
										doUText = "Gilde suchen";
										break;
								}
									if(GUILayout.Button(doUText)){
										// Searching needs 100 money and 10 harvest points. The
										// amounts are only checked here; they are subtracted when
										// checkJoining is processed.
										if(userinfo.money >= 100 && userinfo.harvestpoints >= 10){
											joinAGuild = true;
											joinOrMakeGuild = false;
										} else {
											switch(GameData.language){
												case Language.EN:
												GameData.messageText = "Sorry you have not enougth Money to join a Guild.";
												break;
												case Language.DE:
												GameData.messageText = "Du hast leider nicht genug Geld um in eine Gilde einzutreten.";
												break;
											}
											GameData.current.isMessage = true;
										}
									}
								GUILayout.EndVertical();
							}
							GUILayout.EndHorizontal();
						GUILayout.EndArea();
					}
					// Centred confirmation dialog, half the screen wide and a third tall. At
					// 1280×720 it is 640×240 at (320, 240). The box behind it is enlarged by
					// padding on every side. The join, found, delete-member and delete-guild
					// dialogs use the same geometry.
					if(additionalQuestionLeaveGuild){
						GUI.skin = myInfoSkin;
						float windowWidth = Screen.width/2f;
						float windowHeight = Screen.height/3f;
						float posX = Screen.width/2 - windowWidth/2;
						float posY = Screen.height/2 - windowHeight/2;
						GUI.Box(new Rect(posX-GameData.paddingSettingsWindow, posY-2*GameData.paddingSettingsWindow, windowWidth+2*GameData.paddingSettingsWindow, windowHeight+4*GameData.paddingSettingsWindow),string.Empty);
						Rect additionalQuestion = new Rect(posX,posY,windowWidth, windowHeight);
						GUILayout.BeginArea(additionalQuestion);
						GUILayout.BeginHorizontal();
						string doU = string.Empty;
						switch(GameData.language){
							case Language.EN:
								GUILayout.Label("You will leave the Guild '"+GameData.current.activePlayerData.guildName+ "' ?", GameData.current.styleHeadline);
								doU = "Yes, leave!";
								break;
							case Language.DE:
								GUILayout.Label("Willst du die Gilde '"+GameData.current.activePlayerData.guildName+ "' verlassen.", GameData.current.styleHeadline);
								doU = "Ja, verlassen";
								break;
						}
						GUILayout.BeginVertical();
						// These GUI.Button rectangles are relative to the open GUILayout area.
						// They place Confirm in the left half and Cancel in the right half of the
						// lower half of the dialog. Effect 2 is played on confirm and effect 3 on
						// cancel throughout.
						if(GUI.Button(new Rect(GameData.paddingSettingsWindow,windowHeight/2,windowWidth/2-2*GameData.paddingSettingsWindow,windowHeight/2),doU)){
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
							// Leaving starts the server call and empties the member array at once.
							// Because guildName is not cleared here, the guild panels keep showing
							// the old guild until that value changes.
							StartCoroutine(GetComponent<HSController>().DBLeaveGuild(GameData.current.activePlayerData.playerName));
							currentGuildMembersTable = new string[0];
							additionalQuestionLeaveGuild = false;
						}
						GUILayout.EndVertical();
						switch(GameData.language){
							case Language.EN:
								doU = "Break";
								break;
							case Language.DE:
								doU = "Abbruch";
								break;
						}
						GUILayout.BeginVertical();
						if(GUI.Button(new Rect(GameData.paddingSettingsWindow+windowWidth/2,windowHeight/2,windowWidth/2-2*GameData.paddingSettingsWindow,windowHeight/2),doU)){
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
							additionalQuestionLeaveGuild = false;
							joinOrMakeGuild = true;
						}
						GUILayout.EndVertical();
						GUILayout.EndHorizontal();
						GUILayout.EndArea();
						GUI.skin = mySkin;
					}
				if(additionalQuestionNewGuild){
						GUI.skin = myInfoSkin;
						float windowWidth = Screen.width/2f;
						float windowHeight = Screen.height/3f;
						float posX = Screen.width/2 - windowWidth/2;
						float posY = Screen.height/2 - windowHeight/2;
						GUI.Box(new Rect(posX-GameData.paddingSettingsWindow, posY-2*GameData.paddingSettingsWindow, windowWidth+2*GameData.paddingSettingsWindow, windowHeight+4*GameData.paddingSettingsWindow),string.Empty);
						Rect additionalQuestion = new Rect(posX,posY,windowWidth, windowHeight);
						GUILayout.BeginArea(additionalQuestion);
						GUILayout.BeginHorizontal();
						string doU = string.Empty;
						switch(GameData.language){
							case Language.EN:
								GUILayout.Label("Found Guild '"+guildname+ "' ?", GameData.current.styleHeadline);
								doU = "Yes, create!";
								break;
							case Language.DE:
								GUILayout.Label("Gilde '"+guildname+ "' gründen?", GameData.current.styleHeadline);
								doU = "Ja, Gilde gründen";
								break;
						}
						GUILayout.BeginVertical();
						if(GUI.Button(new Rect(GameData.paddingSettingsWindow,windowHeight/2,windowWidth/2-2*GameData.paddingSettingsWindow,windowHeight/2),doU)){
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
							additionalQuestionNewGuild = false;
							// Confirming only starts the existence check. The guild is set up
							// later, when isGuildInDbCheck is found true.
							StartCoroutine(GetComponent<HSController>().GuildExistInDB(guildname));
						}
						GUILayout.EndVertical();
						switch(GameData.language){
							case Language.EN:
								doU = "Break";
								break;
							case Language.DE:
								doU = "Abbruch";
								break;
						}
						GUILayout.BeginVertical();
						if(GUI.Button(new Rect(GameData.paddingSettingsWindow+windowWidth/2,windowHeight/2,windowWidth/2-2*GameData.paddingSettingsWindow,windowHeight/2),doU)){
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
							additionalQuestionNewGuild = false;
							joinOrMakeGuild = true;
						}
						GUILayout.EndVertical();
						GUILayout.EndHorizontal();
						GUILayout.EndArea();
						GUI.skin = mySkin;
					}
					// One-shot completion of founding. It registers guildname for the player,
					// reloads the member list and clears the flag before the next GUI event can
					// repeat the calls.
					if(isGuildInDbCheck){
						StartCoroutine(GetComponent<HSController>().DBSetGuildFirstTime(GameData.current.activePlayerData.playerName, guildname));
						StartCoroutine(GetComponent<HSController>().DBGuildMemberList(GameData.current.activePlayerData.playerName));
						isGuildInDbCheck = false;
					}
					if(joinAGuild){
						// The join panel runs from the left column to the right screen edge,
						// because the choice column is hidden while it is open.
						Rect joinArea = new Rect(2f*GameData.paddingSettingsWindow+funcTabPlayerStatsWidth,guiButtonSize+GameData.paddingSettingsWindow, Screen.width - funcTabPlayerStatsWidth - 2f*GameData.paddingSettingsWindow,Screen.height-2*(guiButtonSize+GameData.paddingSettingsWindow));
						GUI.Box(joinArea,string.Empty);
						joinArea.x += 2f*GameData.paddingSettingsWindow;
						joinArea.y += GameData.paddingSettingsWindow;
						joinArea.width -= 3f*GameData.paddingSettingsWindow;      
						joinArea.height-= 2f*GameData.paddingSettingsWindow;  
						GUILayout.BeginArea(joinArea);
						GUILayout.BeginHorizontal();
							GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
							GUI.skin = mySkin;
							if(GUILayout.Button(imageUndo, GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall))){
							joinAGuild = false;
							additionalQuestionJoinGuild = false;
							joinOrMakeGuild = true;
							}
							GUI.skin = myInfoSkin;
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
							switch(GameData.language){
									case Language.EN:
									GUILayout.Label("Guilds",GameData.current.styleHeadline);
									break;
									case Language.DE:
										GUILayout.Label("Gilden",GameData.current.styleHeadline);
									break;
								}
							GUILayout.EndVertical();
						GUILayout.EndHorizontal();
						GUILayout.Space(GameData.buttonSmall/2);
						// The guild list is hidden while its join confirmation is open, so no
						// second guild can be picked behind the dialog.
						if(!additionalQuestionJoinGuild){
						if(currentGuildTable.Length > 0)
						{
						GUILayout.BeginHorizontal();
						scrollPositionGuildList = GUILayout.BeginScrollView(scrollPositionGuildList,GUILayout.Width(joinArea.width-4f*GameData.paddingSettingsWindow),GUILayout.Height(joinArea.height/1.2f));
						theChoice = 0;
						foreach(string name in currentGuildTable){
								// A click counts only while GameData.isNetwork is set. It stores
								// the guild name and opens the dialog. The break stops drawing the
								// remaining names for that pass.
								if(GUILayout.Button(name,GUILayout.Height(GameData.buttonSmall*1.5f)) && GameData.isNetwork)
								{
									theCheckString = name;
									additionalQuestionJoinGuild = true;
									break;
								}
								theChoice ++;
						}
						GUILayout.EndScrollView();
						GUILayout.EndHorizontal();
						} else {
						GUILayout.Space(GameData.buttonSmall/2);
						GUILayout.BeginHorizontal();
						switch(GameData.language){
								case Language.EN:
									GUILayout.Label("Can't find a Guild.",GameData.current.styleHeadline);
									break;
								case Language.DE:
									GUILayout.Label("Keine Gilde gefunden.",GameData.current.styleHeadline);
									break;
							}
						GUILayout.EndHorizontal();
						}
						}
					GUILayout.EndArea();
					GUI.skin = mySkin;
					// Guild list paging. Back moves one page only while the offset is above 0.
					// Forward always advances. The current array stays on screen until a new page
					// replaces it, because neither button clears it.
					if (GUI.Button(new Rect (Screen.width/2 - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), buttonBackward))
					{
						if(currentGuildTableFrom > 0){
						currentGuildTableFrom -= numberOfViewingItems;
						StartCoroutine(GetComponent<HSController>().DBGuildList(GameData.current.activePlayerData.playerName, currentGuildTableFrom, numberOfViewingItems));
						}
					}
					if (GUI.Button(new Rect (Screen.width/2 + GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), buttonForward))
					{
						currentGuildTableFrom += numberOfViewingItems;
						StartCoroutine(GetComponent<HSController>().DBGuildList(GameData.current.activePlayerData.playerName, currentGuildTableFrom, numberOfViewingItems));
					}
					GUI.skin = myInfoSkin;
					}
					
					// Confirming asks the server about the chosen guild through
					// DBGuildMemberNumber. The join itself happens only when checkJoining is found
					// true.
					if(additionalQuestionJoinGuild){
						GUI.skin = myInfoSkin;
						float windowWidth = Screen.width/2f;
						float windowHeight = Screen.height/3f;
						float posX = Screen.width/2 - windowWidth/2;
						float posY = Screen.height/2 - windowHeight/2;
						GUI.Box(new Rect(posX-GameData.paddingSettingsWindow, posY-2*GameData.paddingSettingsWindow, windowWidth+2*GameData.paddingSettingsWindow, windowHeight+4*GameData.paddingSettingsWindow),string.Empty);
						Rect additionalQuestion = new Rect(posX,posY,windowWidth, windowHeight);
						GUILayout.BeginArea(additionalQuestion);
						GUILayout.BeginHorizontal();
						string doU = string.Empty;
						switch(GameData.language){
							case Language.EN:
								GUILayout.Label("Join Guild '"+theCheckString+ "' ?", GameData.current.styleHeadline);
								doU = "Yes, join!";
								break;
							case Language.DE:
								GUILayout.Label("Gilde '"+theCheckString+ "' beitreten?", GameData.current.styleHeadline);
								doU = "Ja, Gilde beitreten";
								break;
						}
						GUILayout.BeginVertical();
						if(GUI.Button(new Rect(GameData.paddingSettingsWindow,windowHeight/2,windowWidth/2-2*GameData.paddingSettingsWindow,windowHeight/2),doU)){
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
							additionalQuestionJoinGuild = false;
							StartCoroutine(GetComponent<HSController>().DBGuildMemberNumber(GameData.current.activePlayerData.playerName, theCheckString));
						}
						GUILayout.EndVertical();
						switch(GameData.language){
							case Language.EN:
								doU = "Break";
								break;
							case Language.DE:
								doU = "Abbruch";
								break;
						}
						GUILayout.BeginVertical();
						if(GUI.Button(new Rect(GameData.paddingSettingsWindow+windowWidth/2,windowHeight/2,windowWidth/2-2*GameData.paddingSettingsWindow,windowHeight/2),doU)){
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
							additionalQuestionJoinGuild = false;
						}
						GUILayout.EndVertical();
						GUILayout.EndHorizontal();
						GUILayout.EndArea();
						GUI.skin = mySkin;
					}
					// Applies a join once: it copies the chosen name into guildName, subtracts the
					// 100 money and 10 harvest points checked earlier, starts the join call,
					// empties the member array and requests it again, then clears the flag.
					if(checkJoining){
						GameData.current.activePlayerData.guildName = theCheckString;
						theCheckString = null;
						GameData.current.activePlayerData.money -= 100;
						GameData.current.activePlayerData.harvestpoints -= 10;
						StartCoroutine(GetComponent<HSController>().DBJoinGuild(GameData.current.activePlayerData.playerName, GameData.current.activePlayerData.guildName));
						currentGuildMembersTable = new string[0];
						StartCoroutine(GetComponent<HSController>().DBGuildMemberList(GameData.current.activePlayerData.playerName));
						checkJoining = false;
					}
					// Delete-member list for the guild master. It skips the master's own name and
					// entries already marked "DELETED". Picking a name hides the list and opens
					// the confirmation.
					if(deleteAGuildMember){
					Rect deleteArea = new Rect(2f*GameData.paddingSettingsWindow+funcTabPlayerStatsWidth,guiButtonSize+GameData.paddingSettingsWindow, Screen.width - funcTabPlayerStatsWidth - 2f*GameData.paddingSettingsWindow,Screen.height-2*(guiButtonSize+GameData.paddingSettingsWindow));
						GUI.Box(deleteArea,string.Empty);
						deleteArea.x += 2f*GameData.paddingSettingsWindow;
						deleteArea.y += GameData.paddingSettingsWindow;
						deleteArea.width -= 3f*GameData.paddingSettingsWindow;      
						deleteArea.height-= 2f*GameData.paddingSettingsWindow;  
						GUILayout.BeginArea(deleteArea);
							GUILayout.BeginHorizontal();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Delete Member",GameData.current.styleHeadline);
										break;
									case Language.DE:
										GUILayout.Label("Lösche Mitglied",GameData.current.styleHeadline);
										break;
								}		
							GUILayout.EndHorizontal();
							Player userinfo	= GameData.current.activePlayerData;
							// An empty array shows the "only person in your guild" text. That
							// includes the case where the member list has not loaded yet.
							if(currentGuildMembersTable.Length > 0){
							GUILayout.BeginHorizontal();
							scrollPositionGuildMemberList = GUILayout.BeginScrollView(scrollPositionGuildMemberList,GUILayout.Width(deleteArea.width-4f*GameData.paddingSettingsWindow),GUILayout.Height(deleteArea.height/1.2f));
								theChoice = 0;
								foreach(string name in currentGuildMembersTable){
										if(name != "DELETED" && name != userinfo.playerName){
										if(GUILayout.Button(name)){
											deleteMemberName = name;
											additionalQuestionDeleteMember = true;
											deleteAGuildMember = false;
											break;
										}
										}
										theChoice ++;
								}
								GUILayout.EndScrollView();
							GUILayout.EndHorizontal();
							} else {
								GUILayout.Space(GameData.buttonSmall/2);
								GUILayout.BeginHorizontal();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("You're the only person in your guild. The pleasure one member deleting you have not.",GameData.current.styleWhiteLeft);
										break;
									case Language.DE:
										GUILayout.Label("Du bist die einzigste Person in der Gilde, also kannst du auch kein Mitglied löschen.",GameData.current.styleWhiteLeft);
										break;
								}
								GUILayout.EndHorizontal();
							}
							GUILayout.EndArea();
						}
					// Confirming a removal first sends the removed member a notice, built in
					// currentMessage (whose Sender field holds the recipient). It then starts the
					// server delete and overwrites the local entry at theChoice with "DELETED", so
					// lists hide the name without a reload. Finally it returns to the guild
					// functions panel.
					if(additionalQuestionDeleteMember){
						GUI.skin = myInfoSkin;
						float windowWidth = Screen.width/2f;
						float windowHeight = Screen.height/3f;
						float posX = Screen.width/2 - windowWidth/2;
						float posY = Screen.height/2 - windowHeight/2;
						GUI.Box(new Rect(posX-GameData.paddingSettingsWindow, posY-2*GameData.paddingSettingsWindow, windowWidth+2*GameData.paddingSettingsWindow, windowHeight+4*GameData.paddingSettingsWindow),string.Empty);
						Rect additionalQuestion = new Rect(posX,posY,windowWidth, windowHeight);
						GUILayout.BeginArea(additionalQuestion);
						GUILayout.BeginHorizontal();
						string doU = string.Empty;
						switch(GameData.language){
							case Language.EN:
								GUILayout.Label("Delete "+deleteMemberName+" from your Guild-List?", GameData.current.styleHeadline);
								doU = "Yes, delete!";
								break;
							case Language.DE:
								GUILayout.Label("Lösche "+deleteMemberName+" von deiner Gildenliste?", GameData.current.styleHeadline);
								doU = "Ja, löschen";
								break;
						}
						GUILayout.BeginVertical();
						if(GUI.Button(new Rect(GameData.paddingSettingsWindow,windowHeight/2,windowWidth/2-2*GameData.paddingSettingsWindow,windowHeight/2),doU)){
							currentMessage.Sender = deleteMemberName;
							currentMessage.Subject = "Deleted by Guildleader";
							currentMessage.Messagetext = "The Guildmaster of "+GameData.current.activePlayerData.guildName + " removed you from the guild.";
							StartCoroutine(GetComponent<HSController>().SendMessageToDB(currentMessage));
							StartCoroutine(GetComponent<HSController>().DBDeleteGuildMember(deleteMemberName));
							currentGuildMembersTable[theChoice] = "DELETED";
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
							additionalQuestionDeleteMember = false;
							joinOrMakeGuild = true;
						}
						GUILayout.EndVertical();
						switch(GameData.language){
							case Language.EN:
								doU = "Break";
								break;
							case Language.DE:
								doU = "Abbruch";
								break;
						}
						GUILayout.BeginVertical();
						if(GUI.Button(new Rect(GameData.paddingSettingsWindow+windowWidth/2,windowHeight/2,windowWidth/2-2*GameData.paddingSettingsWindow,windowHeight/2),doU)){
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
							additionalQuestionDeleteMember = false;
							joinOrMakeGuild = true;
						}
						GUILayout.EndVertical();
						GUILayout.EndHorizontal();
						GUILayout.EndArea();
						GUI.skin = mySkin;
					}
					// Deleting the guild starts the server call and returns to the guild functions
					// panel. The local guildName and member array are left unchanged here.
					if(additionalQuestionDeleteGuild){
						GUI.skin = myInfoSkin;
						float windowWidth = Screen.width/2f;
						float windowHeight = Screen.height/3f;
						float posX = Screen.width/2 - windowWidth/2;
						float posY = Screen.height/2 - windowHeight/2;
						GUI.Box(new Rect(posX-GameData.paddingSettingsWindow, posY-2*GameData.paddingSettingsWindow, windowWidth+2*GameData.paddingSettingsWindow, windowHeight+4*GameData.paddingSettingsWindow),string.Empty);
						Rect additionalQuestion = new Rect(posX,posY,windowWidth, windowHeight);
						GUILayout.BeginArea(additionalQuestion);
						GUILayout.BeginHorizontal();
						string doU = string.Empty;
						switch(GameData.language){
							case Language.EN:
								GUILayout.Label("Delete your Guild?", GameData.current.styleHeadline);
								doU = "Yes, delete!";
								break;
							case Language.DE:
								GUILayout.Label("Deine Gilde löschen?", GameData.current.styleHeadline);
								doU = "Ja, löschen";
								break;
						}
						GUILayout.BeginVertical();
						if(GUI.Button(new Rect(GameData.paddingSettingsWindow,windowHeight/2,windowWidth/2-2*GameData.paddingSettingsWindow,windowHeight/2),doU)){
							StartCoroutine(GetComponent<HSController>().DBDeleteGuild(GameData.current.activePlayerData.playerName));
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
							additionalQuestionDeleteGuild = false;
							joinOrMakeGuild = true;
						}
						GUILayout.EndVertical();
						switch(GameData.language){
							case Language.EN:
								doU = "Break";
								break;
							case Language.DE:
								doU = "Abbruch";
								break;
						}
						GUILayout.BeginVertical();
						if(GUI.Button(new Rect(GameData.paddingSettingsWindow+windowWidth/2,windowHeight/2,windowWidth/2-2*GameData.paddingSettingsWindow,windowHeight/2),doU)){
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
							additionalQuestionDeleteGuild = false;
							joinOrMakeGuild = true;
						}
						GUILayout.EndVertical();
						GUILayout.EndHorizontal();
						GUILayout.EndArea();
						GUI.skin = mySkin;
					}
					// Guild hall: every entry of the member array is printed, numbered from 1,
					// with the player's own name in the green style. Entries marked "DELETED"
					// still appear here under their number.
					if(guildinfos){
						Rect guildArea = new Rect(2f*GameData.paddingSettingsWindow+funcTabPlayerStatsWidth,guiButtonSize+GameData.paddingSettingsWindow, Screen.width - 2f*funcTabPlayerStatsWidth - 4f*GameData.paddingSettingsWindow,Screen.height-2*(guiButtonSize+GameData.paddingSettingsWindow));
						GUI.Box(guildArea,string.Empty);
						guildArea.x += 2f*GameData.paddingSettingsWindow;
						guildArea.y += GameData.paddingSettingsWindow;
						guildArea.width -= 3f*GameData.paddingSettingsWindow;      
						guildArea.height-= 2f*GameData.paddingSettingsWindow; 
						GUILayout.BeginArea(guildArea);
							GUILayout.BeginHorizontal();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Guild Hall",GameData.current.styleHeadline);
										break;
									case Language.DE:
										GUILayout.Label("Gildenhalle",GameData.current.styleHeadline);
										break;
								}
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
						Player userinfo	= GameData.current.activePlayerData;
						if(userinfo.guildName != string.Empty){						
							GUILayout.BeginHorizontal();
									switch(GameData.language){
										case Language.EN:
											GUILayout.Label("Your Guild: "+userinfo.guildName, GameData.current.style);
											break;
										case Language.DE:
											GUILayout.Label("Deine Gilde: "+userinfo.guildName, GameData.current.style);
											break;
									}
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							if(currentGuildMembersTable.Length > 0){
							GUILayout.BeginHorizontal();
							scrollPositionGuildInfos = GUILayout.BeginScrollView(scrollPositionGuildInfos,GUILayout.Width(guildArea.width-4f*GameData.paddingSettingsWindow),GUILayout.Height(guildArea.height/1.2f));
							int count = 1;
							foreach(string name in currentGuildMembersTable){
								string mem = count.ToString()+". "+name;
								if(name != userinfo.playerName){
									GUILayout.Label(mem, GameData.current.styleWhiteLeft);
								} else {
									GUILayout.Label(mem, GameData.current.styleGreen);
								}
								count++;
							}
							GUILayout.EndScrollView();
							} else {
							GUILayout.BeginHorizontal();
							switch(GameData.language){
							case Language.EN:
								GUILayout.Label("No data available. Please connect to Internet.",GameData.current.styleWhiteLeft);
								break;
							case Language.DE:
								GUILayout.Label("Keine Daten verfügbar. Bitte verbinde dich mit dem Internet.",GameData.current.styleWhiteLeft);
								break;
							}
							}
						} else {
							GUILayout.BeginHorizontal();
							switch(GameData.language){
								case Language.EN:
									GUILayout.Label("You are not a Member of a Guild. Please found or join a guild in the guild menue. Guildmembers can help other, send or receive messages and/or money." , GameData.current.styleWhiteLeft);
									break;
								case Language.DE:
									GUILayout.Label("Du bist kei Gildenmitglied. Gründe oder betrete doch einfach eine Gilde im Gildenmenü. Gildenmitglieder können dir helfen indem du mit ihnen nachrichten schreiben kassnt, Geld senden oder empfangen."  , GameData.current.styleWhiteLeft);
									break;
							}
						}
							// This EndHorizontal closes whichever row was opened last among the
							// three branches above: the member list row, the no-data row or the
							// not-a-member row.
							GUILayout.EndHorizontal();
						GUILayout.EndArea();
				}
			}
			
			
			// Ranking tab: a right-hand column of four choice buttons, and the chosen table in the
			// centre, with back and forward page buttons at the bottom of the screen.
			if(isRankingMenue == true){
				GUI.Box(new Rect(Screen.width - (funcTabPlayerStatsWidth+GameData.paddingSettingsWindow), guiButtonSize + GameData.paddingSettingsWindow, funcTabPlayerStatsWidth, Screen.height-2f*(guiButtonSize+GameData.paddingSettingsWindow)),string.Empty);
				GUILayout.BeginArea(new Rect(Screen.width - (funcTabPlayerStatsWidth+GameData.paddingSettingsWindow), guiButtonSize+2f*GameData.paddingSettingsWindow, funcTabPlayerStatsWidth, Screen.height-2*guiButtonSize));
				scrollPositionRankingMenueChoice = GUILayout.BeginScrollView(scrollPositionRankingMenueChoice, GUILayout.Height(Screen.height-2*guiButtonSize-4f*GameData.paddingSettingsWindow));
				int choice = 1;
				foreach(Texture2D tex in RankingMenueChoiceButtonsOff){
					GUILayout.Space(GameData.buttonSmall/2);
					GUILayout.BeginHorizontal();
					if(GUILayout.Button(tex,GUILayout.Width(funcTabPlayerStatsWidth*0.8f),GUILayout.Height(funcTabPlayerStatsWidth*0.8f))){
						switch(choice){
						case 1:
							// Each choice requests its table only if the table is still empty,
							// then shows that table alone. Switching back and forth therefore
							// reuses text that has already loaded.
							if(highScoreTable == string.Empty){
								StartCoroutine(GetComponent<HSController>().GetHighScores(currentHighscoreFrom, numberOfViewingItems));
							}
							isHighscore = true;
							isLatestGamers = false;
							isPlayTimeGamers = false;
							isRichestGamers = false;
							break;
						case 2:
							if(latestGamersTable == string.Empty){
								StartCoroutine(GetComponent<HSController>().GetLatestGamers(currentLatestGamersFrom, numberOfViewingItems));
							}
							isLatestGamers = true;
							isHighscore = false;
							isPlayTimeGamers = false;
							isRichestGamers = false;
							break;
						case 3:
							if(playtimeGamersTable == string.Empty){
								StartCoroutine(GetComponent<HSController>().GetPlayTimeGamers(currentPlaytimeGamersFrom, numberOfViewingItems));
							}
							isPlayTimeGamers = true;
							isHighscore = false;
							isLatestGamers = false;
							isRichestGamers = false;
							break;
						case 4:
							if(richestGamersTable == string.Empty){
								StartCoroutine(GetComponent<HSController>().GetRichestGamers(currentRichestGamersFrom, numberOfViewingItems));
							}
							isRichestGamers = true;
							isPlayTimeGamers = false;
							isHighscore = false;
							isLatestGamers = false;
							break;
						}
					}
					GUILayout.EndHorizontal();
					choice++;
				}
					GUILayout.Space(GameData.buttonSmall/2);
				GUILayout.EndScrollView();
					GUILayout.EndArea();
					if(isHighscore){
						Rect editArea = new Rect(2f*GameData.paddingSettingsWindow+funcTabPlayerStatsWidth,guiButtonSize+GameData.paddingSettingsWindow, Screen.width - 2f*funcTabPlayerStatsWidth - 4f*GameData.paddingSettingsWindow,Screen.height-2*(guiButtonSize+GameData.paddingSettingsWindow));
						GUI.Box(editArea,string.Empty);
						editArea.x += 4f*GameData.paddingSettingsWindow;
						editArea.y += GameData.paddingSettingsWindow;
						editArea.width -= 8f*GameData.paddingSettingsWindow;      
						editArea.height-= 3f*GameData.paddingSettingsWindow; 
						GUILayout.BeginArea(editArea);
						switch(GameData.language){
							case Language.EN:
							GUILayout.BeginHorizontal();
								GUILayout.Label("Experienced Players",GameData.current.styleHeadline);
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
								// Shows GameData.currentRank against the player count fetched in
								// OnEnable, both formatted as whole numbers.
								GUILayout.Label("Your Experience: "+GameData.currentRank.ToString("0")+" of "+GameData.currentNumberOfPlayers.ToString("0"), GameData.current.style);
							GUILayout.EndHorizontal();
						break;
						case Language.DE:
							GUILayout.BeginHorizontal();
								GUILayout.Label("Erfahrenste Spieler",GameData.current.styleHeadline);
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
								GUILayout.Label("Deine Erfahrung: "+GameData.currentRank.ToString("0")+" von "+GameData.currentNumberOfPlayers.ToString("0"), GameData.current.style);
							GUILayout.EndHorizontal();
						break;
						}
							GUILayout.Space(GameData.buttonSmall/4);
						// While the text is empty, the panel shows "please wait" when the network
						// flag is set, and otherwise asks the player to connect.
						if(highScoreTable != string.Empty){
							scrollPositionHighscore = GUILayout.BeginScrollView(scrollPositionHighscore);
							GUILayout.Label(highScoreTable, GameData.current.styleWhiteLeft);
							GUILayout.EndScrollView();
						}else{
							switch(GameData.language){
								case Language.EN:
									if(GameData.isNetwork){
										GUILayout.Label("Please Wait...");
									}else{
										GUILayout.Label("Please connect to Internet.");
									}
								break;
								case Language.DE:
									if(GameData.isNetwork){
										GUILayout.Label("Bitte warten...");
									}else{
										GUILayout.Label("Verbinde dich mit dem Internet.");
									}
								break;
							}
						}
						GUILayout.EndArea();
							// Back pages only while the offset is above 0 and keeps the old text
							// until new text arrives. Forward empties the text first, so the wait
							// hint shows during the request. The other three rankings page the
							// same way.
							if (GUI.Button(new Rect (Screen.width/2 - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), buttonBackward))
							{
								if(currentHighscoreFrom > 0){
									currentHighscoreFrom -= numberOfViewingItems;
									StartCoroutine(GetComponent<HSController>().GetHighScores(currentHighscoreFrom, numberOfViewingItems));
								}
							}
							if (GUI.Button(new Rect (Screen.width/2 + GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), buttonForward))
							{
								currentHighscoreFrom += numberOfViewingItems;
								highScoreTable = string.Empty;
								StartCoroutine(GetComponent<HSController>().GetHighScores(currentHighscoreFrom, numberOfViewingItems));
							}
					}
					if(isLatestGamers){
						Rect editArea = new Rect(2f*GameData.paddingSettingsWindow+funcTabPlayerStatsWidth,guiButtonSize+GameData.paddingSettingsWindow, Screen.width - 2f*funcTabPlayerStatsWidth - 4f*GameData.paddingSettingsWindow,Screen.height-2*(guiButtonSize+GameData.paddingSettingsWindow));
						GUI.Box(editArea,string.Empty);
						editArea.x += 4f*GameData.paddingSettingsWindow;
						editArea.y += GameData.paddingSettingsWindow;
						editArea.width -= 8f*GameData.paddingSettingsWindow;      
						editArea.height-= 3f*GameData.paddingSettingsWindow; 
						GUILayout.BeginArea(editArea);
						// In this view the headline row is opened before the language switch and
						// closed inside each case, unlike the other three tables. Any new case
						// must also close it.
						GUILayout.BeginHorizontal();
						switch(GameData.language){
							case Language.EN:
								GUILayout.Label("Latest Members",GameData.current.styleHeadline);
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
								GUILayout.Label("Your Start Date: "+GameData.current.activePlayerData.startTime, GameData.current.style);
							GUILayout.EndHorizontal();
						break;
						case Language.DE:
							GUILayout.Label("Neueste Mitglieder",GameData.current.styleHeadline);
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
								GUILayout.Label("Dein Anfangsdatum: "+GameData.current.activePlayerData.startTime, GameData.current.style);
							GUILayout.EndHorizontal();
						break;
						}
							GUILayout.Space(GameData.buttonSmall/4);
						if(latestGamersTable != string.Empty){
							scrollPositionLatestGamers = GUILayout.BeginScrollView(scrollPositionLatestGamers);
							GUILayout.Label(latestGamersTable, GameData.current.styleWhiteLeft);
							GUILayout.EndScrollView();
						}else{
							switch(GameData.language){
								case Language.EN:
									if(GameData.isNetwork){
										GUILayout.Label("Please Wait...");
									}else{
										GUILayout.Label("Please connect to Internet.");
									}
								break;
								case Language.DE:
									if(GameData.isNetwork){
										GUILayout.Label("Bitte warten...");
									}else{
										GUILayout.Label("Verbinde dich mit dem Internet.");
									}
								break;
							}
						}
						GUILayout.EndArea();
						if (GUI.Button(new Rect (Screen.width/2 - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), buttonBackward))
						{
							if(currentLatestGamersFrom > 0){
								currentLatestGamersFrom -= numberOfViewingItems;
								StartCoroutine(GetComponent<HSController>().GetLatestGamers(currentLatestGamersFrom, numberOfViewingItems));
							}
						}
						if (GUI.Button(new Rect (Screen.width/2 + GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), buttonForward))
						{
							currentLatestGamersFrom += numberOfViewingItems;
							latestGamersTable = string.Empty;
							StartCoroutine(GetComponent<HSController>().GetLatestGamers(currentLatestGamersFrom, numberOfViewingItems));
						}
					}
					if(isPlayTimeGamers){
						Rect editArea = new Rect(2f*GameData.paddingSettingsWindow+funcTabPlayerStatsWidth,guiButtonSize+GameData.paddingSettingsWindow, Screen.width - 2f*funcTabPlayerStatsWidth - 4f*GameData.paddingSettingsWindow,Screen.height-2*(guiButtonSize+GameData.paddingSettingsWindow));
						GUI.Box(editArea,string.Empty);
						editArea.x += 4f*GameData.paddingSettingsWindow;
						editArea.y += GameData.paddingSettingsWindow;
						editArea.width -= 8f*GameData.paddingSettingsWindow;      
						editArea.height-= 3f*GameData.paddingSettingsWindow; 
						GUILayout.BeginArea(editArea);
						switch(GameData.language){
							case Language.EN:
							GUILayout.BeginHorizontal();
								GUILayout.Label("Most Active Players",GameData.current.styleHeadline);
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
								// Total playtime is read from PlayerPrefs key AllGamingHours.
								// GetFloat returns 0 when the key is absent, so a new player sees
								// 0.00.
								GUILayout.Label("Your Playtime: "+PlayerPrefs.GetFloat("AllGamingHours").ToString("0.00") +" Hours", GameData.current.style);
							GUILayout.EndHorizontal();
						break;
						case Language.DE:
							GUILayout.BeginHorizontal();
								GUILayout.Label("Aktivste Spieler",GameData.current.styleHeadline);
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
								GUILayout.Label("Deine Spielzeit: "+PlayerPrefs.GetFloat("AllGamingHours").ToString("0.00") +" Stunden", GameData.current.style);
							GUILayout.EndHorizontal();
						break;
						}
							GUILayout.Space(GameData.buttonSmall/4);
						if(playtimeGamersTable != string.Empty){
							scrollPositionPlayTimeGamers = GUILayout.BeginScrollView(scrollPositionPlayTimeGamers);
							GUILayout.Label(playtimeGamersTable, GameData.current.styleWhiteLeft);
							GUILayout.EndScrollView();
						}else{
						switch(GameData.language){
							case Language.EN:
								if(GameData.isNetwork){
									GUILayout.Label("Please Wait...");
								}else{
									GUILayout.Label("Please connect to Internet.");
								}
							break;
							case Language.DE:
								if(GameData.isNetwork){
									GUILayout.Label("Bitte warten...");
								}else{
									GUILayout.Label("Verbinde dich mit dem Internet.");
								}
							break;
						}
						}
						GUILayout.EndArea();
						if (GUI.Button(new Rect (Screen.width/2 - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), buttonBackward))
						{
						if(currentPlaytimeGamersFrom > 0){
							currentPlaytimeGamersFrom -= numberOfViewingItems;
							StartCoroutine(GetComponent<HSController>().GetPlayTimeGamers(currentPlaytimeGamersFrom, numberOfViewingItems));
							}
						}
						if (GUI.Button(new Rect (Screen.width/2 + GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), buttonForward))
						{
							currentPlaytimeGamersFrom += numberOfViewingItems;
							playtimeGamersTable = string.Empty;
							StartCoroutine(GetComponent<HSController>().GetPlayTimeGamers(currentPlaytimeGamersFrom, numberOfViewingItems));
						}
					}
					if(isRichestGamers){
						Rect editArea = new Rect(2f*GameData.paddingSettingsWindow+funcTabPlayerStatsWidth,guiButtonSize+GameData.paddingSettingsWindow, Screen.width - 2f*funcTabPlayerStatsWidth - 4f*GameData.paddingSettingsWindow,Screen.height-2*(guiButtonSize+GameData.paddingSettingsWindow));
						GUI.Box(editArea,string.Empty);
						editArea.x += 4f*GameData.paddingSettingsWindow;
						editArea.y += GameData.paddingSettingsWindow;
						editArea.width -= 8f*GameData.paddingSettingsWindow;      
						editArea.height-= 3f*GameData.paddingSettingsWindow; 
						GUILayout.BeginArea(editArea);
						switch(GameData.language){
							case Language.EN:
							GUILayout.BeginHorizontal();
								GUILayout.Label("Richest Growers",GameData.current.styleHeadline);
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
								// GetRichPoints is called on every GUI event while this view is
								// shown, and is printed with two decimals.
								GUILayout.Label("Your Wealth: "+GetComponent<HSController>().GetRichPoints().ToString("0.00")+" Points", GameData.current.style);
							GUILayout.EndHorizontal();
						break;
						case Language.DE:
							GUILayout.BeginHorizontal();
								GUILayout.Label("Reichste Grower",GameData.current.styleHeadline);
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
								GUILayout.Label("Dein Reichtum: "+GetComponent<HSController>().GetRichPoints().ToString("0.00")+" Punkte", GameData.current.style);
							GUILayout.EndHorizontal();
						break;
						}
							GUILayout.Space(GameData.buttonSmall/4);
						if(richestGamersTable != string.Empty){
							scrollPositionRichestGamers = GUILayout.BeginScrollView(scrollPositionRichestGamers);
							GUILayout.Label(richestGamersTable, GameData.current.styleWhiteLeft);
							GUILayout.EndScrollView();
						}else{
							switch(GameData.language){
								case Language.EN:
									if(GameData.isNetwork){
										GUILayout.Label("Please Wait...");
									}else{
										GUILayout.Label("Please connect to Internet.");
									}
								break;
								case Language.DE:
									if(GameData.isNetwork){
										GUILayout.Label("Bitte warten...");
									}else{
										GUILayout.Label("Verbinde dich mit dem Internet.");
									}
								break;
							}
						}
						GUILayout.EndArea();
						if (GUI.Button(new Rect (Screen.width/2 - GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), buttonBackward))
						{
						if(currentRichestGamersFrom > 0){
							currentRichestGamersFrom -= numberOfViewingItems;
							StartCoroutine(GetComponent<HSController>().GetRichestGamers(currentRichestGamersFrom, numberOfViewingItems));
							}
						}
						if (GUI.Button(new Rect (Screen.width/2 + GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), buttonForward))
						{
							currentRichestGamersFrom += numberOfViewingItems;
							richestGamersTable = string.Empty;
							StartCoroutine(GetComponent<HSController>().GetRichestGamers(currentRichestGamersFrom, numberOfViewingItems));
						}
					}
				}
				// Message tab: four choices on the right, with a centre panel shared by the post
				// box, the writer, the money account and send money. The layout area opened below
				// is ended inside those sub-panel branches, not at this level.
				if(isMessageMenue){
					GUI.Box(new Rect (Screen.width - (funcTabPlayerStatsWidth+GameData.paddingSettingsWindow), guiButtonSize+GameData.paddingSettingsWindow, funcTabPlayerStatsWidth, Screen.height-2*(guiButtonSize+GameData.paddingSettingsWindow)), string.Empty);
					GUILayout.BeginArea(new Rect (Screen.width - (funcTabPlayerStatsWidth+GameData.paddingSettingsWindow), guiButtonSize+2f*GameData.paddingSettingsWindow, funcTabPlayerStatsWidth, Screen.height-2f*guiButtonSize));
					scrollPositionMessageMenueChoice = GUILayout.BeginScrollView(scrollPositionMessageMenueChoice);
					int choice = 1;	
					foreach(Texture2D tex in MessageMenueChoiceButtonsOff){
						GUILayout.Space(GameData.buttonSmall/2);
						GUILayout.BeginHorizontal();
							if(GUILayout.Button(tex,GUILayout.Width(funcTabPlayerStatsWidth*0.8f),GUILayout.Height(funcTabPlayerStatsWidth*0.8f))){
							switch(choice){
								case 1:
									isPostBox = true;
									isWriteMember = false;
									isObjectToMember = false;
									isObjectFromMember = false;
								break;
								case 2:
									isWriteMember = true;
									isAnswerMessage = false;
									isPostBox = false;
									isObjectToMember = false;
									isObjectFromMember = false;
								break;
								case 3:
									isObjectFromMember = true;
									isObjectToMember = false;
									isWriteMember = false;
									isPostBox = false;
								break;
								case 4:
									isObjectToMember = true;
									isWriteMember = false;
									isPostBox = false;
									isObjectFromMember = false;
								break;
							}
							}
						GUILayout.EndHorizontal();
						choice++;
					}
					GUILayout.Space(GameData.buttonSmall/2);
					GUILayout.EndScrollView();
					GUILayout.EndArea();
					Rect editArea = new Rect(2f*GameData.paddingSettingsWindow+funcTabPlayerStatsWidth,guiButtonSize+GameData.paddingSettingsWindow, Screen.width - 2f*funcTabPlayerStatsWidth - 4f*GameData.paddingSettingsWindow,Screen.height-2f*(guiButtonSize+GameData.paddingSettingsWindow));
						GUI.Box(editArea,string.Empty);
						editArea.x += 4f*GameData.paddingSettingsWindow;
						editArea.y += 4f*GameData.paddingSettingsWindow;
						editArea.width -= 8f*GameData.paddingSettingsWindow;      
						editArea.height-= 8f*GameData.paddingSettingsWindow; 
						GUILayout.BeginArea(editArea);
					if(isPostBox){
						GUILayout.BeginHorizontal();
							GUILayout.BeginVertical();
								// The reload button shows its "on" texture while isReadingMessages
								// is set. Clicking it sets the flag and reads the messages again.
								if(isReadingMessages){ toggleTex = getNewMessageButtonOn;} else { toggleTex = getNewMessageButtonOff;}
								if(GUILayout.Button(toggleTex,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall))){
									isReadingMessages = true;
									StartCoroutine(GetComponent<HSController>().ReadMessagesFromDB());
								}
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Your Postbox",GameData.current.styleHeadline);
										break;
									case Language.DE:
										GUILayout.Label("Dein Briefkasten",GameData.current.styleHeadline);
										break;
								}
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
								if(DBMessages.Count > 0){
								// Delete-all is offered only when there are messages. It hides the
								// post box and opens its confirmation; otherwise an empty label
								// keeps the row's width.
								if(GUILayout.Button(deleteAllButton, GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall))){
										additionalQuestionPostBox = true;
										isPostBox = false;
									}
								} else {
										GUILayout.Label(string.Empty, GUILayout.Width(GameData.buttonSmall));
									}
							GUILayout.EndVertical();
						GUILayout.EndHorizontal();
						if(DBMessages.Count > 0){
						scrollPositionPostBox = GUILayout.BeginScrollView(scrollPositionPostBox);
							for(int i = DBMessages.Count -1; i >= 0; i--){
								GUILayout.Space(GameData.buttonSmall/4);
								GUILayout.BeginHorizontal();
									GUILayout.Label(dividerTexture, GameData.current.style);
								GUILayout.EndHorizontal();
								switch(GameData.language){
									case Language.EN:
										GUILayout.BeginHorizontal();
										GUILayout.Label("From: "+DBMessages[i].Sender,GameData.current.styleWhiteLeft);
										GUILayout.EndHorizontal();
										GUILayout.Space(2*GameData.paddingSettingsWindow);
										GUILayout.BeginHorizontal();
										GUILayout.Label("Subject: "+DBMessages[i].Subject,GameData.current.styleWhiteLeft);
										GUILayout.EndHorizontal();
										GUILayout.Space(2*GameData.paddingSettingsWindow);
										GUILayout.BeginHorizontal();
										GUILayout.Label("Message: ",GameData.current.styleWhiteLeft);
										GUILayout.EndHorizontal();
										GUILayout.Space(GameData.paddingSettingsWindow);
										GUILayout.BeginHorizontal();
										GUILayout.Label(DBMessages[i].Messagetext,GameData.current.styleWhiteLeft);
										GUILayout.EndHorizontal();
										break;
									case Language.DE:
										GUILayout.BeginHorizontal();
										GUILayout.Label("Von: "+DBMessages[i].Sender,GameData.current.styleWhiteLeft);
										GUILayout.EndHorizontal();
										GUILayout.Space(2*GameData.paddingSettingsWindow);
										GUILayout.BeginHorizontal();
										GUILayout.Label("Betreff: "+DBMessages[i].Subject,GameData.current.styleWhiteLeft);
										GUILayout.EndHorizontal();
										GUILayout.Space(2*GameData.paddingSettingsWindow);
										GUILayout.BeginHorizontal();
										GUILayout.Label("Nachricht: ",GameData.current.styleWhiteLeft);
										GUILayout.EndHorizontal();
										GUILayout.Space(GameData.paddingSettingsWindow);
										GUILayout.BeginHorizontal();
										GUILayout.Label(DBMessages[i].Messagetext,GameData.current.styleWhiteLeft);
										GUILayout.EndHorizontal();
										break;
								}
								GUILayout.Space(GameData.buttonSmall/4);
								GUILayout.BeginHorizontal();
									GUILayout.BeginVertical();
									// Answer prefills the recipient with the message's sender,
									// clears subject and text, and opens the writer in answer
									// mode, with the other sub-panels closed.
									if(GUILayout.Button(answerButton, GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall))){
										currentMessage.Sender = DBMessages[i].Sender;
										currentMessage.Subject = string.Empty;
										currentMessage.Messagetext = string.Empty;
										isAnswerMessage = true;
										isWriteMember = true;
										isPostBox = false;
										isObjectToMember = false;
										isObjectFromMember = false;
									}
									GUILayout.EndVertical();
									GUILayout.BeginVertical();
									// Delete remembers the index of the message and leaves the
									// post box. The actual removal is done by the
									// isDeletingMessage step below, which then reopens the post
									// box.
									if(GUILayout.Button(deleteButton, GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall))){
										deleteNumber = i;
										isDeletingMessage = true;
										isPostBox = false;
										isObjectToMember = false;
										isObjectFromMember = false;
									}
									GUILayout.EndVertical();
								GUILayout.EndHorizontal();
									GUILayout.Space(GameData.buttonSmall/1.5f);
							}
						GUILayout.EndScrollView();
						} else {
						GUILayout.Space(GameData.buttonSmall/2);
						GUILayout.BeginHorizontal();
						switch(GameData.language){
							case Language.EN:
								GUILayout.Label("Your mailbox is empty.",GameData.current.styleHeadline);
								break;
							case Language.DE:
								GUILayout.Label("Du hast keine Post.",GameData.current.styleHeadline);
								break;
						}
						GUILayout.EndHorizontal();
						}
						GUILayout.EndArea();
					}
					// Delete-all confirmation, drawn with GUILayout labels and absolute buttons
					// inside the message panel's area. The "deleted" notice appears only when
					// DeleteAllMessageFromArray returns true. Either button returns to the post
					// box.
					if(additionalQuestionPostBox){
						float windowWidth = Screen.width/2f;
						float windowHeight = Screen.height/3f;
						GUILayout.BeginHorizontal();
						string doU = string.Empty;
						switch(GameData.language){
							case Language.EN:
								GUILayout.Label("Delete all Messages?", GameData.current.styleHeadline);
								doU = "Yes, delete all!";
								break;
							case Language.DE:
								GUILayout.Label("Alle Nachrichten löschen?", GameData.current.styleHeadline);
								doU = "Ja, alle löschen!";
								break;
						}
						GUILayout.BeginVertical();
						if(GUI.Button(new Rect(GameData.paddingSettingsWindow,windowHeight/2,windowWidth/2-2*GameData.paddingSettingsWindow,windowHeight/2),doU)){
							if(GetComponent<HSController>().DeleteAllMessageFromArray()){
								switch(GameData.language){
									case Language.EN:
										GameData.messageText = "All Messages are deleted!";
										break;
									case Language.DE:
										GameData.messageText = "Alle Nachrichten gelöscht!";
										break;
								}
								GameData.current.isMessage = true;
							}
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
							additionalQuestionPostBox = false;
							isPostBox = true;
						}
						GUILayout.EndVertical();
						switch(GameData.language){
							case Language.EN:
								doU = "Break";
								break;
							case Language.DE:
								doU = "Abbruch";
								break;
						}
						GUILayout.BeginVertical();
						if(GUI.Button(new Rect(GameData.paddingSettingsWindow+windowWidth/2,windowHeight/2,windowWidth/2-2*GameData.paddingSettingsWindow,windowHeight/2),doU)){
							GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
							additionalQuestionPostBox = false;
							isPostBox = true;
						}
						GUILayout.EndVertical();
						GUILayout.EndHorizontal();
						GUILayout.EndArea();
					}
					// Tries the removal on every GUI event until HSController reports success, and
					// only then returns to the post box.
					if(isDeletingMessage){
						if(GetComponent<HSController>().DeleteMessageFromArray(deleteNumber)){
							isDeletingMessage = false;
							isPostBox = true;
						};
					}
					// Message writer, hidden while isSendingMessage is set. It needs a guild. Its
					// two modes are composing and, after the Choose Recipient button, picking a
					// recipient from the guild list.
					if(isWriteMember == true && !isSendingMessage){
						if(!isChoosingSender){
							if(GameData.current.activePlayerData.guildName != string.Empty){
							GUILayout.BeginHorizontal();
							float max = GameData.current.activePlayerData.kontaktfähigkeit;
							if(max > 100) max = 100;
							// The clamped value max is not used in this formula; the price is
							// computed from the raw kontaktfähigkeit.
							costs = (float)System.Math.Round(((2*(100-GameData.current.activePlayerData.kontaktfähigkeit))/100),2); 
							if(!isAnswerMessage){
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("WRITE MESSAGES",GameData.current.styleHeadline);
										break;
									case Language.DE:
										GUILayout.Label("SCHREIBE NACHRICHTEN",GameData.current.styleHeadline);
										break;
								}
							} else {
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
									// In answer mode this small button drops the recipient and
									// leaves answer mode, turning the reply into a normal new
									// message.
									if(GUILayout.Button(deleteButton, GUILayout.Width(GameData.buttonSmall/2),GUILayout.Height(GameData.buttonSmall/2))){
										currentMessage.Sender = string.Empty;
										sendToAllMembers = false;
										isAnswerMessage = false;
									}
								GUILayout.EndVertical();
								GUILayout.BeginVertical();
								switch(GameData.language){
										case Language.EN:
										GUILayout.Label("MESSAGE TO "+currentMessage.Sender,GameData.current.styleWhiteLeft);
										break;
										case Language.DE:
										GUILayout.Label("NACHRICHT AN "+currentMessage.Sender,GameData.current.styleWhiteLeft);
										break;
								}
								GUILayout.EndVertical();
							}
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
							switch(GameData.language){
								case Language.EN:
									GUILayout.Label("Subject:",GameData.current.styleWhiteLeft);
									break;
								case Language.DE:
									GUILayout.Label("Betreff:",GameData.current.styleWhiteLeft);
									break;
							}
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
									GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall/2));
									if(GUILayout.Button(deleteButton, GUILayout.Width(GameData.buttonSmall/2),GUILayout.Height(GameData.buttonSmall/2))){
										currentMessage.Subject = string.Empty;
									}
									GUILayout.EndVertical();
									GUILayout.BeginVertical();
									// The subject is capped at 25 characters and the message text
									// at 100. The small buttons to their left clear the field.
									currentMessage.Subject = GUILayout.TextField(currentMessage.Subject,25,GUILayout.Height(GameData.buttonSmall*0.6f), GUILayout.Width(editArea.width - editArea.width/6 - 3*GameData.paddingSettingsWindow - GameData.buttonSmall/2));
									GUILayout.EndVertical();
								GUILayout.EndHorizontal();
								GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
							switch(GameData.language){
								case Language.EN:
									GUILayout.Label("Message:",GameData.current.styleWhiteLeft);
									break;
								case Language.DE:
								GUILayout.Label("Nachricht:",GameData.current.styleWhiteLeft);
									break;
							}
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal();
									GUILayout.BeginVertical();
									if(GUILayout.Button(deleteButton, GUILayout.Width(GameData.buttonSmall/2),GUILayout.Height(GameData.buttonSmall/2))){
										currentMessage.Messagetext = string.Empty;
									}
									GUILayout.EndVertical();
									GUILayout.BeginVertical();
									currentMessage.Messagetext = GUILayout.TextField(currentMessage.Messagetext, 100,GUILayout.Height(GameData.buttonSmall*1.5f), GUILayout.Width(editArea.width - 2*GameData.paddingSettingsWindow));
									GUILayout.EndVertical();
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							
							// With no recipient set this text labels the picker button. The
							// answer-mode texts appear there only if the recipient was cleared
							// while answer mode was still on.
							string toolTip = string.Empty;
							if(!isAnswerMessage){
								switch(GameData.language){
									case Language.EN:
										toolTip = "Choose Recipient";
										break;
									case Language.DE:
									toolTip = "Wähle Empfänger";
										break;
								}
							}else{
								switch(GameData.language){
									case Language.EN:
										if(!GameData.current.activePlayerData.isGuildMaster){
											if(!sendToAllMembers){
												toolTip = "Send to " +currentMessage.Sender +" for " + (costs/2).ToString() + " Gold?";
											}else{
												toolTip = "Send to all Members for " + (costs/2).ToString() + " Gold?";
											}
										}else{
											if(!sendToAllMembers){
												toolTip = "Send to " +currentMessage.Sender;
											}else{
												toolTip = "Send to all Members";
											}
										}
										break;
									case Language.DE:
										if(!GameData.current.activePlayerData.isGuildMaster){
											if(!sendToAllMembers){
												toolTip = "Sende an " +currentMessage.Sender +" für " + (costs/2).ToString() + " Gold?";
											}else{
												toolTip = "Sende an alle Mitglieder für " + (costs/2).ToString() + " Gold?";
											}
										}else{
											if(!sendToAllMembers){
												toolTip = "Sende an " +currentMessage.Sender;
											}else{
												toolTip = "Sende an alle Mitglieder";
											}
										}
										break;
								}
							}
							// With no recipient, the send area is replaced by a button that opens
							// the recipient picker. Once a recipient is set, a clear button and
							// the send button with its price are shown instead.
							if(currentMessage.Sender == string.Empty){
								GUILayout.Space(GameData.buttonSmall/2);
								GUI.skin = myInfoSkin;
								GUILayout.BeginHorizontal();
									if(GUILayout.Button(toolTip, GUILayout.Height(GameData.buttonSmall*1.5f))){
										isChoosingSender = true;
									}
								GUILayout.EndHorizontal();
								GUI.skin = mySkin;
							} else {
							GUILayout.BeginHorizontal();
								GUILayout.BeginVertical(GUILayout.Width(2*GameData.buttonSmall));
							if(GUILayout.Button(deleteButton, GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall))){
									currentMessage.Sender = string.Empty;
									sendToAllMembers = false;
								}
								GUILayout.EndVertical();
								GUILayout.BeginVertical();
								switch(GameData.language){
									case Language.EN:
										if(isSendingMessage){
											toolTip = "Sending Message";
										} else if(!GameData.current.activePlayerData.isGuildMaster){
											if(!sendToAllMembers){
												toolTip = "Send Message to " +currentMessage.Sender +" for " + (costs/2).ToString() + " Gold?";
											}else{
												toolTip = "Send Message to all Members for " + (costs/2).ToString() + " Gold?";
											}
										}else{
											if(!sendToAllMembers){
												toolTip = "Send Message to " +currentMessage.Sender+"?";
											}else{
												toolTip = "Send Message to all Members?";
											}
										}
										break;
									case Language.DE:
										if(isSendingMessage){
											toolTip = "Sende Nachricht";
										} else if(!GameData.current.activePlayerData.isGuildMaster){
											if(!sendToAllMembers){
												toolTip = "Sende Nachricht an " +currentMessage.Sender +" für " + (costs/2).ToString() + " Gold?";
											}else{
												toolTip = "Sende Nachricht an alle Mitglieder für " + (costs/2).ToString() + " Gold?";
											}
										}else{
											if(!sendToAllMembers){
												toolTip = "Sende Nachricht an " +currentMessage.Sender+"?";
											}else{
												toolTip = "Sende Nachricht an alle Mitglieder?";
											}
										}
										break;
								}
								GUI.skin = myInfoSkin;
								// Sending needs a non-empty subject. It sets isSendingMessage,
								// which hides the writer, and starts a single send or a send to
								// all members, clearing the all-members flag. Non-masters pay half
								// the price; guild masters send for free.
								if(GUILayout.Button(toolTip, GUILayout.Height(GameData.buttonSmall*1.5f))){
									if(currentMessage.Subject != string.Empty){
										isSendingMessage = true;
										if(!sendToAllMembers){
										StartCoroutine(GetComponent<HSController>().SendMessageToDB(currentMessage));
										}else{
										StartCoroutine(GetComponent<HSController>().SendMessageAllToDB(currentMessage));
											sendToAllMembers = false;
										}
										if(!GameData.current.activePlayerData.isGuildMaster){
									if(!isAnswerMessage){
									GameData.current.activePlayerData.money -= costs/2;
									} else {
									GameData.current.activePlayerData.money -= costs/2;
									}
									}
									} else {
									switch(GameData.language){
									case Language.EN:
										GameData.messageText = "You need a Subject for sending a Message";
										break;
									case Language.DE:
										GameData.messageText = "Du brauchst einen Betreff um die Nachricht zu senden";
										break;
									}
										GameData.current.isMessage = true;
									}
								}
								GUI.skin = mySkin;
								GUILayout.EndVertical();
								GUILayout.EndHorizontal();
							}
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
								GUILayout.BeginVertical();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Get +0.001% COMM", GameData.current.style);
										break;
									case Language.DE:
										GUILayout.Label("Bekomme +0.001% KOMM", GameData.current.style);
										break;
								}
								GUILayout.EndVertical();
							GUILayout.EndHorizontal();
							}else{
								GUILayout.Space(GameData.buttonSmall/2);
								GUILayout.BeginHorizontal();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("You are not a member of a guild and can't write messages to other members.",GameData.current.style);
										break;
									case Language.DE:
										GUILayout.Label("Du bist kein Mitglied in einer Gilde und kannst darum keine Nachrichten an andere Mitglieder senden.",GameData.current.style);
										break;
								}
								GUILayout.EndHorizontal();
							}
						} else {
							GUILayout.BeginHorizontal();
								GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
								if(GUILayout.Button(imageUndo, GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall))){
									isChoosingSender = false;
								}
								GUILayout.EndVertical();
								GUILayout.BeginVertical();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Coose a Receiver",GameData.current.styleHeadline);
										break;
									case Language.DE:
										GUILayout.Label("Wähle den Empfänger",GameData.current.styleHeadline);
										break;
								}
								GUILayout.EndVertical();
							GUILayout.EndHorizontal();
							GUI.skin = myInfoSkin;
							GUILayout.BeginHorizontal();
							string toolTip = string.Empty;
							switch(GameData.language){
								case Language.EN:
									toolTip = "Send To All Members";
									break;
								case Language.DE:
									toolTip = "Sende an alle Mitglieder";
									break;
							}
							if(GUILayout.Button(toolTip, GUILayout.Height(GameData.buttonSmall*1.5f)))
							{
								sendToAllMembers = true;
								switch(GameData.language){
										case Language.EN:
											currentMessage.Sender = "ALL";
											break;
										case Language.DE:
											currentMessage.Sender = "ALLE";
											break;
									}
									isChoosingSender = false;
							}
							GUILayout.EndHorizontal();
						// The picker lists every member except the player, including entries
						// marked "DELETED".
						if(currentGuildMembersTable.Length > 0){
							scrollPositionGuildMemberList = GUILayout.BeginScrollView(scrollPositionGuildMemberList);
							foreach(string name in currentGuildMembersTable){
									if(name != GameData.current.activePlayerData.playerName){
									GUILayout.BeginHorizontal();
									if(GUILayout.Button(name, GUILayout.Height(GameData.buttonSmall*1.5f)))
									{
										currentMessage.Sender = name;
										isChoosingSender = false;
									}
									GUILayout.EndHorizontal();
									}
								}
							GUILayout.EndScrollView();
							}
						}
						GUILayout.EndArea();
					}
					GUI.skin = myInfoSkin;
					// After a send, outside answer mode, a member list is shown in which each
					// click sends the draft again to that member and charges non-masters. In
					// answer mode the state returns straight to the post box. isSendingMessage
					// itself is not cleared in this class.
					if(isSendingMessage == true){
						if(!isAnswerMessage){
						GUILayout.BeginHorizontal();
							switch(GameData.language){
								case Language.EN:
									GUILayout.Label("Send to member",GameData.current.styleHeadline);
									break;
								case Language.DE:
								GUILayout.Label("Sende an Mitglied",GameData.current.styleHeadline);
									break;
							}
							GUILayout.EndHorizontal();
							if(currentGuildMembersTable.Length > 0){
							GUILayout.BeginHorizontal();
							scrollPositionGuildMemberList = GUILayout.BeginScrollView(scrollPositionGuildMemberList,GUILayout.Width(editArea.width-4f*GameData.paddingSettingsWindow),GUILayout.Height(editArea.height/1.2f));
							int play = 0;
							foreach(string name in currentGuildMembersTable){
								if(GUILayout.Button(name)){
									currentMessage.Sender = name;
									StartCoroutine(GetComponent<HSController>().SendMessageToDB(currentMessage));
										if(!GameData.current.activePlayerData.isGuildMaster){
											if(!isAnswerMessage){
											GameData.current.activePlayerData.money -= costs/2;
											} else {
											GameData.current.activePlayerData.money -= costs;
											}
										}	
								}
								play++;
							}
							GUILayout.EndScrollView();
							GUILayout.EndHorizontal();
							}
						} else {
							isAnswerMessage = false;
							isPostBox = true;
						}
					GUILayout.EndArea();
					}
					
					// Money account: lists the bags in moneyBank. Each bag can be taken into the
					// player's balances or, for guild members, forwarded to another member.
					// Forwarding switches the view to a recipient list until a send or undo.
					if(isObjectFromMember){
						GUILayout.BeginHorizontal();
						GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall));
							GUI.skin = mySkin;
							// The refresh button shows its "on" texture while isReadingObjects is
							// set, and reads the sent objects again on click.
							if(isReadingObjects){ toggleTex = imageRefresh_On;} else { toggleTex = imageRefresh;}
							if(GUILayout.Button(toggleTex,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall))){
								StartCoroutine(GetComponent<HSController>().ReadObjectsFromDB());
							}
							GUI.skin = myInfoSkin;
						GUILayout.EndVertical();
						GUILayout.BeginVertical();
							switch(GameData.language){
								case Language.EN:
									GUILayout.Label("Your Money Account",GameData.current.styleHeadline,GUILayout.Height(GameData.buttonSmall));
									break;
								case Language.DE:
									GUILayout.Label("Dein Konto",GameData.current.styleHeadline,GUILayout.Height(GameData.buttonSmall));
									break;
							}
						GUILayout.EndVertical();
						GUILayout.EndHorizontal();
						GUILayout.Space(GameData.buttonSmall/4);
						scrollPositionCommunityBankMoneypackList = GUILayout.BeginScrollView(scrollPositionCommunityBankMoneypackList);
							if(GameData.current.activePlayerData.moneyBank != null){ 
								// Before the bag list is drawn, deleteBag and bagChoiceIndex are
								// reset on every pass, so a "Get" click made during this pass is
								// applied by the deleteBag step right after the loop.
								if(!sendBag){
									deleteBag = false;
									sendBag = false;
									bagChoiceIndex = 0;
									for(int i = 0; i < (GameData.current.activePlayerData.moneyBank.Count); i++)
									{
										GUILayout.Space(GameData.buttonSmall/4);
										GUILayout.BeginHorizontal();
											GUILayout.Label(dividerTexture,GameData.current.style);
										GUILayout.EndHorizontal();
										GUILayout.BeginHorizontal();
											GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall*1.25f));
												GUILayout.Label(imageMoneyBag_Off,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
											GUILayout.EndVertical();
											GUILayout.BeginVertical();
												GUILayout.Label(GameData.current.activePlayerData.moneyBank[i].name);
											GUILayout.EndVertical();
										GUILayout.EndHorizontal();
										GUILayout.BeginHorizontal();
											GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall*1.25f));
												GUILayout.Label(string.Empty,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
											GUILayout.EndVertical();
											GUILayout.BeginVertical();
												GUILayout.Label(GameData.current.activePlayerData.moneyBank[i].description);
											GUILayout.EndVertical();
										GUILayout.EndHorizontal();
										GUILayout.BeginHorizontal();
											GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall*1.25f));
												GUILayout.Label(string.Empty,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
											GUILayout.EndVertical();
											GUILayout.BeginVertical();
												switch(GameData.language){
													case Language.EN:
														GUILayout.Label("Get "+GameData.current.activePlayerData.moneyBank[i].mp.ToString("0")+"GP and "+GameData.current.activePlayerData.moneyBank[i].wp.ToString("0")+"WP");
														break;
													case Language.DE:
														GUILayout.Label("Erhalte "+GameData.current.activePlayerData.moneyBank[i].mp.ToString("0")+"GP und "+GameData.current.activePlayerData.moneyBank[i].wp.ToString("0")+"WP");
														break;
												}
											GUILayout.EndVertical();
										GUILayout.EndHorizontal();
										GUILayout.BeginHorizontal();
											GUILayout.BeginVertical();
												string getBag = string.Empty;
												string sendBagtxt = string.Empty;
												switch(GameData.language){
													case Language.EN:
														getBag = "Get MP/WP";
														sendBagtxt = "Send To Other";
														break;
													case Language.DE:
														getBag = "Nimm MP/WP";
														sendBagtxt = "Sende An Anderen";
														break;
												}
												if(GUILayout.Button(getBag,GUILayout.Height(GameData.buttonSmall))){
													deleteBag = true;
													bagChoiceIndex = i;
												}
											GUILayout.EndVertical();
										if(GameData.current.activePlayerData.guildName != string.Empty){
											GUILayout.BeginVertical();
												if(GUILayout.Button(sendBagtxt,GUILayout.Height(GameData.buttonSmall))){
													// Forwarding copies the bag's mp and wp into a fresh
													// SendObject as strings, named Gold, with no
													// recipient yet. It then switches to the recipient
													// list scrolled to the top.
													currentSendObject = new SendObject();
													currentSendObject.Sender = string.Empty;
													currentSendObject.ObjectName = "Gold";
													currentSendObject.ObjectValuemp = GameData.current.activePlayerData.moneyBank[i].mp.ToString();
													currentSendObject.ObjectValuewp = GameData.current.activePlayerData.moneyBank[i].wp.ToString();
													sendBag = true;
													bagChoiceIndex = i;
													scrollPositionCommunityBankMoneypackList = Vector2.zero;
												}
											GUILayout.EndVertical();
										}
										GUILayout.EndHorizontal();
										GUILayout.Space(GameData.buttonSmall/4);
									}
									} else {
										GUILayout.BeginHorizontal();
											GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall/2));
												GUI.skin = mySkin;
												if(GUILayout.Button(imageUndo, GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall))){
													currentSendObject.Sender = string.Empty;
													currentSendObject.ObjectName = string.Empty;
													currentSendObject.ObjectValuewp = "0";
													currentSendObject.ObjectValuemp = "0";
													sendBag = false;
												}
												GUI.skin = myInfoSkin;
											GUILayout.EndVertical();
											GUILayout.BeginVertical();
											switch(GameData.language){
													case Language.EN:
														GUILayout.Label("Send "+currentSendObject.ObjectValuemp+"MP and "+currentSendObject.ObjectValuewp+"WP to:",GameData.current.styleHeadline);
														break;
													case Language.DE:
														GUILayout.Label("Sende "+currentSendObject.ObjectValuemp+"MP und "+currentSendObject.ObjectValuewp+"WP an:",GameData.current.styleHeadline);
														break;
												}
											GUILayout.EndVertical();
										GUILayout.EndHorizontal();
										GUILayout.Space(GameData.buttonSmall/4);
										if(GameData.current.activePlayerData.guildName != string.Empty){
										// More than one name is needed, because the player's own
										// entry is not offered as a recipient.
										if(currentGuildMembersTable.Length > 1){
											scrollPositionCommunityBankMoneypackList = GUILayout.BeginScrollView(scrollPositionCommunityBankMoneypackList);
											int i = 0;
											foreach(string name in currentGuildMembersTable){
												if(name != GameData.current.activePlayerData.playerName){
													GUILayout.BeginHorizontal();
													if(GUILayout.Button(name, GUILayout.Height(GameData.buttonSmall*1.5f)))
													{
														currentSendObject.Sender = name;
														// Sending a forwarded bag starts the upload, reports
														// it, removes the bag at bagChoiceIndex from
														// moneyBank and returns to the bag list.
														StartCoroutine(GetComponent<HSController>().SendObjectToDB(currentSendObject));
														switch(GameData.language){
															case Language.EN:
																GameData.messageText = "You have send "+currentSendObject.ObjectValuemp+"MP and "+currentSendObject.ObjectValuewp+" WP to "+name+".";
																break;
															case Language.DE:
																GameData.messageText = "Du hast "+currentSendObject.ObjectValuemp+"MP und "+currentSendObject.ObjectValuewp+" WP an "+name+" versandt.";
																break;
														}
														GameData.current.isMessage = true;
														GameData.current.activePlayerData.moneyBank.RemoveAt(bagChoiceIndex);
														bagChoiceIndex = 0;
														sendBag = false;
													}
													GUILayout.EndHorizontal();
										}
												i++;
											}
											GUILayout.EndScrollView();
										} else {
											GUILayout.BeginHorizontal();
											switch(GameData.language){
												case Language.EN:
													GUILayout.Label("No data available. Please connect to Internet.", GameData.current.style);
													break;
												case Language.DE:
													GUILayout.Label("Keine Daten verfügbar. Bitte verbinde dich mit dem Internet.", GameData.current.style);
													break;
											}
											GUILayout.EndHorizontal();
										}
										} else {
											GUILayout.BeginHorizontal();
											switch(GameData.language){
												case Language.EN:
													GUILayout.Label("Please join a guild as first.",GameData.current.style);
													break;
												case Language.DE:
													GUILayout.Label("Du musst erst Mitglied einer Gilde sein.",GameData.current.style);
													break;
											}
											GUILayout.EndHorizontal();
										}
									}
									// Taking a bag adds its mp to money and its wp to harvest
									// points, reports only the mp as Gold, then removes that
									// entry. For a bag with mp 50 and wp 5, money rises by 50,
									// harvest points by 5, and the message reads "You get 50
									// Gold."
									if(deleteBag){
										GameData.current.activePlayerData.money += GameData.current.activePlayerData.moneyBank[bagChoiceIndex].mp;
										GameData.current.activePlayerData.harvestpoints += GameData.current.activePlayerData.moneyBank[bagChoiceIndex].wp;
										switch(GameData.language){
												case Language.EN:
													GameData.messageText = "You get "+GameData.current.activePlayerData.moneyBank[bagChoiceIndex].mp.ToString("0")+" Gold.";
													break;
												case Language.DE:
													GameData.messageText = "Du hast "+GameData.current.activePlayerData.moneyBank[bagChoiceIndex].mp.ToString("0")+" Gold bekommen.";
													break;
											}
										GameData.current.isMessage = true;
										GameData.current.activePlayerData.moneyBank.Remove(GameData.current.activePlayerData.moneyBank[bagChoiceIndex]);
										deleteBag = false;
									}
								} else {
									GUILayout.BeginHorizontal();
									switch(GameData.language){
											case Language.EN:
												GUILayout.Label("Sorry, you have no Gold at the Bank.",GameData.current.styleHeadline);
												break;
											case Language.DE:
												GUILayout.Label("Sorry, du hast kein Gold auf deinem Konto.",GameData.current.styleHeadline);
												break;
										}
									GUILayout.EndHorizontal();
								}
							GUILayout.EndScrollView();
						GUILayout.EndArea();
					}
					// Send money: plus and minus rows set the MP and WP amounts, and the send
					// button then switches to a recipient list. This needs a guild and at least
					// one other member.
					if(isObjectToMember){
						if(!isSendingObject){
							GUILayout.BeginHorizontal();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Send Money to Swarm Member",GameData.current.styleHeadline);
										break;
									case Language.DE:
										GUILayout.Label("Sende Geld an Gildenmitglied",GameData.current.styleHeadline);
										break;
								}
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Here you can send MP and WP to other guild members.", GameData.current.style);
										break;
									case Language.DE:
										GUILayout.Label("Hier kannst du MP und WP an andere Mitglieder deiner Gilde senden. Das gilt auch für deine anderen Charaktere, wenn sie in deiner Gilde sind.", GameData.current.style);
										break;
								}
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/2);
							if(GameData.current.activePlayerData.guildName != string.Empty){
							if(currentGuildMembersTable.Length > 1){
							GUILayout.BeginHorizontal();
									GUILayout.BeginVertical(GUILayout.Width(3*GameData.buttonSmall));
										GUILayout.Label(imageMoneyBag_Off,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
									GUILayout.EndVertical();
									GUILayout.BeginVertical(GUILayout.Width(3*GameData.buttonSmall));
										if(actionButtonSubtract){ toggleTex = imageMinus_On;} else { toggleTex = imageMinus_Off;}
										// Held minus: parses the amount, subtracts 1 and keeps the
										// result only if it is not below 0, then starts the 0.1 s
										// throttle. "3" becomes "2"; "0" stays "0".
										if(GUILayout.RepeatButton(toggleTex, GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall))){
											actionButtonSubtract = true;
											if(!controlbool){
												int newAmount = System.Convert.ToInt16(currentSendObject.ObjectValuemp) - 1;
												if(newAmount >= 0){
												currentSendObject.ObjectValuemp = newAmount.ToString("0");
												}
												controlbool = true;
												StartCoroutine("WaitCor");
											}
										}
									GUILayout.EndVertical();
									GUILayout.BeginVertical(GUILayout.Width(3*GameData.buttonSmall));
										GUILayout.Label(currentSendObject.ObjectValuemp+"MP",GameData.current.styleHeadline,GUILayout.Height(GameData.buttonSmall));
									GUILayout.EndVertical();
									GUILayout.BeginVertical(GUILayout.Width(3*GameData.buttonSmall));
										if(actionButtonAdd){ toggleTex = imagePlus_On;} else { toggleTex = imagePlus_Off;}
										if(GUILayout.RepeatButton(toggleTex, GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall))){
											actionButtonAdd = true;
											if(!controlbool){
												int newAmount = System.Convert.ToInt16(currentSendObject.ObjectValuemp) +1;
												// Held plus: the new amount is kept only if it does
												// not exceed the player's current money or 1000.
												// With 500 money the amount stops at 500. The WP row
												// below applies the same limits using harvest
												// points.
												if(newAmount <= GameData.current.activePlayerData.money && newAmount <= 1000){
												currentSendObject.ObjectValuemp = newAmount.ToString("0");
												}
												controlbool = true;
												StartCoroutine("WaitCor");
											}
										}
									GUILayout.EndVertical();
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							GUILayout.BeginHorizontal();
									GUILayout.BeginVertical(GUILayout.Width(3*GameData.buttonSmall));
										GUILayout.Label(imageMoneyBag_Off,GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall));
									GUILayout.EndVertical();
									GUILayout.BeginVertical(GUILayout.Width(3*GameData.buttonSmall));
										if(actionButtonSubtractWP){ toggleTex = imageMinus_On;} else { toggleTex = imageMinus_Off;}
										if(GUILayout.RepeatButton(toggleTex, GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall))){
											actionButtonSubtractWP= true;
											if(!controlbool){
												int newAmount = System.Convert.ToInt16(currentSendObject.ObjectValuewp) - 1;
												if(newAmount >= 0){
												currentSendObject.ObjectValuewp = newAmount.ToString("0");
												}
												controlbool = true;
												StartCoroutine("WaitCor");
											}
										}
									GUILayout.EndVertical();
									GUILayout.BeginVertical(GUILayout.Width(3*GameData.buttonSmall));
										GUILayout.Label(currentSendObject.ObjectValuewp+"WP",GameData.current.styleHeadline,GUILayout.Height(GameData.buttonSmall));
									GUILayout.EndVertical();
									GUILayout.BeginVertical(GUILayout.Width(3*GameData.buttonSmall));
										if(actionButtonAddWP){ toggleTex = imagePlus_On;} else { toggleTex = imagePlus_Off;}
										if(GUILayout.RepeatButton(toggleTex, GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall))){
											actionButtonAddWP = true;
											if(!controlbool){
												int newAmount = System.Convert.ToInt16(currentSendObject.ObjectValuewp) + 1;
												if(newAmount <= GameData.current.activePlayerData.harvestpoints && newAmount <= 1000){
												currentSendObject.ObjectValuewp = newAmount.ToString("0");
												}
												controlbool = true;
												StartCoroutine("WaitCor");
											}
										}
									GUILayout.EndVertical();
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/2);
							GUILayout.BeginHorizontal();
							switch(GameData.language){
									case Language.EN:
										if(GUILayout.Button("Send "+currentSendObject.ObjectValuemp+"MP and "+currentSendObject.ObjectValuewp+"WP to other guild member", GUILayout.Height(GameData.buttonSmall)))
										{
											// Sending requires at least one of the two amounts to
											// be above zero. It names the object Gold and opens
											// the recipient list; otherwise a message asks for an
											// amount.
											if(System.Convert.ToInt16(currentSendObject.ObjectValuemp) > 0 || System.Convert.ToInt16(currentSendObject.ObjectValuewp) > 0){
												currentSendObject.ObjectName = "Gold";
												isSendingObject = true;
											} else {
												GameData.messageText = "Please select the amount before";
												GameData.current.isMessage = true;
											}
										}
										break;
									case Language.DE:
									if(GUILayout.Button("Sende "+currentSendObject.ObjectValuemp+"MP und "+currentSendObject.ObjectValuewp+"WP an Gildenmitglied", GUILayout.Height(GameData.buttonSmall*1.5f)))
										{
											if(System.Convert.ToInt16(currentSendObject.ObjectValuemp) > 0 || System.Convert.ToInt16(currentSendObject.ObjectValuewp) > 0){
												currentSendObject.ObjectName = "Gold";
												isSendingObject = true;
											} else {
												GameData.messageText = "Bitte wähle vorher den Betrag";
												GameData.current.isMessage = true;
											}
										}
										break;
								}
							GUILayout.EndHorizontal();
							} else {
								GUILayout.BeginHorizontal();
								switch(GameData.language){
										case Language.EN:
											GUILayout.Label("No data available. Please connect to Internet.", GameData.current.style);
											break;
										case Language.DE:
											GUILayout.Label("Keine Daten verfügbar. Bitte verbinde dich mit dem Internet.", GameData.current.style);
											break;
									}
								GUILayout.EndHorizontal();
							}
							} else {
								GUILayout.BeginHorizontal();
								switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Please become a member of a Guild before.", GameData.current.style);
										break;
									case Language.DE:
										GUILayout.Label("Du musst ein Gildenmitglied sein um Geld an andere Mitglieder zu versenden.", GameData.current.style);
										break;
								}
								GUILayout.EndHorizontal();
							}
						} else {
							GUILayout.BeginHorizontal();
							GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall/2));
							GUI.skin = mySkin;
							if(GUILayout.Button(imageUndo, GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall))){
									isSendingObject = false;
								}
							GUI.skin = myInfoSkin;
							GUILayout.EndVertical();
							GUILayout.BeginVertical();
							switch(GameData.language){
									case Language.EN:
										GUILayout.Label("Send "+currentSendObject.ObjectValuemp+"MP and "+currentSendObject.ObjectValuewp+"WP to:",GameData.current.styleHeadline);
										break;
									case Language.DE:
										GUILayout.Label("Sende "+currentSendObject.ObjectValuemp+"MP und "+currentSendObject.ObjectValuewp+"WP an:",GameData.current.styleHeadline);
										break;
								}
							GUILayout.EndVertical();
							GUILayout.BeginVertical(GUILayout.Width(GameData.buttonSmall/2));
							GUI.skin = mySkin;
							if(GUILayout.Button(deleteButton, GUILayout.Width(GameData.buttonSmall),GUILayout.Height(GameData.buttonSmall))){
									currentSendObject.Sender = string.Empty;
									currentSendObject.ObjectName = string.Empty;
									currentSendObject.ObjectValuemp = "0";
									currentSendObject.ObjectValuewp = "0";
									isSendingObject = false;
								}
							GUI.skin = myInfoSkin;
							GUILayout.EndVertical();
							GUILayout.EndHorizontal();
							GUILayout.Space(GameData.buttonSmall/4);
							scrollPositionGuildMemberList = GUILayout.BeginScrollView(scrollPositionGuildMemberList);
							foreach(string name in currentGuildMembersTable){
								if(name != GameData.current.activePlayerData.playerName){
									GUILayout.BeginHorizontal();
									if(GUILayout.Button(name, GUILayout.Height(GameData.buttonSmall*1.5f)))
									{
										currentSendObject.Sender = name;
										StartCoroutine(GetComponent<HSController>().SendObjectToDB(currentSendObject));
											switch(GameData.language){
												case Language.EN:
													GameData.messageText = "You have send "+currentSendObject.ObjectValuemp+"MP and "+currentSendObject.ObjectValuewp+"WP to "+name+".";
													break;
												case Language.DE:
													GameData.messageText = "Du hast "+currentSendObject.ObjectValuemp+"MP und "+currentSendObject.ObjectValuewp+"WP an "+name+" gesendet";
													break;
											}
											GameData.current.isMessage = true;
									}
									GUILayout.EndHorizontal();
								}
							}
							GUILayout.EndScrollView();
						}
						GUILayout.EndArea();
				}
			}
		}
		
		// The back button is hidden under the information overlay. It takes the same one-level
		// unwind as Cancel.
		GUI.skin = mySkin;
		if(!GameData.informationOn){
		if (GUI.Button(new Rect (17f*GameData.buttonSmall - GameData.paddingSettingsWindow, Screen.height - GameData.buttonSmall - GameData.paddingSettingsWindow, GameData.buttonSmall, GameData.buttonSmall), backButtonIconTextureOff))
		{
			closeTheScreen();
		}
		}
		// Drawn last, so the notice popup sits on top of every panel. Closing it also restores the
		// stats panel hidden by Start.
		if(isUpdate){
			GUI.skin = myInfoSkin;
			GUI.Box (new Rect(Screen.width/4,Screen.height/4, Screen.width/2,Screen.height/2),string.Empty);
			GUILayout.BeginArea(new Rect(Screen.width/4+GameData.paddingSettingsWindow,Screen.height/4+GameData.paddingSettingsWindow, Screen.width/2-2*GameData.paddingSettingsWindow,Screen.height/2-2*GameData.paddingSettingsWindow));
			scrollPositionUpdateInformations = GUILayout.BeginScrollView(scrollPositionUpdateInformations, GUILayout.Width(Screen.width/2-4*GameData.paddingSettingsWindow), GUILayout.Height(Screen.height/2-4*GameData.paddingSettingsWindow));
			GUILayout.BeginHorizontal();
			switch(GameData.language){
				case Language.EN:
					GUILayout.Label("Found Guils, compare the player ranking, send and receive messages or money to and from other players of your guild.");
					GUILayout.EndHorizontal();
					GUILayout.BeginHorizontal();
					if(GUILayout.Button("Close",GUILayout.Height(GameData.buttonSmall*2))){
						isUpdate = false;
						isPlayerStats = true;
					}
					break;
				case Language.DE:
					GUILayout.Label("Gründe Gilden, vergleiche Spieler-Ränge, sende und empfange Nachrichten oder Geld an und von anderen Spielern deiner Gilde.");
					GUILayout.EndHorizontal();
					GUILayout.BeginHorizontal();
					if(GUILayout.Button("Schließen",GUILayout.Height(GameData.buttonSmall*2))){
						isUpdate = false;
						isPlayerStats = true;
					}
					break;
			}
					GUILayout.EndHorizontal();
			GUILayout.EndScrollView();
			GUILayout.EndArea();
		}
	}
	
	/// <summary>
	/// Unwinds one level per call, in a fixed order: overlay, then each confirmation dialog
	/// (returning to its list or panel), then the join and delete lists. Only when none of these is
	/// open does it play effect 3 and hand over to GUI_CityScreen by enabling it and disabling this
	/// component, which runs OnDisable.
	/// </summary>
	void closeTheScreen(){
		if(GameData.informationOn){
			GameData.informationOn = false;
		} else if(additionalQuestionPostBox){
				additionalQuestionPostBox = false;
				isPostBox = true;
		} else if(additionalQuestionDeleteGuild){
				additionalQuestionDeleteGuild = false;
				joinOrMakeGuild = true;
		} else if(additionalQuestionLeaveGuild){
				additionalQuestionLeaveGuild = false;
				joinOrMakeGuild = true;
		} else if(additionalQuestionDeleteMember){
				additionalQuestionDeleteMember = false;
				joinOrMakeGuild = true;
		} else if(additionalQuestionJoinGuild){
				additionalQuestionJoinGuild = false;
				joinAGuild = true;
		} else if(joinAGuild){
				joinAGuild = false;
				additionalQuestionJoinGuild = false;
				joinOrMakeGuild = true;
		} else if(deleteAGuildMember){
				deleteAGuildMember = false;
				joinOrMakeGuild = true;
		} else {
				GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
				GetComponent<GUI_CityScreen>().enabled = true;
				GetComponent<GUI_Community>().enabled = false;
		}
	}
}
