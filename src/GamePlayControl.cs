/*
 * Runs the HUD and the pause, game-over and win screens for a level, with Start resetting the
 * shared statics and enabling both control objects. While alive and unpaused, OnGUI draws the
 * score panel and the health bar. While paused it draws a full-screen menu with a slider, and once
 * health reaches zero it draws a game-over panel, hiding both control objects in those last two
 * states. Pause, restart and menu actions change Time.timeScale and reload scenes, and one-time
 * flags set the Pause and GameOver PlayerPrefs keys to 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GamePlayControl : MonoBehaviour
{

		bool showButtons = true;
		public float currentHealth;

		int btnHealthX;
		int btnHealthY;
		int btnHealthWidth;
	int btnHealthHeight;

	public Texture clockBG, clockB,clockFG;
	/// <summary>
	/// Static value held between 0 and 10 by the pause menu slider; it starts at 2.5, and Start
	/// does not reset it, so it carries across reloads.
	/// </summary>
	public static float Sliderval=2.5f;
	public static float Slider = 0.5f;
	public static float playerHealth;
		public static bool isPause;
		/// <summary>
		/// Set true on every dead pass of OnGUI and back to false in Start; other scripts can read
		/// it through the class name.
		/// </summary>
		public static bool isPlayerDestroyed;



		public Texture texBG;
		public Texture texslider;

		public AudioClip buttonClick;

		public Texture pause;
		public Texture gameOver;
		public Texture Youwin;

		public Texture Blood;

		public static int score;
		int bestScore;

		public static int Objectives;

		public GUISkin guiSkin;

	/// <summary>
	/// These one-shot flags are static and Start does not reset them, so within one run this class
	/// sets the matching PlayerPrefs key at most once.
	/// </summary>
	public static bool Pause_Ad = true;
	public static bool Deatth_Ad = true;
	public static bool Win_Ad = true;
		
		private bool SettingBool;
		public GameObject Disable_Control;
		public GameObject Touch_Control;
		public Texture pauseTex,Logo_text,Background;
		public Texture  sliderbar;
		public GameObject BackGround_Music;
		public Texture SliderTex;
		public virtual void  Start ()
		{
				Objectives = 0;
				Disable_Control.SetActive (true);
				Touch_Control.SetActive (true);
		
			isPlayerDestroyed = false;
	
				Time.timeScale = 1;
				isPause = false;
				score = 0;
				playerHealth = 1000;
				currentHealth = 1000;
		// On a 720-pixel-high screen this gives a bar 432 wide and 30 high, placed 57 pixels in
		// and 7 down.
		btnHealthWidth = (int)(Screen.height *  0.6f);
		btnHealthHeight = (int)(Screen.height * 0.043f);
				btnHealthX = (int)(Screen.height * 0.08f);
				btnHealthY = (int)(Screen.height * 0.01f);
		}



		public virtual void  Update ()
		{	
			print("Health is:   "+playerHealth);

		}
		public virtual void  blood_false ()
		{

		}
		// to support different resolutions
		public virtual void  OnGUI ()
		{ 
				GUI.skin = guiSkin;
			// Integer division sizes the score labels, e.g. 1280 / 34 gives 37.
			guiSkin.customStyles [31].fontSize = Screen.width/34;
			if ((playerHealth > 0) && (isPause == false)) {
			GUI.Box (new Rect (1, 0, Screen.width * 1f, Screen.height * 0.06f), "", guiSkin.customStyles [29]);
				GUI.Box(new Rect(0f,Screen.height*0.065f,Screen.width*0.36f,Screen.height*0.1f),"",guiSkin.customStyles[28]);
				GUI.Box(new Rect(Screen.width*0.7f,Screen.height*0.06f,Screen.width*0.3f,Screen.height*0.05f),"",guiSkin.customStyles[30]);
				GUI.Label (new Rect (Screen.width * 0.17f, Screen.height * 0.065f, Screen.width * 0.2f, Screen.height * 0.2f), "" + score, guiSkin.customStyles [31]);
				GUI.Label (new Rect (Screen.width * 0.17f, Screen.height * 0.115f, Screen.width * 0.2f, Screen.height * 0.2f), "" + PlayerPrefs.GetInt ("bestScore"), guiSkin.customStyles [31]);

			float btnHealthWidthMap;
			// At health 500 and width 432 the fill is 0.5 * 432 / 1.23, about 176, drawn 1.2 times
			// wider at about 211 pixels; at full health it is about 421.
			if (playerHealth == 1000) {
				btnHealthWidthMap = currentHealth / 1000 * btnHealthWidth / 1.23f;
			} else {
				currentHealth = playerHealth;
				btnHealthWidthMap = currentHealth / 1000 * btnHealthWidth / 1.23f;
			}

				GUI.DrawTexture (new Rect (btnHealthX*1.04f, btnHealthY, btnHealthWidth ,btnHealthHeight), clockBG);


			GUI.DrawTexture (new Rect (Screen.height * 0.09f, btnHealthY + btnHealthY * 3.5f, btnHealthWidthMap*1.2f, btnHealthHeight - btnHealthHeight * 1.6f), clockFG);
				if (GUI.Button (new Rect (Screen.width * 0.859f, 0, Screen.width * 0.14f, Screen.height * 0.06f), "", guiSkin.customStyles [11])) {
				
					// Pausing disables this object's audio source and stops time-scaled updates;
					// resume turns both back on.
					audio.enabled = false;
					isPause = true;
					Time.timeScale = 0;
				

				}
		
			}
		
			if (isPause == true) {
			if(Pause_Ad==true){
				PlayerPrefs.SetInt("Pause",1);
				Pause_Ad=false;
			}
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), Background);
				// Both control objects are hidden on every paused pass and shown again by resume.
				Disable_Control.SetActive (false);
				Touch_Control.SetActive (false);

			GUI.DrawTexture (new Rect (0f, 0f, Screen.width, Screen.height ),texBG );
				GUI.DrawTexture (new Rect (Screen.width*0.0005f, Screen.height*0.18f, Screen.width*0.9991f, Screen.height*0.58f), pause);

			if (GUI.Button (new Rect (Screen.width * 0.34f, Screen.height * 0.33f, Screen.width * 0.2f, Screen.height * 0.28f), "", guiSkin.customStyles [13])) {
				isPause = false;
				Time.timeScale = 1;
				audio.enabled = true;
				Disable_Control.SetActive (true);
				Touch_Control.SetActive (true);
			}

				if (GUI.Button (new Rect (Screen.width * 0.54f, Screen.height * 0.33f, Screen.width * 0.2f, Screen.height * 0.28f), "", guiSkin.customStyles [12])) {
					// StartCoroutine runs Load up to its first yield at once, so the indicator
					// starts before the reload is requested.
					StartCoroutine (Load ());
					Time.timeScale = 1;
					isPause = false;
					Application.LoadLevel (Application.loadedLevel);
				}

				if (GUI.Button (new Rect (Screen.width * 0.74f, Screen.height * 0.33f, Screen.width * 0.2f, Screen.height * 0.28f), "", guiSkin.customStyles [14])) {
					StartCoroutine (Load ());
					Time.timeScale = 1;
					isPause = false;
					Application.LoadLevel (0);
		}
				// HorizontalSlider returns the dragged value clamped to 0 to 10, and it is written
				// straight back to the static.
				Sliderval= GUI.HorizontalSlider(new Rect(Screen.width*0.35f,Screen.height*0.67f, Screen.width*0.62f, Screen.height*0.05f),Sliderval,0f,10f);
			Debug.Log ("sliderval is "+Sliderval);
		
			}
		
			if (playerHealth <= 0) {
			if(Deatth_Ad == true){
				PlayerPrefs.SetInt("GameOver",1);
				Deatth_Ad=false;
			}
			// Time stays frozen while dead; both buttons restore a time scale of 1 before loading,
			// since the value survives a scene load.
			Time.timeScale = 0;
				// Only a higher score replaces the stored best.
				if (score > PlayerPrefs.GetInt ("bestScore")) {
						bestScore = score;
						PlayerPrefs.SetInt ("bestScore", bestScore);
				}

				isPlayerDestroyed = true;
				
			GUI.DrawTexture (new Rect (0f, 0f, Screen.width, Screen.height ),texBG );
				Disable_Control.SetActive (false);
				Touch_Control.SetActive (false);
				GUI.DrawTexture (new Rect (Screen.width*0.0005f, Screen.height*0.18f, Screen.width*0.9991f, Screen.height*0.58f), gameOver);
				if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.36f, Screen.width * 0.2f, Screen.height * 0.28f), "", guiSkin.customStyles [12])) {
					Time.timeScale = 1;
				if (PlayerPrefs.GetString ("Sound Status") == "True") {
					audio.PlayOneShot (buttonClick, 2f);
				}
					StartCoroutine (Load ());
					isPause = false;
					Application.LoadLevel (Application.loadedLevel);
					Disable_Control.SetActive (true);
					Touch_Control.SetActive (true);

				}
				if (GUI.Button (new Rect (Screen.width * 0.61f, Screen.height * 0.36f, Screen.width * 0.2f, Screen.height * 0.28f), "", guiSkin.customStyles [14])) {
					Time.timeScale = 1;
				if (PlayerPrefs.GetString ("Sound Status") == "True") {
					audio.PlayOneShot (buttonClick, 2f);
				}
					StartCoroutine (Load ());			

					Application.LoadLevel (0);
					
				}
		if (Deatth_Ad == true) {
			PlayerPrefs.SetInt("GameOver",1);
			Deatth_Ad = false;
		}
		}
		// These lines sit outside every state check, so the win panel and its two buttons are laid
		// out on each OnGUI pass, whatever the health or pause state.
		GUI.DrawTexture (new Rect (Screen.width*0.0005f, Screen.height*0.18f, Screen.width*0.9991f, Screen.height*0.58f), Youwin);
		if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.36f, Screen.width * 0.2f, Screen.height * 0.28f), "", guiSkin.customStyles [12])) {
			Time.timeScale = 1;
			if (PlayerPrefs.GetString ("Sound Status") == "True") {
				audio.PlayOneShot (buttonClick, 2f);
			}
			StartCoroutine (Load ());
			isPause = false;
			Application.LoadLevel (Application.loadedLevel);
			Disable_Control.SetActive (true);
			Touch_Control.SetActive (true);

		}
		if (GUI.Button (new Rect (Screen.width * 0.61f, Screen.height * 0.36f, Screen.width * 0.2f, Screen.height * 0.28f), "", guiSkin.customStyles [14])) {
			Time.timeScale = 1;
			if (PlayerPrefs.GetString ("Sound Status") == "True") {
				audio.PlayOneShot (buttonClick, 2f);
			}
			StartCoroutine (Load ());			

			Application.LoadLevel (0);

		}
		}

		/// <summary>
		/// Shows the large Android activity indicator and yields once; each caller loads a scene
		/// right after starting it.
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
