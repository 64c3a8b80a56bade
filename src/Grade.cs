/*
 * Sets every child's sprite to a uniformly random entry of levels.
 */
using UnityEngine;

public class Grade : MonoBehaviour {

	public Sprite[] levels;

	public void RandomGradesLevels(){
		foreach (Transform child in transform) {
			child.GetComponent<SpriteRenderer> ().sprite = levels [Random.Range (0, levels.Length)];
		}
	}
}
