// The start, doing the Unity host's part: builds the scenes, runs Awake and Start, presses the buttons.
using UnityEngine;
using static System.Console;

public static class Program {
	/// <summary>
	/// Creates the object, which also joins the static scene list, and adds it to the parent's
	/// transform children, so Transform.Find and the helpers below can reach it by name.
	/// </summary>
	static GameObject Child (GameObject parent, string name) {
		GameObject child = new GameObject (name);
		child.transform.SetParent (parent.transform);
		return child;
	}

	/// <summary>
	/// Throws a NullReferenceException if the parent has no child of that name or the child has no
	/// SpriteRenderer; a sprite that was never set gives null.
	/// </summary>
	public static Sprite SpriteOf (GameObject parent, string child) => parent.transform.Find (child).GetComponent<SpriteRenderer> ().sprite;

	public static bool Shown (Component parent, string child) => parent.transform.Find (child).gameObject.activeSelf;

	/// <summary>
	/// The text field is set after AddComponent has already run Awake and before Start is sent; the
	/// tests expect the text to be hidden once Start has run.
	/// </summary>
	public static OpenController OpenTitle () {
		new GameObject ("AudioManager").AddComponent<AudioManager> ();
		new GameObject ("I2Languages").AddComponent<I2.Loc.LanguageSource> ();
		GameObject title = new GameObject ("OpenController");
		OpenController open = title.AddComponent<OpenController> ();
		open.text = Child (title, "Text").transform;
		title.SendMessage ("Start");
		return open;
	}

	public static PlayerController Main1 () {
		PlayerController player = new GameObject ("PlayerController").AddComponent<PlayerController> ();
		player.Player = new GameObject ("Player");
		player.Player.AddComponent<Animator> ();
		Child (player.Player, "Hair").AddComponent<SpriteRenderer> ();
		Child (player.Player, "Dress").AddComponent<SpriteRenderer> ();
		player.Background = new GameObject ("Background");
		Child (player.Background, "Image").AddComponent<SpriteRenderer> ();
		player.gridBody = new GameObject ("gridBody").transform;
		// The head starts with a sprite, so a null afterwards shows that the player's Start
		// cleared it.
		Child (player.gridBody.gameObject, "Head").AddComponent<SpriteRenderer> ().sprite = new Sprite ();
		GameObject show = new GameObject ("ShowPanel");
		show.SetActive (false);
		// Grade.RandomGradesLevels gives each child of ShowPanel, here only Level, one of these
		// two sprites, so a graded Level sprite is named A or B.
		show.AddComponent<Grade> ().levels = new[] { new Sprite { name = "A" }, new Sprite { name = "B" } };
		Child (show, "Level").AddComponent<SpriteRenderer> ();
		player.showPanel = show.transform;

		GameObject canvas = new GameObject ("Canvas");
		canvas.AddComponent<PanelController> ();
		foreach (string page in new[] { "MainPage", "SettingsPage", "DressUpPage", "ShopPage" }) {
			// Only MainPage starts shown, and the four page children follow the order of the Page
			// enum.
			Child (canvas, page).SetActive (page == "MainPage");
		}
		canvas.AddComponent<TipsController> ().tips = Child (canvas, "Tips");
		canvas.AddComponent<UIManage> ();
		player.gameObject.SendMessage ("Start");
		canvas.SendMessage ("Start");
		return player;
	}

	/// <summary>
	/// The scene list is static and never cleared, so the title objects stay beside the Main1
	/// objects for the whole run.
	/// </summary>
	public static void Main () {
		OpenController open = OpenTitle ();
		WriteLine ($"Title: {I2.Loc.LocalizationManager.CurrentLanguage}, text shown {open.text.gameObject.activeSelf}");
		open.StartGame ();
		WriteLine ($"Start game: {Application.loadedLevelName}, text shown {open.text.gameObject.activeSelf}");
		PlayerController player = Main1 ();
		PanelController panel = PanelController.Instance;
		WriteLine ($"Main1: head cleared {SpriteOf (player.gridBody.gameObject, "Head") == null}");
		panel.ShowPage (Page.DRESSUP);
		WriteLine ($"DRESSUP: shown {Shown (panel, "DressUpPage")}, MainPage {Shown (panel, "MainPage")}");
		TipsController tips = TipsController.Instance;
		tips.ShowTips ();
		Write ($"Tips: shown {tips.tips.activeSelf}");
		tips.CloseTips ();
		WriteLine ($", then {tips.tips.activeSelf}");
		player.DressUp (new Item { Id = "hair1", Tag = "Hair" });
		player.SwitchBg (new Item { Id = "bg1" });
		// Reads the name of both sprites, so it throws if DressUp or SwitchBg left either one
		// null.
		WriteLine ($"Hair: {SpriteOf (player.Player, "Hair").name}, background: {SpriteOf (player.Background, "Image").name}");
		Animator animator = player.Player.GetComponent<Animator> ();
		player.Show ();
		Write (animator.state);
		player.Hide ();
		WriteLine (", " + animator.state);
		player.Click ();
		WriteLine ($"Grade: {SpriteOf (player.showPanel.gameObject, "Level").name}, at {player.transform.position}");
		// Both Back calls print the level name, but the tests expect only the player's Back to
		// remove the AudioManager found here.
		panel.GetComponent<UIManage> ().Back ();
		WriteLine ($"UIManage.Back: {Application.loadedLevelName}, AudioManager kept {GameObject.Find ("AudioManager") != null}");
		player.Back ();
		WriteLine ($"PlayerController.Back: {Application.loadedLevelName}, AudioManager kept {GameObject.Find ("AudioManager") != null}");
	}
}
