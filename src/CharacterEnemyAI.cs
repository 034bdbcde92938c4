/*
 * Drives enemy squads across eleven checkpoints. Update spawns the next checkpoint's eight enemies
 * when the waypoint flag is raised, and each spawn starts four repeating timers. The timers reveal
 * more enemies, toggle fire effects, launch projectiles and poll for the squad's destruction, all
 * through the shared enemyWaypoints slots. Every frame, active enemies that can see the main
 * camera drain player health. Once the squad and any active MiniTank are gone, ResetAll cancels
 * the timers; this must happen before the next spawn, or the timers run twice. While
 * PlayerRotation.isPause is set, the timers skip their work and Update holds every enemy idle.
 */
using UnityEngine;

public class CharacterEnemyAI : MonoBehaviour {



	/// <summary>
	/// Exclusive upper bound on the slots EnemyActive may switch on; starting at 4 means the first
	/// call can only reveal slot 3, since slots 0 to 2 are already on.
	/// </summary>
	private int nextEnemyActive = 4;
	private static int NUMBER_OF_CHECKPOINTS = 11;
	private static int NUMBER_OF_CHARACTER_ENEMY = 8;
	/// <summary>
	/// One flag per checkpoint, set when it spawns and never cleared after Start, so each
	/// checkpoint spawns at most once.
	/// </summary>
	private bool[] isEnemyActive = new bool[NUMBER_OF_CHECKPOINTS];
	/// <summary>
	/// Set true only by AllEnemyDestroy; this class never sets it back to false.
	/// </summary>
	public static bool isCheckPointsClear;
	public PlayerRotation SPlayerRotation;
	public GameObject[] miniTankArray;
	public GameObject[] firstWaypointEnemyArray;
	public GameObject[] secondWaypointEnemyArray;
	public GameObject[] thirdWaypointEnemyArray;
	public GameObject[] forthWaypointEnemyArray;
	public GameObject[] fifthWaypointEnemyArray;
	public GameObject[] sixthWaypointEnemyArray;
	public GameObject[] seventhWaypointEnemyArray;
	public GameObject[] eighthWaypointEnemyArray;
	public GameObject[] ninthWaypointEnemyArray;
	public GameObject[] tenthWaypointEnemyArray;
	public GameObject[] eleventhWaypointEnemyArray;
	/// <summary>
	/// The current checkpoint's eight enemies, overwritten by each spawn and read by every timer; a
	/// slot compares equal to null once its object is destroyed.
	/// </summary>
	private GameObject[] enemyWaypoints = new GameObject[NUMBER_OF_CHARACTER_ENEMY];
	public GameObject SparkPrefab;
	public PlayerProperties playerObject;
	private Texture texPlayerBlood;

	private int animationPlayTimeCount;

	private int animationStopTime = 4;
	private bool isAnimationStop;
	public RaycastHit hit;
	public string animationName;
	private int tankActiveIndex;


	void Start () {
			
		// Removes one leftover object named Sparks(Clone), Unity's name for an instantiated copy
		// of an object named Sparks; if several exist, only the first found is destroyed.
		if (GameObject.Find("Sparks(Clone)"))
			
			Destroy(GameObject.Find("Sparks(Clone)"));
		
		for (int i = 0; i < NUMBER_OF_CHECKPOINTS; i++)
						isEnemyActive [i] = false;

		


		}
	
	

	void Update () {
		// Checkpoint 0 waits only for two seconds of play time, not for the waypoint flag.
		if (!isEnemyActive [0]) {

			if (Time.time > 2) {
				OnFirstPointsEnemyActive ();
				}
				}
		// Each later block rereads the flag after any earlier spawn has cleared it, so one raised
		// flag spawns at most one checkpoint per frame: the first in order that is still inactive
		// and whose other conditions hold. Checkpoint 1 also waits until Time.time exceeds 4.
		if (waypoint.isNextPointActive) {
						if (!isEnemyActive [1])
								if (Time.time > 4) {
										OnSecondPointsEnemyActive ();
										
								}
		}
		if (waypoint.isNextPointActive) {
						if (!isEnemyActive [2]) {
								// Checkpoints 2 to 7 request tanks 0 to 5, checkpoints 8 and 9
								// request 7 and 8, and checkpoint 10 requests none.
								OnMiniTankActiveIndex (0);
								OnThirdPointsEnemyActive ();
						}

				}
		if (waypoint.isNextPointActive) {
						if (!isEnemyActive [3]) {
								OnMiniTankActiveIndex (1);
								OnForthPointsEnemyActive ();

						}

				}
		if (waypoint.isNextPointActive) {
						if (!isEnemyActive [4]) {
								OnMiniTankActiveIndex (2);
								OnFifthPointsEnemyActive ();
						}
				}
		if (waypoint.isNextPointActive) {
						if (!isEnemyActive [5]) {
								OnMiniTankActiveIndex (3);
								OnSixthPointsEnemyActive ();
						}
				}
		if (waypoint.isNextPointActive) {
						if (!isEnemyActive [6]) {
								OnMiniTankActiveIndex (4);
								OnSeventhPointsEnemyActive ();
						}
				}
		if (waypoint.isNextPointActive) {
						if (!isEnemyActive [7]) {
								OnMiniTankActiveIndex (5);
								OnEighthPointsEnemyActive ();
						}
				}
		if (waypoint.isNextPointActive) {
						if (!isEnemyActive [8]) {
								OnMiniTankActiveIndex (7);
								OnNinthPointsEnemyActive ();
						}
				}
		if (waypoint.isNextPointActive) {
						if (!isEnemyActive [9]) {
								OnMiniTankActiveIndex (8);
								OnTenthPointsEnemyActive ();
						}
				}
		if (waypoint.isNextPointActive) {
						if (!isEnemyActive [10])
								OnEleventhPointsEnemyActive ();
				}
		
		OnFireEnemy ();

		// While paused, every frame forces each remaining enemy back to Default and hides its
		// effects. Audio is switched off here only when SoundOn is "True", because with sound off
		// the spawn methods already disabled it.
		if (PlayerRotation.isPause) {
			for (int i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
			{
				if (enemyWaypoints[i] != null)
				{
					enemyWaypoints[i].animation.Play("Default");
					Transform sparks = enemyWaypoints[i].transform.Find("Sparks");
					Transform flame = enemyWaypoints[i].transform.Find("Flame");
					sparks.gameObject.SetActive(false);
					flame.gameObject.SetActive (false);
					if (PlayerPrefs.GetString("SoundOn") == "True")
					{
						Transform myaudio = enemyWaypoints[i].transform.Find("EnemyAudio");
						myaudio.gameObject.SetActive(false);
					}
				}
			}
		}
					
	}

	/// <summary>
	/// Each unpaused call switches on every non-null, inactive slot below nextEnemyActive, playing
	/// Fire, then raises the bound by one. Starting from 4, calls reveal slots 3, 4, 5, 6 and 7 in
	/// turn. The call that sees 8 cancels future calls but still runs its loop. Paused calls
	/// neither reveal nor advance.
	/// </summary>
	void EnemyActive () {
		if (!PlayerRotation.isPause) {
			if (nextEnemyActive >= NUMBER_OF_CHARACTER_ENEMY)
				CancelInvoke ("EnemyActive");
			for (int i = 0; i < nextEnemyActive; i++) {
				if (enemyWaypoints [i] == null)
					continue;
				if (enemyWaypoints [i].gameObject.activeSelf)
					continue;
				enemyWaypoints [i].SetActive (true);
				enemyWaypoints [i].animation.Play ("Fire");
			}

			nextEnemyActive++;
		}
			
	}

	/// <summary>
	/// Each active enemy casts a ray from one unit above itself toward the main camera. Only a
	/// first hit tagged Player costs health, so any collider in between blocks the damage.
	/// </summary>
	void OnFireEnemy ()
	{
			if (!PlayerRotation.isPause) {
						Vector3 direction;
				
						for (int i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++) {
								if (enemyWaypoints [i] == null)
										continue;
								if (!enemyWaypoints [i].activeSelf)
										continue;
							
								direction = Camera.main.transform.position - enemyWaypoints [i].transform.position;
							
								if (Physics.Raycast (enemyWaypoints [i].transform.position + new Vector3 (0f, 1f, 0f), direction, out hit)) {

												Debug.DrawLine (enemyWaypoints [i].transform.position, hit.point, Color.red);
						
												if (hit.collider.tag == "Player") {
														// The loss is per frame: one enemy in view at 60
														// frames per second removes 0.05 × 60 = 3 health
														// each second.
														playerObject.playerHealth = playerObject.playerHealth - 0.05f;
														// At zero or below, the hit object is deactivated,
														// not destroyed.
														if (playerObject.playerHealth <= 0)
																hit.collider.gameObject.SetActive (false);
												}
										}
				
								}
						}
	}


	/// <summary>
	/// Runs every 0.3 seconds and picks one slot from 0 to 7 (the integer Random.Range excludes the
	/// upper bound). The loop acts only on that slot, so a pick that lands on an empty slot changes
	/// no enemy.
	/// </summary>
	void StartEffects()
	{		int enemyIndex = Random.Range(0,NUMBER_OF_CHARACTER_ENEMY);
		
		
		
		// Cancelling and re-arming spark on each call means spark, with its 0.5 second repeat,
		// fires just once, about 0.1 seconds after each unpaused call; while paused, it stays
		// cancelled.
		CancelInvoke("spark");
		if (!PlayerRotation.isPause) {
			for (int i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++)
											if (enemyWaypoints [i] != null) {
													if (enemyIndex == i) {
															// Only even slots turn their audio on here. This
															// happens before the dying and running checks, so a
															// dying even-numbered enemy can still get its audio
															// enabled.
															if (i % 2 == 0) {
																	if (PlayerPrefs.GetString ("SoundOn") == "True") {
																			Transform myaudio = enemyWaypoints [enemyIndex].transform.Find ("EnemyAudio");
																			myaudio.gameObject.SetActive (true);
																	}
															}
				
															// Random.Range(0, 2) yields 0 or 1: 1 idles the
															// enemy and hides its sparks and flame, while 0
															// plays Fire with them shown.
															int random = Random.Range (0, 2);
															
															
															if (enemyWaypoints[enemyIndex].animation.IsPlaying("Dayingonbelt"))
															continue;
															if (enemyWaypoints[enemyIndex].animation.IsPlaying("Dayingonback"))
															continue;
															
															
														if (enemyWaypoints [i].animation.IsPlaying ("Running"))
																	continue;
				
																if (random == 1) {
																		animationName = "Default";
																		enemyWaypoints [i].animation.Play (animationName);
																		
																		
																		
																	Transform sparks = enemyWaypoints[enemyIndex].transform.Find("Sparks");
																	Transform flame=enemyWaypoints[enemyIndex].transform.Find("Flame");
																	sparks.gameObject.SetActive(false);
																	flame.gameObject.SetActive (false);
				
																
																	} 
															else {
																animationName = "Fire";
																Transform sparks = enemyWaypoints[enemyIndex].transform.Find("Sparks");
																Transform flame=enemyWaypoints[enemyIndex].transform.Find("Flame");
	
																sparks.gameObject.SetActive(true);
																flame.gameObject.SetActive (true);
				
																enemyWaypoints [i].animation.Play (animationName);
																		
																		
																
															}
				
															
															
													}
											

													}
				InvokeRepeating("spark",0.1f, 0.5f);
		}
	}
	
	
	
	/// <summary>
	/// Picks one random slot; then, for each non-null active slot i, the body acts again on that
	/// same picked enemy. With five active slots, a single call plays Fire on it and spawns five
	/// projectiles. Nothing happens if the picked slot is empty, inactive or dying.
	/// </summary>
	void spark()
	{
	int enemyIndex = Random.Range(0,NUMBER_OF_CHARACTER_ENEMY);
	
		if (!PlayerRotation.isPause) {
				for (int i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++) 
				{
					if (enemyWaypoints[i] == null)
						continue;
					if (!enemyWaypoints[i].activeSelf)
						continue;

						if (enemyWaypoints[enemyIndex] == null)
						continue;
						
						if (!enemyWaypoints[enemyIndex].activeSelf)
						continue;
						
						
						if (enemyWaypoints[enemyIndex].animation.IsPlaying("Dayingonbelt"))
						continue;
						if (enemyWaypoints[enemyIndex].animation.IsPlaying("Dayingonback"))
						continue;
						
	
						enemyWaypoints[enemyIndex].animation.Play("Fire");
			
			

						Transform sparks = enemyWaypoints[enemyIndex].transform.Find("Sparks");
											
						Transform flame=enemyWaypoints[enemyIndex].gameObject.transform.Find("Flame");

						// Unit vector from SPlayerRotation's enemyFirePos to the enemy's Sparks
						// child; negated below, it points toward enemyFirePos.
						Vector3 dir= (sparks.gameObject.transform.position-SPlayerRotation.enemyFirePos.gameObject.transform.position).normalized;
	
	
						GameObject flames = (GameObject) Instantiate (SparkPrefab, flame.gameObject.transform.position, flame.gameObject.transform.rotation);
						
						
						if (PlayerPrefs.GetString("SoundOn") == "True")
						{
													
						Transform myaudio = enemyWaypoints[enemyIndex].transform.Find("EnemyAudio");
						myaudio.gameObject.SetActive(true);
						
						}
						
						flame.gameObject.SetActive (true);

						// At 60 units per second with a 0.7 second lifetime, each projectile
						// travels at most about 42 units; SparkPrefab needs a Rigidbody for this
						// line.
						flames.rigidbody.velocity = -dir * 60;

						Destroy(flames, 0.7f);
	
		}
		}

	}
	
	/// <summary>
	/// Every 2 seconds, hides sparks, flame and audio on every non-null slot and cancels spark,
	/// regardless of SoundOn. StartEffects re-arms spark within 0.3 seconds, so the fire effects
	/// pause only briefly.
	/// </summary>
	void StopEffects () {
		if (!PlayerRotation.isPause) {
				for (int i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++) 
					{
					if (enemyWaypoints[i] != null)
						{
				Transform sparks = enemyWaypoints[i].transform.Find("Sparks");
				Transform flame=enemyWaypoints[i].transform.Find("Flame");
				flame.gameObject.SetActive (false);
				sparks.gameObject.SetActive(false);
						
					
						Transform myaudio = enemyWaypoints[i].transform.Find("EnemyAudio");
						myaudio.gameObject.SetActive(false);	
				
				CancelInvoke("spark");
			
						
						}
			}
		
		
		}
	}


	
	/// <summary>
	/// Polled every second. Destroyed slots compare equal to null under Unity's object equality,
	/// and GameObject.Find returns only active objects, so an inactive MiniTank does not block
	/// clearing.
	/// </summary>
	void AllEnemyDestroy()
	{
		if (enemyWaypoints[0] == null && enemyWaypoints[1] == null && enemyWaypoints[2] == null 
				&& enemyWaypoints[3] == null && enemyWaypoints[4] == null && enemyWaypoints[5] == null 
						&& enemyWaypoints[6] == null && enemyWaypoints[7] == null && GameObject.Find("MiniTank") == null) {
			isCheckPointsClear = true;
			ResetAll();
		}
	}

	/// <summary>
	/// All eleven spawn methods follow this pattern with their own source array. Each copies eight
	/// enemies into the slots (the array needs at least eight elements), shows slots 0 to 2 firing,
	/// mutes their audio when SoundOn is "False", marks the checkpoint and starts the four timers.
	/// </summary>
	void OnFirstPointsEnemyActive()
	{
		for (int i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++) 
			enemyWaypoints[i] = firstWaypointEnemyArray[i];
		
		// Slots 0 to 2 of the source array must be non-null; slots 3 to 7 are left for
		// EnemyActive, which skips nulls.
		for (int i = 0; i < 3; i++) {
			enemyWaypoints [i].SetActive (true);
			if (PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform myaudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				myaudio.gameObject.SetActive(false);
			}
			
			enemyWaypoints [i].animation.Play ("Fire");
		}

		
	
	isEnemyActive[0] = true;
	// The first reveal comes after 7 seconds for checkpoints 0 to 4, 8 seconds for 5, 6 and 9, 9
	// seconds for 8 and 10, and 12 seconds for 7; later reveals follow 6 seconds apart.
	InvokeRepeating("EnemyActive",7f, 6f);
	InvokeRepeating("StartEffects",1f, 0.3f);
	InvokeRepeating("StopEffects",2f, 2f);
	// InvokeRepeating under a name already scheduled adds a second schedule, so these timers rely
	// on ResetAll having cancelled the previous set.
	InvokeRepeating("AllEnemyDestroy",0f, 1f);
		
	}



	void OnSecondPointsEnemyActive()
	{
		for (int i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++) 
			enemyWaypoints[i] = secondWaypointEnemyArray[i];


			for (int i = 0; i < 3; i++) {
					enemyWaypoints [i].SetActive (true);
					if (PlayerPrefs.GetString("SoundOn") == "False")
					{
							Transform myaudio = enemyWaypoints[i].transform.Find("EnemyAudio");
							myaudio.gameObject.SetActive(false);
					}

					enemyWaypoints [i].animation.Play ("Fire");
			}

	isEnemyActive[1] = true;
		// Unlike checkpoint 0, later spawns lower the flag so Update waits for it to be raised
		// again.
		waypoint.isNextPointActive = false;
		InvokeRepeating("EnemyActive",7f, 6f);
		InvokeRepeating("StartEffects",1f, 0.3f);
		InvokeRepeating("StopEffects",2f, 2f);
		InvokeRepeating("AllEnemyDestroy",0f, 1f);
		AdsManager.SharedObject().showHZmediationINtl();
		



				
	}

	
	void OnThirdPointsEnemyActive()
	{
		for (int i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++) 
			enemyWaypoints[i] = thirdWaypointEnemyArray[i];

		for (int i = 0; i < 3; i++) {
			enemyWaypoints [i].SetActive (true);
			if (PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform myaudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				myaudio.gameObject.SetActive(false);
			}
		
			enemyWaypoints [i].animation.Play ("Fire");
		}



		isEnemyActive[2] = true;
		waypoint.isNextPointActive = false;
		InvokeRepeating("EnemyActive",7f, 6f);
		InvokeRepeating("StartEffects",1f, 0.3f);
		InvokeRepeating("StopEffects",2f, 2f);
		InvokeRepeating("AllEnemyDestroy",0f, 1f);
		AdsManager.SharedObject().showHZmediationINtl();



	
	}
	
	void OnForthPointsEnemyActive()
	{
		for (int i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++) 
			enemyWaypoints[i] = forthWaypointEnemyArray[i];
		
		for (int i = 0; i < 3; i++) {
			enemyWaypoints [i].SetActive (true);
			if (PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform myaudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				myaudio.gameObject.SetActive(false);
			}
			
			enemyWaypoints [i].animation.Play ("Fire");
		}


		isEnemyActive[3] = true;
		waypoint.isNextPointActive = false;
		InvokeRepeating("EnemyActive",7f, 6f);
		InvokeRepeating("StartEffects",1f, 0.3f);
		InvokeRepeating("StopEffects",2f, 2f);
		InvokeRepeating("AllEnemyDestroy",0f, 1f);
		
		AdsManager.SharedObject().showHZmediationINtl();
	}
	
	void OnFifthPointsEnemyActive()
	{
		for (int i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++) 
			enemyWaypoints[i] = fifthWaypointEnemyArray[i];
		
		for (int i = 0; i < 3; i++) {
			enemyWaypoints [i].SetActive (true);
			if (PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform myaudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				myaudio.gameObject.SetActive(false);
			}
			
			enemyWaypoints [i].animation.Play ("Fire");
		}
		
		
		isEnemyActive[4] = true;
		waypoint.isNextPointActive = false;
		InvokeRepeating("EnemyActive",7f, 6f);
		InvokeRepeating("StartEffects",1f, 0.3f);
		InvokeRepeating("StopEffects",2f, 2f);
		InvokeRepeating("AllEnemyDestroy",0f, 1f);
		AdsManager.SharedObject().showHZmediationINtl();
	}
	
	void OnSixthPointsEnemyActive()
	{
		for (int i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++) 
			enemyWaypoints[i] = sixthWaypointEnemyArray[i];
		
		for (int i = 0; i < 3; i++) {
			enemyWaypoints [i].SetActive (true);
			if (PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform myaudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				myaudio.gameObject.SetActive(false);
			}
			
			enemyWaypoints [i].animation.Play ("Fire");
		}
		
		
		isEnemyActive[5] = true;
		waypoint.isNextPointActive = false;
		InvokeRepeating("EnemyActive",8f, 6f);
		InvokeRepeating("StartEffects",1f, 0.3f);
		InvokeRepeating("StopEffects",2f, 2f);
		InvokeRepeating("AllEnemyDestroy",0f, 1f);
		AdsManager.SharedObject().showHZmediationINtl();
	}
	
	void OnSeventhPointsEnemyActive()
	{
		for (int i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++) 
			enemyWaypoints[i] = seventhWaypointEnemyArray[i];
		
		for (int i = 0; i < 3; i++) {
			enemyWaypoints [i].SetActive (true);
			if (PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform myaudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				myaudio.gameObject.SetActive(false);
			}
			
			enemyWaypoints [i].animation.Play ("Fire");
		}
		
		
		isEnemyActive[6] = true;
		waypoint.isNextPointActive = false;
		InvokeRepeating("EnemyActive",8f, 6f);
		InvokeRepeating("StartEffects",1f, 0.3f);
		InvokeRepeating("StopEffects",2f, 2f);
		InvokeRepeating("AllEnemyDestroy",0f, 1f);
		AdsManager.SharedObject().showHZmediationINtl();
	}
	
	void OnEighthPointsEnemyActive()
	{
		for (int i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++) 
			enemyWaypoints[i] = eighthWaypointEnemyArray[i];
		
		for (int i = 0; i < 3; i++) {
			enemyWaypoints [i].SetActive (true);
			if (PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform myaudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				myaudio.gameObject.SetActive(false);
			}

			enemyWaypoints [i].animation.Play ("Fire");
		}
		
		
		isEnemyActive[7] = true;
		waypoint.isNextPointActive = false;
		InvokeRepeating("EnemyActive",12f, 6f);
		InvokeRepeating("StartEffects",1f, 0.3f);
		InvokeRepeating("StopEffects",2f, 2f);
		InvokeRepeating("AllEnemyDestroy",0f, 1f);
		AdsManager.SharedObject().showHZmediationINtl();
	}
	
	void OnNinthPointsEnemyActive()
	{
		for (int i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++) 
			enemyWaypoints[i] = ninthWaypointEnemyArray[i];
		
		for (int i = 0; i < 3; i++) {
			enemyWaypoints [i].SetActive (true);
			if (PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform myaudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				myaudio.gameObject.SetActive(false);
			}
			enemyWaypoints [i].animation.Play ("Fire");
		}
		
		
		isEnemyActive[8] = true;
		waypoint.isNextPointActive = false;
		InvokeRepeating("EnemyActive",9f, 6f);
		InvokeRepeating("StartEffects",1f, 0.3f);
		InvokeRepeating("StopEffects",2f, 2f);
		InvokeRepeating("AllEnemyDestroy",0f, 1f);
		AdsManager.SharedObject().showHZmediationINtl();
	}
	
	void OnTenthPointsEnemyActive()
	{
		for (int i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++) 
			enemyWaypoints[i] = tenthWaypointEnemyArray[i];
		
		for (int i = 0; i < 3; i++) {
			enemyWaypoints [i].SetActive (true);
			if (PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform myaudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				myaudio.gameObject.SetActive(false);
			}
			enemyWaypoints [i].animation.Play ("Fire");
		}
		
		
		isEnemyActive[9] = true;
		waypoint.isNextPointActive = false;
		InvokeRepeating("EnemyActive",8f, 6f);
		InvokeRepeating("StartEffects",1f, 0.3f);
		InvokeRepeating("StopEffects",2f, 2f);
		InvokeRepeating("AllEnemyDestroy",0f, 1f);
		AdsManager.SharedObject().showHZmediationINtl();
	}
	
	void OnEleventhPointsEnemyActive()
	{
		for (int i = 0; i < NUMBER_OF_CHARACTER_ENEMY; i++) 
			enemyWaypoints[i] = eleventhWaypointEnemyArray[i];
		
	
	 for (int i = 0; i < 3; i++) {
			enemyWaypoints [i].SetActive (true);
			if (PlayerPrefs.GetString("SoundOn") == "False")
			{
				Transform myaudio = enemyWaypoints[i].transform.Find("EnemyAudio");
				myaudio.gameObject.SetActive(false);
			}
			enemyWaypoints [i].animation.Play ("Fire");
		}
		
		
		isEnemyActive[10] = true;
		waypoint.isNextPointActive = false;
		InvokeRepeating("EnemyActive",9f, 6f);
		InvokeRepeating("StartEffects",1f, 0.3f);
		InvokeRepeating("StopEffects",2f, 2f);
		InvokeRepeating("AllEnemyDestroy",0f, 1f);
		AdsManager.SharedObject().showHZmediationINtl();
	}
	
	
	/// <summary>
	/// After three seconds, switches on the tank at the given index if it lies within
	/// miniTankArray; an out-of-range index does nothing. The index is stored in the shared
	/// tankActiveIndex field, so two requests within three seconds both switch on the later tank.
	/// </summary>
	void OnMiniTankActiveIndex(int miniTankActiveIndex)
	{
		
		for (int i = 0; i < miniTankArray.Length; i++) 
			if (miniTankActiveIndex == i) 
		{
			tankActiveIndex = i;
			Invoke ("OnMiniTankActive", 3f);
			break;
		}
		
	}
	
	void OnMiniTankActive()
	{
		miniTankArray [tankActiveIndex].SetActive (true);
	}
	
	/// <summary>
	/// Restores nextEnemyActive to 4 and cancels the five repeating timers; any pending
	/// OnMiniTankActive still runs.
	/// </summary>
	public void ResetAll ()
	{
		nextEnemyActive = 4;
		CancelInvoke ("EnemyActive");
		CancelInvoke ("StartEffects");
		CancelInvoke ("StopEffects");
		CancelInvoke ("AllEnemyDestroy");
		CancelInvoke ("spark");
	}
	
}
