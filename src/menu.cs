/*
 * Runs the main menu. Start rewrites MusicOn and SoundOn so any stored value other than "False",
 * including a missing key, becomes "True", then sets the button visibility to match. The handlers
 * start the game scene, toggle both sound settings together, share or open store pages, and show
 * or dismiss a quit dialog, which Escape also toggles. Each frame, the menu audio object follows
 * MusicOn.
 */
using UnityEngine;
using System.Collections;

public class menu : MonoBehaviour {
	
	
	private bool isPause;
	public GameObject playbtn, soundOn, soundOff, title, sharebtn, quitDlg;
	public static bool isQuit;
	public int playerHealth;
	public static bool isPlay;
	public static bool isMenuAds = true;
	public GameObject MenuAudio;
	// Use this for initialization
	void Start () {
		// soundOff is visible while music is on and soundOn while it is off, so the visible button
		// always flips the current setting.
		if (PlayerPrefs.GetString("MusicOn") == "False")
		{	PlayerPrefs.SetString("MusicOn","False");
		PlayerPrefs.Save();
		soundOff.SetActive(false);
		soundOn.SetActive(true);
		}
		else
		{
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
			soundOn.SetActive(false);
			soundOff.SetActive(true);
			
		}
		
		if (PlayerPrefs.GetString("SoundOn") == "False")
		{	PlayerPrefs.SetString("SoundOn","False");
		PlayerPrefs.Save();
		}
		else
		{	PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
			
		}
		
		playbtn.SetActive(true);
		sharebtn.SetActive(true);
		title.SetActive(true);
		quitDlg.SetActive(false);
		}
	/// <summary>
	/// Shows the loading indicator, then loads the scene at build index 1.
	/// </summary>
	void playftn()
	{StartCoroutine(Load());
	Application.LoadLevel (1);
		isPlay = true;
	}
	
	void soundsOn()
	{PlayerPrefs.SetString("SoundOn","True");
		PlayerPrefs.SetString("MusicOn","True");
		PlayerPrefs.Save();
		soundOff.SetActive(true);
		soundOn.SetActive(false);
		}
	
	void soundsOff()
	{PlayerPrefs.SetString("MusicOn","False");
		PlayerPrefs.SetString("SoundOn","False");
		PlayerPrefs.Save();
		soundOff.SetActive(false);
		soundOn.SetActive(true);
		}
	
	void shareftn()
	{	
		SocialNetworks.ShareURL("Check This out Awsome Game... Last Commando War ","https://play.google.com/store/apps/details?id=com.example.game");
	}
	
	void moreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
	}
	
	void isQuitftn()
	{	quitDlg.SetActive(true); 
		isQuit = true;
		playbtn.SetActive(false);
		sharebtn.SetActive (false);
		title.SetActive(false);
		soundOff.SetActive(false);
		soundOn.SetActive(false);
		AdsManager.SharedObject().ShowUnityADS();
		
		}
	
	void yesftn()
	{	
		Application.Quit();
	}
	
	void noftn()
	{	isQuit = false;
		playbtn.SetActive(true);
		sharebtn.SetActive(true); 
		title.SetActive(true);
		quitDlg.SetActive(false);
		if (PlayerPrefs.GetString("MusicOn") == "False")
		{PlayerPrefs.SetString("MusicOn","False");
		PlayerPrefs.Save();
		soundOff.SetActive(false);
		soundOn.SetActive(true);
		}
		else
		{
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
			soundOn.SetActive(false);
			soundOff.SetActive(true);
			
		}
		
		}
	
	void Update()
	{

		// Escape flips isQuit first; isQuitftn then sets it true again and noftn sets it false, so
		// afterwards the flag matches the dialog.
		if (Input.GetKeyDown(KeyCode.Escape))
		{isQuit = !isQuit;
			if (isQuit)
			{quitDlg.SetActive(true); 
				isQuitftn();
				
			}
			else
			{noftn(); 
				quitDlg.SetActive(false);
				
				
			}
			}
		// Only the exact strings "True" and "False" change the menu audio; any other value leaves
		// it as it was.
		if (PlayerPrefs.GetString("MusicOn") == "True")
			MenuAudio.gameObject.SetActive(true);

		if (PlayerPrefs.GetString("MusicOn") == "False")
			MenuAudio.gameObject.SetActive(false);
		


		}
	
	
	IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		// Waiting zero seconds still suspends the coroutine until the next frame.
		yield return new WaitForSeconds(0);
	}
}
