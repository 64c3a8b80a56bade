/*
 * Loads a scene by name directly through Application.LoadLevel.
 */
using UnityEngine;

public class LoadingScreenManager : MonoBehaviour {

	public static void LoadScene(string sceneName){
		Application.LoadLevel (sceneName);
	}
}
