/// <summary>
/// Draws, with Unity's immediate-mode GUI, a scrollable window listing the achievements the active
/// player owns, each row showing an image, a progress percentage and a name in the current
/// language. The list of achievement objects comes from ArchivementManager.readArchivements(true).
/// It is reloaded when the component is enabled and after SetArchivementStep advances an entry.
/// OnGUI redraws the window every frame. Update lets a touch drag scroll the window by changing the
/// same scroll position the scroll view reads.
/// </summary>
public class GUI_Archivements : UnityEngine.MonoBehaviour
{
	[UnityEngine.HeaderAttribute("Required - GFX")]
	public UnityEngine.GUISkin mySkin;
	public UnityEngine.GUISkin myInfoSkin;
	[UnityEngine.HeaderAttribute("Required - Game Data")]
	private UnityEngine.Vector2 scrollPositionArchivementChoice;
	public System.Collections.Generic.List<UnityEngine.GameObject> archivementList;
	private bool makeTheBoosterMenue = false;
	private int theChoice;
	public bool isUpdate = false;
	public GUI_Archivements()
	{
	}
	private void OnEnable()
	{
		// Each time the component becomes enabled, isUpdate is cleared and the list is rebuilt, so
		// the window shows the current achievement data.
		this.isUpdate = false;
		this.ResetList();
	}
	public void ResetList()
	{
		this.archivementList = ArchivementManager.readArchivements(true);
	}
	public void SetArchivementStep(string Name)
	{
		// Once the step is advanced, the list is reloaded so the next OnGUI pass shows the changed
		// step values.
		ArchivementManager.SetArchivementStep(ArchivementManager.GetArchivementInventory(Name));
		this.ResetList();
	}
	private void Start()
	{
	}
	private void Update()
	{
		if (UnityEngine.Input.touchCount > 0)
		{
			UnityEngine.Touch touch = UnityEngine.Input.touches[0];
			if (touch.phase == UnityEngine.TouchPhase.Moved)
			{
				// Only the first touch and its vertical movement are used. The drag delta is
				// scaled by scrollSpeedSrollviews and added to the scroll offset that
				// BeginScrollView reads next frame.
				this.scrollPositionArchivementChoice.y = this.scrollPositionArchivementChoice.y + touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
			}
		}
	}
	private void OnGUI()
	{
		UnityEngine.GUI.skin = this.mySkin;
		UnityEngine.GUI.depth = 0;
		this.ArchivementWindow();
	}
	private void ArchivementWindow()
	{
		// The window is 2/5 of the screen wide and half as tall, centred horizontally. On a
		// 1000x800 screen it is 400x400 at x = 500 - 200 = 300. Screen.width / 2 uses integer
		// division.
		float single = (float)UnityEngine.Screen.width / 2.5f;
		float single1 = (float)UnityEngine.Screen.height / 2f;
		float single2 = (float)(UnityEngine.Screen.width / 2) - single / 2f;
		float single3 = 2f * GameData.paddingSettingsWindow + GameData.buttonSmall * 1.2f;
		UnityEngine.Rect rect = new UnityEngine.Rect(single2, single3, single, single1);
		UnityEngine.GUI.Box(rect, string.Empty);
		// The inner area is inset by the padding on every side, so its width and height shrink by
		// twice the padding.
		rect.x = rect.x + GameData.paddingSettingsWindow;
		rect.y = rect.y + GameData.paddingSettingsWindow;
		rect.width = rect.width - 2f * GameData.paddingSettingsWindow;
		rect.height = rect.height - 2f * GameData.paddingSettingsWindow;
		UnityEngine.GUILayout.BeginArea(rect);
		this.scrollPositionArchivementChoice = UnityEngine.GUILayout.BeginScrollView(this.scrollPositionArchivementChoice, new UnityEngine.GUILayoutOption[0]);
		foreach (UnityEngine.GameObject gameObject in this.archivementList)
		{
			// Rows are drawn only for achievements present in the player's inventory. Any others
			// are skipped.
			if (!GameData.current.activePlayerData.inventory.archivements.Contains(gameObject.GetComponent<Script_Archivement>().archivment))
			{
				continue;
			}
			UnityEngine.GUILayout.BeginHorizontal(new UnityEngine.GUILayoutOption[0]);
			UnityEngine.GUILayout.BeginVertical(new UnityEngine.GUILayoutOption[0]);
			UnityEngine.GUILayout.Label(gameObject.GetComponent<Script_Archivement>().Image, GameData.current.style, new UnityEngine.GUILayoutOption[] { UnityEngine.GUILayout.Height(GameData.buttonSmall / 2f), UnityEngine.GUILayout.Width(GameData.buttonSmall / 2f) });
			UnityEngine.GUILayout.EndVertical();
			UnityEngine.GUILayout.Space(GameData.buttonSmall / 2f);
			UnityEngine.GUILayout.BeginVertical(new UnityEngine.GUILayoutOption[0]);
			// Steps are counted from zero, so current 1 of max 3 gives (1+1)/(3+1)*100 = 50.0 %,
			// and current equal to max gives 100.0 %.
			UnityEngine.GUILayout.Label(string.Concat(((gameObject.GetComponent<Script_Archivement>().archivment.currentStepValue + 1f) / (float)(gameObject.GetComponent<Script_Archivement>().archivment.maxStepValue + 1) * 100f).ToString("0.0"), " %"), GameData.current.styleWhiteLeftSmall, new UnityEngine.GUILayoutOption[] { UnityEngine.GUILayout.Height(GameData.buttonSmall / 2f), UnityEngine.GUILayout.Width(GameData.buttonSmall) });
			UnityEngine.GUILayout.EndVertical();
			UnityEngine.GUILayout.Space(GameData.buttonSmall / 2f);
			UnityEngine.GUILayout.BeginVertical(new UnityEngine.GUILayoutOption[0]);
			// Only DE shows the German name. Every other language falls back to archivementName.
			switch (GameData.language)
			{
			case Language.DE:
			{
				UnityEngine.GUILayout.Label(gameObject.GetComponent<Script_Archivement>().archivementNameDE, GameData.current.styleWhiteLeftSmall, new UnityEngine.GUILayoutOption[] { UnityEngine.GUILayout.Height(GameData.buttonSmall / 2f) });
				break;
			}
			case Language.EN:
			default:
			{
				UnityEngine.GUILayout.Label(gameObject.GetComponent<Script_Archivement>().archivementName, GameData.current.styleWhiteLeftSmall, new UnityEngine.GUILayoutOption[] { UnityEngine.GUILayout.Height(GameData.buttonSmall / 2f) });
				break;
			}
			}
			UnityEngine.GUILayout.EndVertical();
			UnityEngine.GUILayout.FlexibleSpace();
			UnityEngine.GUILayout.EndHorizontal();
			UnityEngine.GUILayout.Space(GameData.paddingSettingsWindow);
		}
		// These End calls must pair with BeginScrollView and BeginArea in reverse order, or the
		// GUILayout groups are left unbalanced.
		UnityEngine.GUILayout.EndScrollView();
		UnityEngine.GUILayout.EndArea();
	}
}
