using UnityEngine;

public class waypoint : MonoBehaviour {

	public static bool isNextPointActive;

	// A cleared checkpoint raises the flag that starts the next wave in CharacterEnemyAI.
	void Update () {
		if (CharacterEnemyAI.isCheckPointsClear) {
			CharacterEnemyAI.isCheckPointsClear = false;
			isNextPointActive = true;
		}
	}
}
