/*
 * Singleton that registers its child panels by Page and switches between them. Start maps children
 * by exact name, makes MainPage the current panel and clears the player's body sprites; ShowPage
 * turns a page on and by default hides the previous one.
 */
using System.Collections.Generic;
using UnityEngine;

public class PanelController : MonoBehaviour {

	private GameObject current;
	static PanelController _instance;
	public static PanelController Instance { get { return _instance; } }
	private readonly Dictionary<Page, GameObject> pages = new Dictionary<Page, GameObject>();

	void Awake()
	{
		_instance = this;
	}
	void Start ()
	{
		foreach (Transform child in gameObject.transform)
		{
			if (child.name == "SettingsPage")
			{
				pages.Add(Page.SETTINGS, child.gameObject);
			}
			else if (child.name == "DressUpPage")
			{
				pages.Add(Page.DRESSUP, child.gameObject);
			}
			else if (child.name == "ShopPage")
			{
				pages.Add(Page.SHOP, child.gameObject);
			}
			else if (child.name == "MainPage")
			{
				current = child.gameObject;
				pages.Add(Page.MAIN, child.gameObject);
			}
		}

		PlayerController.Instance.HeadReset ();
	}

	public void ShowPage(Page page, bool hideOther = true)
	{
		GameObject go;
		// Unregistered pages do nothing; with hideOther false the old panel stays visible, yet
		// current still moves to the new page.
		if (pages.TryGetValue (page, out go)) {
			if (hideOther && current != null) {
				current.SetActive (false);
			}
			go.SetActive (true);
			current = go;
		}
	}
}
