/*
 * xUnit tests that play the game through the engine stub. Each test calls Start, which resets the
 * engine, the scripts' static flags and the saved PlayerPrefs file. Start also routes Console
 * output into a StringWriter, builds a level and runs one frame. The tests then send messages, run
 * frames or game seconds and check which objects are active and what was printed. Engine state is
 * static, so the tests must run one at a time.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	/// <summary>
	/// xUnit builds a new class instance for each test, so each test reads only its own output,
	/// gathered from Start onwards.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	string Output { get { return output.ToString(); } }

	// A new game at time 0 with nothing saved but musicOn, its level built as the game does, and one frame run.
	void Start (int level, string musicOn = null) {
		// With the file gone, NewGame's PlayerPrefs.Load starts from an empty store.
		File.Delete("PlayerPrefs.txt");
		Engine.NewGame(Program.BuildLevel);
		// These statics survive NewGame, so they are reset here.
		menu.isQuit = menu.isPlay = PlayerRotation.isPause = false;
		waypoint.isNextPointActive = CharacterEnemyAI.isCheckPointsClear = false;
		// Redirected before the level is built, so output printed by the scripts' Start calls is
		// captured.
		System.Console.SetOut(output);
		// Set after NewGame has loaded the prefs and before the build, so the menu's first frame
		// sees it.
		if (musicOn != null)
			PlayerPrefs.SetString("MusicOn", musicOn);
		Program.BuildLevel(level);
		Engine.Frame();
	}

	static GameObject Get (string name) {
		// Matches inactive objects too; First throws when no object has the name.
		return Engine.Objects.First(g => g.name == name);
	}

	static bool Active (string name) {
		return Get(name).activeSelf;
	}

	static void Tap (string name, string method) {
		Get(name).SendMessage(method);
		// The frame lets the message's effects, such as a level load, take hold.
		Engine.Frame();
	}

	static void RunUntil (System.Func<bool> condition) {
		// Gives up after 1200 frames, 20 s of game time, and then fails the assert.
		for (int i = 0; i < 1200 && !condition(); i++)
			Engine.Frame();
		Assert.True(condition());
	}

	static void ShootWave (int wave) {
		for (int slot = 1; slot <= 8; slot++)
			Object.Destroy(Get("Enemy" + wave + "." + slot));
	}

	[Fact]
	public void AdsStartShowTheBannerAndInterstitialAfterOneSecond () {
		Start(0);
		Assert.Contains("Heyzap: started with publisher id YOUR_HEYZAP_PUBLISHER_ID", Output);
		// 0.9 s is 54 frames, still short of one second; the next 0.2 s adds 12 frames and passes
		// it.
		Engine.Run(0.9f);
		Assert.DoesNotContain("AdMob", Output);
		Engine.Run(0.2f);
		Assert.Contains("AdMob: banner YOUR_ADMOB_BANNER_ID shown at the bottom", Output);
		Assert.Contains("AdMob: interstitial YOUR_ADMOB_INTERSTITIAL_ID shown", Output);
	}

	[Fact]
	public void AdButtonsReachTheirNetworks () {
		Start(0);
		Tap("Ads", "Mediationbanner");
		Tap("Ads", "ChartboostInterstital");
		Assert.Contains("Heyzap: banner shown at the top", Output);
		Assert.Contains("Chartboost: interstitial shown", Output);
	}

	[Fact]
	public void RewardedVideoShowsWhenReadyAndLogsAFailureWithoutAGameId () {
		Start(0);
		Tap("Ads", "showunityReward");
		Assert.Contains("Unity Ads: rewardedVideo shown\nSALogger: Finished", Output);
		output.GetStringBuilder().Clear();
		// An empty id makes the stub's isReady false, so the next tap takes the failure branch.
		AdsManager.SharedObject().UnityAdsId = "";
		AdsManager.SharedObject().Initialize();
		Tap("Ads", "showunityReward");
		Assert.Equal("SALogger: UnityAD Failed to Fetch\n", Output);
	}

	[Fact]
	public void TestButtonLabelsOnlyATouchInsideIt () {
		Start(0);
		// The first touch lies outside the button's rectangle, the second inside it.
		Engine.Touch(260, 100);
		Engine.Frame();
		Assert.DoesNotContain("click", Output);
		Engine.Touch(240, 240);
		Engine.Frame();
		Assert.Contains("click", Output);
	}

	[Fact]
	public void TankShellHitTakesSevenHealthFromThePlayerOnly () {
		Start(1);
		GameObject shell = Get("TankShell");
		// The hit on EnemyAI must leave the health alone: 100 - 7 = 93.
		shell.SendMessage("OnCollisionEnter", new Collision { gameObject = Get("Player") });
		shell.SendMessage("OnCollisionEnter", new Collision { gameObject = Get("EnemyAI") });
		Assert.Equal(93f, Get("Player").GetComponent<PlayerProperties>().playerHealth);
	}

	[Fact]
	public void MenuStartShowsTheSoundButtonForTheSavedSetting () {
		Start(0, "False");
		Assert.True(Active("SoundOn"));
		Assert.False(Active("SoundOff"));
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		// With nothing saved, the menu stores "True" for both keys.
		Start(0);
		Assert.False(Active("SoundOn"));
		Assert.True(Active("SoundOff"));
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.False(Active("QuitDialog"));
	}

	[Fact]
	public void SoundTogglesSwitchBothKeysTheButtonsAndTheMusic () {
		Start(0);
		Tap("Menu", "soundsOff");
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.True(Active("SoundOn"));
		Assert.False(Active("SoundOff"));
		Assert.False(Active("MenuAudio"));
		Tap("Menu", "soundsOn");
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.True(Active("MenuAudio"));
	}

	[Fact]
	public void PlayLoadsTheBattle () {
		Start(0);
		// LoadLevel takes effect at the end of the frame that Tap runs, so the menu is already
		// gone.
		Tap("Menu", "playftn");
		Assert.True(menu.isPlay);
		Assert.True(Active("EnemyAI"));
		Assert.DoesNotContain(Engine.Objects, g => g.name == "Menu");
	}

	[Fact]
	public void ShareAndMoreGamesOpenTheStorePages () {
		Start(0);
		Tap("Menu", "shareftn");
		Tap("Menu", "moreGames");
		// The leading space is the one that SocialNetworks.ShareURL puts between text and URL.
		Assert.Contains(" https://play.google.com/store/apps/details?id=com.example.game", Output);
		Assert.Contains("Open URL: https://play.google.com/store/apps/developer?id=Example+Games", Output);
	}

	[Fact]
	public void BackKeyOpensAndClosesTheQuitDialog () {
		Start(0);
		// The back key is only seen during the next frame, which clears it.
		Engine.Back();
		Engine.Frame();
		Assert.True(Active("QuitDialog"));
		Assert.False(Active("Play") || Active("Share") || Active("Title") || Active("SoundOn") || Active("SoundOff"));
		Assert.Contains("Unity Ads: video shown", Output);
		Engine.Back();
		Engine.Frame();
		Assert.False(Active("QuitDialog"));
		Assert.True(Active("Play") && Active("Share") && Active("Title") && Active("SoundOff"));
		// Opened with the on-screen button, the dialog closes at the next back key, with no second ad.
		Tap("Menu", "isQuitftn");
		output.GetStringBuilder().Clear();
		Engine.Back();
		Engine.Frame();
		Assert.False(Active("QuitDialog"));
		Assert.DoesNotContain("Unity Ads", Output);
		Tap("Menu", "yesftn");
		Assert.True(Engine.HasQuit);
	}

	[Fact]
	public void FirstWaveStartsAfterTwoSecondsAndGrows () {
		Start(1);
		// Time.time first exceeds 2 at frame 121, still before any soldier of wave 1 shows.
		RunUntil(() => Time.time > 2);
		Assert.DoesNotContain(Engine.Objects, g => g.name.StartsWith("Enemy1.") && g.activeSelf);
		Engine.Frame();
		foreach (string name in new[] { "Enemy1.1", "Enemy1.2", "Enemy1.3" })
			Assert.True(Active(name) && Get(name).animation.IsPlaying("Fire"));
		Assert.False(Active("Enemy1.4"));
		// 7.1 s is 426 more frames.
		Engine.Run(7.1f);
		Assert.True(Active("Enemy1.4"));
	}

	[Fact]
	public void FiringSoldiersWearDownAndDisableThePlayer () {
		Start(1);
		// After 126 frames soldiers are firing; one frame then costs 0.15 health, compared to
		// three decimals.
		Engine.Run(2.1f);
		PlayerProperties player = Get("Player").GetComponent<PlayerProperties>();
		float health = player.playerHealth;
		Engine.Frame();
		Assert.Equal(0.15f, health - player.playerHealth, 3);
		// Health below one frame's loss drops to zero or less within a frame, and the player is
		// switched off.
		player.playerHealth = 0.1f;
		Engine.Frame();
		Assert.False(Active("Player"));
	}

	[Fact]
	public void SparksFlyAtThePlayerAndAreGoneAfterSevenTenths () {
		Start(1);
		RunUntil(() => GameObject.Find("Sparks(Clone)"));
		GameObject spark = GameObject.Find("Sparks(Clone)");
		// Expects 60 units a second straight at the player, within 0.01.
		Vector3 towardsPlayer = (Get("Player").transform.position - spark.transform.position).normalized * 60;
		Assert.True((spark.rigidbody.velocity - towardsPlayer).magnitude < 0.01f);
		// 0.65 s is 39 frames and 0.1 s adds 6, so the spark's life ends between 0.65 and 0.75 s.
		Engine.Run(0.65f);
		Assert.True(spark);
		Engine.Run(0.1f);
		Assert.True(spark == null);
	}

	[Fact]
	public void ClearedCheckpointStartsTheNextWave () {
		Start(1);
		Engine.Run(4.1f);
		GameObject tank = Get("EnemyAI").GetComponent<CharacterEnemyAI>().miniTankArray[8];
		// While this tank is active, wave 2 stays inactive even with all of wave 1 destroyed.
		tank.SetActive(true);
		ShootWave(1);
		Engine.Run(1.1f);
		Assert.False(Active("Enemy2.1"));
		// With the tank gone, the checkpoint clears within 1.1 s and an ad is shown.
		Object.Destroy(tank);
		output.GetStringBuilder().Clear();
		Engine.Run(1.1f);
		Assert.True(Active("Enemy2.1"));
		Assert.Contains("Unity Ads: video shown", Output);
		ShootWave(2);
		RunUntil(() => Active("Enemy3.1"));
		// GameObject.Find sees only active objects, so a mini tank appears between 2.9 and 3.1 s
		// after wave 3 starts.
		Engine.Run(2.9f);
		Assert.False(GameObject.Find("MiniTank"));
		Engine.Run(0.2f);
		Assert.True(GameObject.Find("MiniTank"));
	}

	[Fact]
	public void PauseIdlesTheSoldiersAndStopsTheirFire () {
		Start(1);
		Engine.Run(3f);
		PlayerRotation.isPause = true;
		Engine.Frame();
		float health = Get("Player").GetComponent<PlayerProperties>().playerHealth;
		foreach (string name in new[] { "Enemy1.1", "Enemy1.2", "Enemy1.3" }) {
			Assert.True(Get(name).animation.IsPlaying("Default"));
			Assert.False(Get(name).transform.Find("Sparks").gameObject.activeSelf);
			Assert.False(Get(name).transform.Find("Flame").gameObject.activeSelf);
		}
		Engine.Run(1f);
		// 60 paused frames must cost no health.
		Assert.Equal(health, Get("Player").GetComponent<PlayerProperties>().playerHealth);
	}
}
