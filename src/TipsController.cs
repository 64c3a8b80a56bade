using UnityEngine;

public class TipsController : MonoBehaviour {

	/// <summary>
	/// With several instances, the one that ran Awake last is the one this refers to.
	/// </summary>
	public static TipsController Instance { get; private set; }

	public GameObject tips;

	void Awake(){
		Instance = this;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ShowTips(){
		tips.SetActive(true);
	}
	public void CloseTips(){
		tips.SetActive(false);
	}
}
