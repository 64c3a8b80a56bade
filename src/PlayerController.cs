/*
 * Singleton that dresses the character and sets the background from per-item asset bundles, and
 * handles a few UI actions. Item sprites come from streamingAssets/items/<Id>.ab, loaded once per
 * name into a static cache shared by all instances, and the first Sprite in a bundle is used.
 * DressUp puts the sprite on the Player child named by the item's Tag, and SwitchBg puts it on the
 * Background's Image child. Click opens the grade panel, Back returns to the title scene, and
 * HeadReset blanks every sprite under gridBody.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;

public class PlayerController : MonoBehaviour
{
	private static Dictionary<string, AssetBundle> cache = new Dictionary<string, AssetBundle>();
    public GameObject Player2;
    public GameObject Player;
    public GameObject Background;
    static PlayerController _instance;
    public static PlayerController Instance { get { return _instance; } }
	public Transform showPanel;
	public ChangeCamera change;

	public Transform grid;
	public Transform gridBody;
	public bool isok = false;

	public SpriteRenderer neck;
	public SpriteRenderer dresses;

    public Sprite spr;

	public SpriteRenderer clothes;
	
	void Awake()
	{
		_instance = this;
	}
	void Start()
	{
	}
    public void SwitchBg(Item item)
    {
        // spr is a field, so it keeps the last background lookup, including null when no sprite
        // was found.
        spr = getSprite(item.Id);
        if (spr != null)
        {
            Background.transform.Find("Image").GetComponent<SpriteRenderer>().sprite = spr;
        }
    }
    public void Show()
    {
        Player.GetComponent<Animator>().Play("Show");
    }
    public void Hide()
    {
        Player.GetComponent<Animator>().Play("Hide");
    }
	public void DressUp(Item item)
	{
        Sprite spr = getSprite(item.Id);
        if (spr != null)
        {
            Transform part = Player.transform.Find(item.Tag);
            if (part != null)
            {
                part.GetComponent<SpriteRenderer>().sprite = spr;
            }
        }
		
	}
	
	private static Sprite getSprite(string name)
    {
        AssetBundle ab = getBundle(name);
        if (ab != null)
        {
            Sprite[] sprites = ab.LoadAllAssets<Sprite>();
            if (sprites.Length > 0)
            {
                return sprites[0];
            }
            ab.Unload(false);
        }
        return null;
    }
    private static AssetBundle getBundle(string name)
    {
        AssetBundle bundle;
        // A name is cached on its first request even if LoadFromFile returned null, so later calls
        // get that cached null without retrying.
        if (cache.TryGetValue(name, out bundle))
        {
            return bundle;
        }

        var path = Path.Combine(Application.streamingAssetsPath, "items/" + name + ".ab");
        bundle = AssetBundle.LoadFromFile(path);

        // The TryGetValue check above means Add never sees a duplicate key.
        cache.Add(name, bundle);

        return bundle;
    }
	
	public void Click()
	{
		showPanel.gameObject.SetActive (true);
		showPanel.GetComponent<Grade> ().RandomGradesLevels ();
        transform.position = new Vector3(2.2f, -1.3f, 36.5f);
	}
	public void Back(){
		Application.LoadLevel ("OpenTitle");
		if (GameObject.FindObjectOfType<AudioManager> () != null) {
			Destroy (GameObject.Find ("AudioManager").gameObject);
		}
		if (GameObject.FindObjectOfType<I2.Loc.LanguageSource>() != null) {
			Destroy (GameObject.Find ("I2Languages").gameObject);
		} 
	}
	public void HeadReset(){
		foreach (Transform child in gridBody) {
			// Each child of gridBody must carry a SpriteRenderer.
			child.GetComponent<SpriteRenderer>().sprite = null;
		}

	}
	
}
