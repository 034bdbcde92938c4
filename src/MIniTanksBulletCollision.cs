/*
 * Costs 7 health through playerObject whenever this object collides with anything tagged Player.
 */
using UnityEngine;

public class MIniTanksBulletCollision : MonoBehaviour {

	public  PlayerProperties playerObject; 


	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "Player") 
		{
			
			playerObject.playerHealth = playerObject.playerHealth - 7f;
		}

		}
	}
