/*
 * Runs one level's heads-up display and its pause, death and bomb flows through immediate-mode
 * GUI. Start resets the shared static state (score, health, pause) and the scene objects. Update
 * shows the bomb markers as pickups flag them. On each pass OnGUI picks among three states:
 * playing with health above zero, paused with health above zero, and dead at zero or below. Other
 * scripts reach score, playerHealth and isPause through the class name, and the Pause, GameOver
 * and LevelClear PlayerPrefs keys carry 0 or 1 to code outside this class.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameManager1 : MonoBehaviour
{
		
		Texture targetPointer;
		float SW = Screen.width, SH = Screen.height;		// screen resolution

		public GUISkin guiSkin;

		/// <summary>
		/// Static, so it keeps its value across scene reloads; Start puts it back to false, and the
		/// pause button or the Escape key sets it.
		/// </summary>
		public static bool isPause;
		public Texture clockBG, clockFG;
		/// <summary>
		/// Last health value drawn by the bar; OnGUI copies playerHealth into it whenever health is
		/// below full.
		/// </summary>
		public float currentHealth;

		int btnHealthX;
		int btnHealthY;
		int btnHealthWidth;
		int btnHealthHeight;
		public GameObject fireButton;
		public GameObject Player_Object;
		public GameObject Death_cam ;
		public GameObject RAGDOLL ;

		public AudioClip Player_DieSound;
		public bool DeathSound=true;


		public GameObject level;

		public static int score;
		int bestScore;

		/// <summary>
		/// Static health on a 0 to 1000 scale; Start sets 1000, and zero or below switches OnGUI
		/// into the death screen.
		/// </summary>
		public static float playerHealth;

		public static float newBarWidth;
		public int countHealth;
		public int Health_Percentage = 100;
		public AudioClip btn_click;

		public Texture Blood_Draw;							// Blood Texture
		public bool Explosin_Btn ;
		public AudioClip Bomb_Explosion;					// Explosion Sound

		private bool isDeathAds 	= true;					// To Trigger Ads
		private bool isLevelClearAds = true;				// To Trigger Ads

		public GameObject Bomb1;
		public GameObject Bomb2;
		public GameObject Explosion_Prefab;					// Just to instantiate at the time of use
		public virtual void  Start ()
		{
				Bomb1.SetActive (false);
				Bomb2.SetActive (false);
				PlayerPrefs.SetInt ("Pause", 0);				// To Honour or manage ADs
				PlayerPrefs.SetInt ("GameOver", 0);				// To Honour or manage ADs
				PlayerPrefs.SetInt ("LevelClear", 0);			// To Honour or manage ADs

				fireButton.SetActive (true);						// starts with true so new enemies can appear
				Player_Object.SetActive (true);
				Death_cam.SetActive (false);
				RAGDOLL.SetActive (false);
				isPause = false;
				score = 0;
				playerHealth = 1000;
				currentHealth = 1000;
				// Bar geometry scales with screen height only; on a 720-pixel-high screen the
				// width is 239 and the height 30.
				btnHealthWidth = (int)(Screen.height * 0.332f);
				btnHealthHeight = (int)(Screen.height * 0.043f);
				btnHealthX = (int)(Screen.height * 0.17f);
				btnHealthY = (int)(Screen.height * 0.065f);
		}

		public virtual void  Update ()
		{
				// Bomb visibility follows the static pickup flags every frame; the Bomb button
				// clears them.
				if (PlayerPickUp.Bomb1_bool) {
						Bomb1.SetActive (true);
				}
				if (PlayerPickUp.Bomb2_bool) {
						Bomb2.SetActive (true);
				}
		}

		public virtual void  DrawBlood ()
		{
				StaticEnemyAI.isDrawBloodTexture = false;				// stop drawing blood
				StaticEnemyAI_Ins.isDrawBloodTexture = false;			// stop drawing blood
				SniperEnemyAI.isDrawBloodTexture = false;				// stop drawing blood
				sentryGun.isDrawBloodTexture = false;					// stop drawing blood
		}


		// to support different resolutions
		public virtual void  OnGUI ()
		{ 
				GUI.skin = guiSkin;
		
				// Integer division sizes the score and best-score fonts from the screen width,
				// e.g. 1280 / 40 gives 32.
				guiSkin.customStyles [13].fontSize = Screen.width / 40;
				guiSkin.customStyles [14].fontSize = Screen.width / 40;	
				guiSkin.customStyles [17].fontSize = Screen.width / 40;	
				// The Bomb button appears only when both pickups are held. Pressing it spawns an
				// explosion at each marker, removes each after two seconds, hides the markers and
				// clears both flags so Update no longer reactivates them.
				if (PlayerPickUp.Bomb1_bool && PlayerPickUp.Bomb2_bool)
						if (GUI.Button (new Rect (Screen.width * 0.1f, Screen.height * 0.2f, Screen.width * 0.2f, Screen.height * 0.1f), "Bomb")) {

								GameObject Expl1 = (GameObject)Object.Instantiate (Explosion_Prefab, Bomb1.transform.position, Bomb1.transform.rotation);
								Object.Destroy (Expl1, 2);
								GameObject Expl2 = (GameObject)Object.Instantiate (Explosion_Prefab, Bomb2.transform.position, Bomb2.transform.rotation);
								Object.Destroy (Expl2, 2);

								Bomb1.SetActive (false);
								Bomb2.SetActive (false);
								PlayerPickUp.Bomb1_bool = false;
								PlayerPickUp.Bomb2_bool = false;
								// Sound plays only when the stored string is exactly True.
								if (PlayerPrefs.GetString ("Sound Status") == "True") {
										audio.PlayOneShot (Bomb_Explosion, 20.0f);
								}
						}

				if (isPause == false && playerHealth > 0) {
						GUI.Box (new Rect (Screen.width * 0.41f, Screen.height * 0.04f, Screen.width * 0.2f, Screen.height * 0.05f), "", guiSkin.customStyles [28]);
						GUI.Box (new Rect (Screen.width * 0.61f, Screen.height * 0.04f, Screen.width * 0.18f, Screen.height * 0.05f), "", guiSkin.customStyles [29]);
						GUI.Label (new Rect (Screen.width * 0.55f, Screen.height * 0.045f, Screen.width * 0.2f, Screen.height * 0.2f), "" + score, guiSkin.customStyles [13]);
						GUI.Label (new Rect (Screen.width * 0.72f, Screen.height * 0.045f, Screen.width * 0.2f, Screen.height * 0.2f), "" + PlayerPrefs.GetInt ("bestScore"), guiSkin.customStyles [14]);
			
						float btnHealthWidthMap;
						// Health maps to a bar width of width / 1.23 scaled by health over 1000.
						// With width 239 and health 500, 0.5 * 239 / 1.23 is about 97, drawn at
						// 1.61 times, which is about 156 pixels.
						if (playerHealth == 1000) {
								btnHealthWidthMap = currentHealth / 1000 * btnHealthWidth / 1.23f;
						} else {
								currentHealth = playerHealth;
								btnHealthWidthMap = currentHealth / 1000 * btnHealthWidth / 1.23f;
						}

						GUI.DrawTexture (new Rect (btnHealthX, btnHealthY * 0.5f, btnHealthWidth * 1.3f, btnHealthHeight * 1.5f), clockBG);
						GUI.DrawTexture (new Rect (Screen.height * 0.22f, btnHealthY + btnHealthY * 0.33f, btnHealthWidthMap * 1.61f, btnHealthHeight - btnHealthHeight * 2), clockFG);
				
						// Clicking the pause button or pressing Escape sets a zero time scale,
						// which freezes time-scaled motion; OnGUI keeps running, so the pause menu
						// can still be drawn.
						if (GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.03f, Screen.width * 0.07f, Screen.height * 0.1f), "", guiSkin.customStyles [1]) || Input.GetKeyDown (KeyCode.Escape)) {
								PlayerPrefs.SetInt ("Pause", 1);	// To Honour or manage ADs
								isPause = true;
								Time.timeScale = 0;
								if (PlayerPrefs.GetString ("Sound Status") == "True") {
										audio.PlayOneShot (btn_click, 20.0f);	// Button Sound
								}
						}

				}

				// Pause menu, drawn while alive and paused; the fire button is hidden on every
				// pass until resume turns it back on.
				if (playerHealth > 0 && isPause == true) {

						fireButton.SetActive (false);		// avoid new enemies  
						GUI.Box (new Rect (Screen.width * 0f, Screen.height * 0.2f, Screen.width * 0.999f, Screen.height * 0.15f), "", guiSkin.customStyles [18]);
						if (GUI.Button (new Rect (Screen.width * 0.24f, Screen.height * 0.45f, Screen.width * 0.22f, Screen.height * 0.1f), "", guiSkin.customStyles [2])) {
								isPause = false;
								fireButton.SetActive (true);
								Time.timeScale = 1;
								if (PlayerPrefs.GetString ("Sound Status") == "True") {
										audio.PlayOneShot (btn_click, 20.0f);	// Button Sound
								}
						}
			
						// Time scale is global and survives a scene load, so the restart and menu
						// buttons put it back to 1.
						if (GUI.Button (new Rect (Screen.width * 0.62f, Screen.height * 0.45f, Screen.width * 0.22f, Screen.height * 0.1f), "", guiSkin.customStyles [3])) {
								if (PlayerPrefs.GetString ("Sound Status") == "True") {
										audio.PlayOneShot (btn_click, 20.0f);	// Button Sound
								}
								Time.timeScale = 1;
								Application.LoadLevel (Application.loadedLevel);
						}
				
						if (GUI.Button (new Rect (Screen.width * 0.43f, Screen.height * 0.45f, Screen.width * 0.22f, Screen.height * 0.1f), "", guiSkin.customStyles [4])) {
								Time.timeScale = 1;
								if (PlayerPrefs.GetString ("Sound Status") == "True") {
										audio.PlayOneShot (btn_click, 20.0f);	// Button Sound
								}
								Application.LoadLevel (0);
						}
				}


				if (playerHealth <= 0) {

						// OnGUI runs several times per frame, so this flag limits the GameOver
						// write to the first dead pass of this instance.
						if (isDeathAds) {
								PlayerPrefs.SetInt ("GameOver", 1);			// To Honour or manage ADs
								isDeathAds = false;
						}

						// Only a score above the stored best is written, and Save flushes it so it
						// survives the app closing.
						if (score > PlayerPrefs.GetInt ("bestScore")) {
								isPause = false;								// to deal with a pause + death
								bestScore = score;
								PlayerPrefs.SetInt ("bestScore", bestScore);
								PlayerPrefs.Save ();
						}

						// Swaps the live player for the ragdoll and the death camera on every dead
						// pass.
						fireButton.SetActive (false);
						Player_Object.SetActive (false);
						Death_cam.SetActive (true);
						RAGDOLL.SetActive (true);
			

						// DeathSound drops to false after the first dead pass, so the death clip
						// plays at most once even though this branch runs on every OnGUI call.
						if (DeathSound == true) {
								if (PlayerPrefs.GetString ("Sound Status") == "True") {
										audio.PlayOneShot (Player_DieSound, 20.0f);	// Player Die Sound
								}
								DeathSound = false;
						}
		

						GUI.Box (new Rect (Screen.width * 0f, Screen.height * 0.2f, Screen.width * 0.999f, Screen.height * 0.15f), "", guiSkin.customStyles [19]);
						if (GUI.Button (new Rect (Screen.width * 0.48f, Screen.height * 0.45f, Screen.width * 0.22f, Screen.height * 0.1f), "", guiSkin.customStyles [20])) {
								Application.LoadLevel (Application.loadedLevel);
								if (PlayerPrefs.GetString ("Sound Status") == "True") {
										audio.PlayOneShot (btn_click, 20.0f);	// Button Sound
								}
						}
			
			
						if (GUI.Button (new Rect (Screen.width * 0.29f, Screen.height * 0.45f, Screen.width * 0.22f, Screen.height * 0.1f), "", guiSkin.customStyles [4])) {
								if (PlayerPrefs.GetString ("Sound Status") == "True") {
										audio.PlayOneShot (btn_click, 20.0f);	// Button Sound
								}
								Application.LoadLevel (0);
								Time.timeScale = 1;
						}
			
					

				}
		}

		/// <summary>
		/// Starts the large Android activity indicator, then yields once.
		/// </summary>
		public virtual IEnumerator Load ()
		{
				Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator ();
				yield return new WaitForSeconds (0f);
		}

		public virtual void  Main ()
		{
		}
}
