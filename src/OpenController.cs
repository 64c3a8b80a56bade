/*
 * Starts Umeng analytics, then maps the device's system language to a short code and an I2
 * Localization language, and hides a text object; StartGame loads scene Main1 through the loading
 * screen and shows that text.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class OpenController : MonoBehaviour {
	public GameObject homeTitle;
	public GameObject homeperson;

	private string language;

	public Transform text;
	private string platform = string.Empty;

	// Use this for initialization
	void Start () {
		Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", "YOUR_CHANNEL_ID");

        string languageStr = Application.systemLanguage.ToString ();
		// All three Chinese variants map to cn; any language other than Chinese or Japanese falls
		// back to English.
		if (languageStr == "ChineseSimplified" || languageStr == "Chinese" || languageStr == "ChineseTraditional") {
			language = "cn";
			I2.Loc.LocalizationManager.CurrentLanguage = "Chinese";
		} else if (languageStr == "Japanese") {
			language = "ja";
			I2.Loc.LocalizationManager.CurrentLanguage = "Japanese";
		} else {
			language = "en";
			I2.Loc.LocalizationManager.CurrentLanguage = "English";
		}
		InitPerson ();
		text.gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private Sprite GetTitleSprite(string btn)
	{
		// The language code is appended as a suffix, e.g. btn "play" under Japanese loads resource
		// "play_ja".
		return Resources.Load<Sprite>(btn + "_" + language);
	}

	private void InitPerson(){
	}

	public void StartGame(){
		LoadingScreenManager.LoadScene ("Main1");
		text.gameObject.SetActive (true);
	}
}
