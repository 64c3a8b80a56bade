/*
 * An empty component whose object the tests find by name.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {
}
