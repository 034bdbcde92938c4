/*
 * Holds a global pause flag and the camera's EnemyFirePos object.
 */
using UnityEngine;

public class PlayerRotation : MonoBehaviour {

	public static bool isPause;
	public GameObject enemyFirePos;
}
