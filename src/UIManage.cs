/*
 * Returns to the OpenTitle scene and logs a debug line.
 */
using UnityEngine;

public class UIManage : MonoBehaviour {

	public void Back(){
		Application.LoadLevel ("OpenTitle");
		Debug.Log ("s");
	}
}
