/*
 * Per-scene player component that refreshes the Player's timer and status every frame, announces
 * level-ups, grants a money pack for each, and shows a timed saving message. Awake snapshots the
 * starting status. Start stamps a first start time, or else recalculates status. Update compares
 * the live status with the snapshot to detect a rise. Message flags stay up until the countdown in
 * Update runs out, and OnGUI draws only the saving message. A touch also triggers a short
 * vibration when the game setting allows it.
 */
using UnityEngine;

public class Script_Player : MonoBehaviour
{

		public byte sizeXStartGame = 3;
		public byte sizeZStartGame = 1;
    //GUI
    [Header("Required - GFX")]
    public GUISkin mySkin;
    //TEXTURE
    [Header("Set the Player")]
    public Texture2D playerImage;
    public playerClass playerClass;
    public string playerDescription;
    public string playerDescriptionDE;
    //PLAYER
    public Player player;
    /// <summary>
    /// Last status seen; a level-up is any status greater than this, and the snapshot is moved up
    /// each time one is found.
    /// </summary>
    public PlayerStat onStartPlayerStat = new PlayerStat();
    //Messages
	public bool isMessage=false;
    [Header("Required - Messagesystem Data")]
	public string messageText = string.Empty;
	public bool isSavingMessage = false;
	public string savingMessageText = string.Empty;
	/// <summary>
	/// Counts down while a message flag is set; when it reaches zero, both flags clear and it
	/// reloads from GameData.current.messagTime.
	/// </summary>
	private float timer;

	[Range(1, 5000)]
	public int increaseStatAfterExpPointNumber = 5000;

    private bool showTimedData = true;

    void Awake()
    {
        onStartPlayerStat = player.playerStatus;
    }
	void OnEnable()
	{
		isSavingMessage = false;
		savingMessageText = string.Empty;
	}
    void Start()
    {
        string myString = "dd/MM/yy HH:mm:ss";

        // An empty start time marks a new player and is stamped with the current time in "dd/MM/yy
        // HH:mm:ss" format; otherwise the stored status is also recalculated.
        if (player.startTime == string.Empty)
        {
            player.startTime = System.DateTime.Now.ToString(myString);
            PlayerManager.ResetPlayerTimer(player);
        }
        else
        {
            PlayerManager.ResetPlayerTimer(player);
            PlayerManager.ResetPlayerStatus(player);
        }
    }

    void Update()
    {
        //workaround for saving message view
        if (isMessage || isSavingMessage)
        {
            timer -= Time.deltaTime;
            if (timer <= 0)
            {
                isMessage = false;
                isSavingMessage = false;
                timer = GameData.current.messagTime;
            }
        }

        //Start
        if (showTimedData)
        {
            PlayerManager.ResetPlayerTimer(player);
            PlayerManager.ResetPlayerStatus(player);

            //level up
            if (player.playerStatus > onStartPlayerStat)
            {
                onStartPlayerStat = player.playerStatus;
                messageText = "Level up! You are now a " + player.playerStatus.ToString();
                isMessage = true;
                setGiveAwayLevelUp();
            }
        }
		
		//Control Android Device
		if (Input.touchCount > 0 && GameData.current.vibrationOnOff)
		{
			Touch touch = Input.touches[0];
			if (touch.phase == TouchPhase.Began)
			{
				Vibration.Vibrate(20);	
			}
		}
    }

    public bool setGiveAwayLevelUp()
    {
        bool wasGiveAway = false;

        //Setup for the Give Away
        float moneyStandardLevelUpSurprise = 1000;
        float waterStandardLevelUpSurprise = 10;

        //create the Give Away
        MoneyPack moneypack = new MoneyPack();
        // The status's integer value scales the reward: status 3 gives mp 3000 and wp 30.
        moneypack.name = "Level Up Surprise " + (int)player.playerStatus;
        moneypack.description = "Hi " + player.playerName + ", you deserve this little surprise because you have reached a new level. You are now a " + player.playerStatus.ToString();
        moneypack.mp = moneyStandardLevelUpSurprise * (int)player.playerStatus;
        moneypack.wp = waterStandardLevelUpSurprise * (int)player.playerStatus;

        //give the Give Away to Player
        if(GameData.current.activePlayerData.moneyBank == null)
                GameData.current.activePlayerData.moneyBank = new System.Collections.Generic.List<MoneyPack>();
        GameData.current.activePlayerData.moneyBank.Add(moneypack);

        return wasGiveAway;
    }

    void OnGUI()
    {
        GUI.skin = mySkin;
        //adjust the design at different screen sizes
        float border = 5;
        // Box height is an eighth of the screen height. The box starts a quarter of the way across
        // and at mid-height, and is half the screen width minus two borders.
        float boxSize = Screen.height / 8;

        // Only the saving message is drawn here; isMessage and messageText are set by this
        // component but not drawn by it.
        if (GameData.displayMessages && isSavingMessage)
        {
            //Messagebox
            GUI.Box(new Rect(Screen.width / 4, Screen.height / 2, Screen.width / 2 - 2 * border, boxSize), string.Empty);
            GUI.Label(new Rect(Screen.width / 4, Screen.height / 2, Screen.width / 2 - 2 * border, boxSize), savingMessageText, GameData.current.style);
        }
    }
}
