/*
 * xUnit tests that build the title and Main1 scenes with Program's helpers, call one controller
 * method at a time, and check activeSelf flags, sprite names, the loaded level name and the
 * Animator state. The stub scene list is static and never cleared, so objects from earlier tests
 * remain, and GameObject.Find returns the first object made with a given name.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;
using static Program;

// One class, so that the tests take the stand-ins' static scene one at a time.
public class GameTests {
	[Theory]
	[InlineData ("zh-CN", "Chinese")]
	[InlineData ("ja-JP", "Japanese")]
	[InlineData ("fr-FR", "English")]
	public void TitleStartPicksTheLanguageAndHidesTheText (string culture, string language) {
		// The stub's systemLanguage takes the English name of the two-letter language: zh gives
		// Chinese and ja gives Japanese, while fr gives French, which is not a SystemLanguage
		// value and so becomes Unknown; the test expects English for it.
		CultureInfo.CurrentUICulture = new CultureInfo (culture);
		StringWriter log = new StringWriter ();
		// The analytics stub logs through Debug.Log, which writes to the console, so this writer
		// captures the message.
		Console.SetOut (log);
		Assert.False (OpenTitle ().text.gameObject.activeSelf);
		Assert.Contains ("analytics started", log.ToString ());
		Assert.Equal (language, I2.Loc.LocalizationManager.CurrentLanguage);
	}

	[Fact]
	public void StartGameLoadsMain1AndShowsTheText () {
		OpenController open = OpenTitle ();
		open.StartGame ();
		Assert.Equal ("Main1", Application.loadedLevelName);
		Assert.True (open.text.gameObject.activeSelf);
	}

	[Fact]
	public void MainStartRegistersThePagesAndClearsTheHead () {
		Assert.Null (SpriteOf (Main1 ().gridBody.gameObject, "Head"));
		PanelController panel = PanelController.Instance;
		panel.ShowPage (Page.SETTINGS);
		Assert.True (Shown (panel, "SettingsPage"));
		Assert.False (Shown (panel, "MainPage"));
	}

	[Fact]
	public void ShowPageHidesTheCurrentUnlessAskedAndIgnoresUnregisteredPages () {
		Main1 ();
		PanelController panel = PanelController.Instance;
		// With false, MainPage stays shown; page 9 is not registered and changes nothing; SHOP
		// then hides DressUpPage, which shows that the false call still made DRESSUP the current
		// page.
		panel.ShowPage (Page.DRESSUP, false);
		panel.ShowPage ((Page) 9);
		panel.ShowPage (Page.SHOP);
		Assert.True (Shown (panel, "MainPage"));
		Assert.False (Shown (panel, "DressUpPage"));
		Assert.True (Shown (panel, "ShopPage"));
	}

	[Fact]
	public void TipsShowAndClose () {
		Main1 ();
		TipsController tips = TipsController.Instance;
		tips.ShowTips ();
		Assert.True (tips.tips.activeSelf);
		tips.CloseTips ();
		Assert.False (tips.tips.activeSelf);
	}

	[Fact]
	public void DressUpWearsTheCachedBundleElseChangesNothing () {
		PlayerController player = Main1 ();
		File.WriteAllText (Path.Combine (Application.streamingAssetsPath, "items/empty.ab"), "");
		foreach (string id in new[] { "hair1", "missing", "empty" }) {
			player.DressUp (new Item { Id = id, Tag = "Hair" });
		}
		player.DressUp (new Item { Id = "hair1", Tag = "Dress" });
		player.DressUp (new Item { Id = "bg1", Tag = "Hat" });
		// Each stub load makes new Sprite objects, so Assert.Same expects the Dress to get the
		// very sprite first loaded for hair1. The test also expects that missing, the empty bundle
		// file and Hat, which names no Player child, leave the hair unchanged.
		Assert.Equal ("hair1", SpriteOf (player.Player, "Hair").name);
		Assert.Same (SpriteOf (player.Player, "Hair"), SpriteOf (player.Player, "Dress"));
	}

	[Fact]
	public void SwitchBgSetsTheImageAndKeepsItWhenNothingIsFound () {
		PlayerController player = Main1 ();
		player.SwitchBg (new Item { Id = "bg1" });
		player.SwitchBg (new Item { Id = "missing" });
		Assert.Equal ("bg1", SpriteOf (player.Background, "Image").name);
		Assert.Null (player.spr);
	}

	[Fact]
	public void ShowAndHidePlayTheirStates () {
		PlayerController player = Main1 ();
		Animator animator = player.Player.GetComponent<Animator> ();
		player.Show ();
		Assert.Equal ("Show", animator.state);
		player.Hide ();
		Assert.Equal ("Hide", animator.state);
	}

	[Fact]
	public void ClickOpensTheGradedShowPanel () {
		PlayerController player = Main1 ();
		player.Click ();
		Assert.True (player.showPanel.gameObject.activeSelf);
		Assert.NotNull (SpriteOf (player.showPanel.gameObject, "Level"));
		Assert.Equal (new Vector3 (2.2f, -1.3f, 36.5f), player.transform.position);
	}

	[Fact]
	public void OnlyThePlayersBackDestroysAudioManagerAndI2Languages () {
		OpenTitle ();
		PlayerController player = Main1 ();
		GameObject audio = GameObject.Find ("AudioManager"), languages = GameObject.Find ("I2Languages");
		PanelController.Instance.GetComponent<UIManage> ().Back ();
		Assert.Equal ("OpenTitle", Application.loadedLevelName);
		Assert.Same (audio, GameObject.Find ("AudioManager"));
		// Resets the level name, so that OpenTitle afterwards shows that the player's Back set it.
		Application.LoadLevel ("Main1");
		player.Back ();
		Assert.Equal ("OpenTitle", Application.loadedLevelName);
		Assert.NotSame (audio, GameObject.Find ("AudioManager"));
		Assert.NotSame (languages, GameObject.Find ("I2Languages"));
	}
}
