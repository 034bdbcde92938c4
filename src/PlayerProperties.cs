/*
 * Holds the player's health, which starts at 100.
 */
using UnityEngine;

public class PlayerProperties : MonoBehaviour {

	public float playerHealth = 100;
}
