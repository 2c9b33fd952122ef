/*
 * Runs one level's rules and its immediate-mode GUI screens. Start resets the shared static
 * counters, the health values and the player and death-camera objects, and sets Time.timeScale to
 * 1 so a reloaded scene runs even if it was loaded while time was frozen. Update watches the enemy
 * count and the bomb pickup flags, and OnGUI picks the screen to draw each frame: the HUD, pause,
 * death, level-clear or mission-complete screen. These choices come from public statics and
 * PlayerPickUp flags that other scripts set. Pausing and death freeze play by setting
 * Time.timeScale to 0, and ad requests are only written as PlayerPrefs keys.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GameController : MonoBehaviour {

	/// <summary>
	/// Set by Update once Enemy_count reaches 18 and never cleared here, so the mission-complete
	/// screen stays up until a scene loads.
	/// </summary>
	public bool army = false;

	/// <summary>
	/// Static, so it outlives any one instance; Start zeroes it so each loaded level counts from 0.
	/// </summary>
	public static int Enemy_count;
	
	private Texture targetPointer;
	private float SW = Screen.width;
	private float SH = Screen.height;
	
	public GUISkin guiSkin;
	
	/// <summary>
	/// While true, OnGUI hides the HUD and draws the pause menu instead.
	/// </summary>
	public static bool isPause;
	
	public Texture clockBG;
	public Texture clockFG;
	private int btnHealthX;
	private int btnHealthY;
	private int btnHealthWidth;
	private int btnHealthHeight;
	
	public Texture Helpscreen;
	/// <summary>
	/// The help overlay covers the screen from the first frame until any key is pressed.
	/// </summary>
	private bool Help_bool = true;
	
	public GameObject fireButton;	
	public GameObject Player_Object;
	public GameObject Death_cam;
	public GameObject RAGDOLL;
	
	public AudioClip Player_DieSound;
	public bool DeathSound = true;
	
	public GameObject player;
	
	public GameObject level;
	
	public static int score;
	private int bestScore;
	
	/// <summary>
	/// Starts at 1000, the full value the health bar divides by; OnGUI switches to the death screen
	/// when it reaches 0 or below.
	/// </summary>
	public static float playerHealth;
	/// <summary>
	/// Copied from playerHealth in OnGUI and used only to size the health bar.
	/// </summary>
	public static float currentHealth;
	public static float newBarWidth;	
	
	public int countHealth;
	public int Health_Percentage = 100;
	
	public AudioClip btn_click;
	public Texture Blood_Draw;
	
	public static int objectives;
	
	public bool Explosin_Btn;
	public AudioClip Bomb_Explosion;
	
	/// <summary>
	/// On every platform except the Windows editor, each of these flags latches, so its PlayerPrefs
	/// ad key is written once; in the editor the key is written again on every frame.
	/// </summary>
	private bool isDeathAds;
	private bool Pause_Ad;
	private bool isLevelClearAds = true;
	
	public GameObject Bomb1;
	public GameObject Bomb2;
	public GameObject Explosion_Prefab;
	
	public bool enemykill = false;
	public Texture missioncomplete;

	public void Start ()
	{
		// A pause or GameOver in the previous scene can leave the time scale at 0, which would
		// freeze this one.
		Time.timeScale = 1;
		enemykill = false;
		Enemy_count = 0;
		objectives = 0;
		PlayerPrefs.SetInt("objectives",0);
		Pause_Ad = false;
		isDeathAds = false;
		
		fireButton.SetActive(true);
		
		Player_Object.SetActive(true);
		Death_cam.SetActive(false);
		RAGDOLL.SetActive(false);
		
		isPause = false;
		
		score = 0;
		playerHealth = 1000;

		currentHealth = 1000;
		// All four sizes scale with Screen.height: at 1080 they are width 358, height 46, X 183
		// and Y 70, after the int casts drop fractions.
		btnHealthWidth = (int)(Screen.height * 0.332f);
		btnHealthHeight = (int)(Screen.height * 0.043f);
		btnHealthX = (int)(Screen.height * 0.170f);
		btnHealthY = (int)(Screen.height * 0.065f);
	}
	public void Update(){
		// 18 is the kill threshold for the mission-complete screen.
		if(Enemy_count>=18) army = true;
		if(Pause_Ad)
		{
			PlayerPrefs.SetInt("gamepause_ads",1);
			if(Application.platform != RuntimePlatform.WindowsEditor)
			{
				Pause_Ad = false;
			}
		}
		// Update only turns the bombs on; the Bomb button in OnGUI turns them off and clears these
		// flags, so they stay off afterwards.
		if(PlayerPickUp.Bomb1_bool)
		{
			Bomb1.SetActive(true);
		}
		
		if(PlayerPickUp.Bomb2_bool)
		{
			Bomb2.SetActive(true);
		}
	}
	/// <summary>
	/// Clears the isDrawBloodTexture flag on four enemy script types.
	/// </summary>
	public void DrawBlood(){
		StaticEnemyAI.isDrawBloodTexture = false;
		StaticEnemyAI_Ins.isDrawBloodTexture = false;
		SniperEnemyAI.isDrawBloodTexture = false;	
		sentryGun.isDrawBloodTexture = false;
	}
	public void OnGUI () {
		GUI.skin = guiSkin;
		
		// Font sizes follow screen width, e.g. 1920 / 40 = 48.
		guiSkin.customStyles[13].fontSize=Screen.width/40;
		guiSkin.customStyles[14].fontSize=Screen.width/40;
		guiSkin.customStyles[17].fontSize=Screen.width/40;

	    // This screen does not change Time.timeScale, so play keeps running behind it.
	    if(army)
		{
		GUI.DrawTexture(new Rect(Screen.width*0.25f,Screen.height*0.1f,Screen.width*0.5f,Screen.height*0.8f),missioncomplete);
	
	   		if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.4f,Screen.width*0.28f,Screen.height*0.12f),"",guiSkin.customStyles[20]))
			{			
				Application.LoadLevel(Application.loadedLevel);
				if(PlayerPrefs.GetString("Sound Status")=="True")
				{
        			audio.PlayOneShot(btn_click,20);
				}
			}
		
			if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.55f,Screen.width*0.28f,Screen.height*0.12f),"",guiSkin.customStyles[4]))
			{
				if(PlayerPrefs.GetString("Sound Status")=="True")
				{
        		audio.PlayOneShot(btn_click,20);
				}
				Application.LoadLevel(1);
				Time.timeScale = 1;
			}
		}
	
	
		    // The overlay is drawn before the key check, so it still shows on the frame of the key
		    // press and is gone from the next frame.
		    if(Help_bool)
		   		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Helpscreen);
		  	
		   if(Input.anyKeyDown)
		   	Help_bool = false; 
		   	
		   	// The button appears only when both bombs are picked up. It spawns one explosion at
		   	// each bomb, removes each after 2 seconds, and clears both flags so Update does not
		   	// reactivate the bombs.
		   	if(PlayerPickUp.Bomb1_bool && PlayerPickUp.Bomb2_bool)
		   	{
		   		if(GUI.Button(new Rect(Screen.width*0.1f,Screen.height*0.2f,Screen.width*0.2f,Screen.height*0.1f),"Bomb"))
		   		{
		   		GameObject Expl1 = (GameObject)Instantiate(Explosion_Prefab, Bomb1.transform.position, Bomb1.transform.rotation);
		   		Destroy(Expl1, 2);
		   		
		   		GameObject Expl2 = (GameObject)Instantiate(Explosion_Prefab, Bomb2.transform.position, Bomb2.transform.rotation);
		   		Destroy(Expl2, 2);
		   		
		   		
		   		Bomb1.SetActive(false);
		   		Bomb2.SetActive(false);
		   		PlayerPickUp.Bomb1_bool = false;
		   		PlayerPickUp.Bomb2_bool = false;
		   		if(PlayerPrefs.GetString("Sound Status")=="True")
			   	{
			     audio.PlayOneShot(Bomb_Explosion,20);	
			   	}
		   	
		   		}
		   	}	
		   
		 // The score labels, health bar and pause button are drawn only while the game is unpaused
		 // and the player is alive.
		 if(!isPause && playerHealth>0)  
		 {   
	    GUI.Box (new Rect (Screen.width * 0.42f,Screen.height*0.035f,Screen.width*0.18f,Screen.height*0.06f),"",guiSkin.customStyles[28]);
	    GUI.Box (new Rect (Screen.width * 0.615f,Screen.height*0.035f,Screen.width*0.18f,Screen.height*0.06f),"",guiSkin.customStyles[29]);
	    
	    
	  	GUI.Label (new Rect (Screen.width * 0.55f,Screen.height*0.045f,Screen.width*0.2f,Screen.height*0.2f),""+score,guiSkin.customStyles[13]);
	  	GUI.Label (new Rect (Screen.width * 0.72f,Screen.height*0.045f,Screen.width*0.2f,Screen.height*0.2f),""+PlayerPrefs.GetInt("bestScore"),guiSkin.customStyles[14]);
	  	
	  	
		// With Screen.height 1080, btnHealthWidth is 358, so 500 health gives 500/1000*358/1.23 ≈
		// 145.5, drawn 1.4 times wider at about 204 pixels.
		float btnHealthWidthMap;
		// Both branches give the same width; in the second, currentHealth first takes the lowered
		// health value.
		if(playerHealth == 1000)
	     btnHealthWidthMap = currentHealth / 1000 * btnHealthWidth/1.23f;
	  	else
	  	{
	  	currentHealth = playerHealth;
	  	btnHealthWidthMap = currentHealth / 1000 * btnHealthWidth/1.23f;
	  	}
	  	
	  	GUI.DrawTexture(new Rect(btnHealthX*0.7f, btnHealthY*0.5f, btnHealthWidth*1.5f,btnHealthHeight*1.5f),clockBG);
		// The height works out to minus btnHealthHeight; at 1080 the rect starts at y = 70 + 23.1
		// = 93.1 with height -46.
		GUI.DrawTexture(new Rect(Screen.height*0.215f,btnHealthY+(btnHealthY*0.33f),btnHealthWidthMap*1.4f,(btnHealthHeight - btnHealthHeight*2)),clockFG);
		
		
		// Escape pauses like the button does. OnGUI keeps running at time scale 0, so the pause
		// menu still takes clicks.
		if (GUI.Button(new Rect(Screen.width * 0.01f,Screen.height*0.03f,Screen.width*0.057f,Screen.height*0.065f),"",guiSkin.customStyles[1]) || Input.GetKeyDown(KeyCode.Escape))
		{
			Pause_Ad = true;
			isPause = true;
			Time.timeScale = 0;	

	    	if(PlayerPrefs.GetString("Sound Status")=="True")
			{
	        	audio.PlayOneShot(btn_click,20);	
			}
		}
		
	  	}//END OF PAUSE BTN
	  	
	  	
	  	// The pause menu offers resume, restart and main menu. Only resume shows the fire button
	  	// again, since the other two load a scene.
	  	if(playerHealth>0)
	  	{
	  		if(isPause)
			 {
			 	fireButton.SetActive(false);
			 	
			    GUI.Box (new Rect (Screen.width * 0.25f,Screen.height*0.1f,Screen.width*0.5f,Screen.height*0.8f),"",guiSkin.customStyles[18]);
			    
				if(GUI.Button(new Rect(Screen.width* 0.36f,Screen.height*0.35f,Screen.width*0.28f,Screen.height*0.12f),"",guiSkin.customStyles[2]))
				{
					isPause = false;
					fireButton.SetActive(true);
					Time.timeScale = 1;	

					if(PlayerPrefs.GetString("Sound Status")=="True")
					{
        				audio.PlayOneShot(btn_click,20);	
					}
				}
				
				if(GUI.Button(new Rect(Screen.width* 0.36f,Screen.height*0.5f,Screen.width*0.28f,Screen.height*0.12f),"",guiSkin.customStyles[3]))
				{
					if(PlayerPrefs.GetString("Sound Status")=="True")
					{
						audio.PlayOneShot(btn_click,20);
					}
					
					Time.timeScale = 1;	
					Application.LoadLevel (Application.loadedLevel);
				}
				
				if(GUI.Button(new Rect(Screen.width* 0.36f,Screen.height*0.65f,Screen.width*0.28f,Screen.height*0.12f),"",guiSkin.customStyles[4]))
				{
					Time.timeScale = 1;	
					if(PlayerPrefs.GetString("Sound Status")=="True")
					{
        			audio.PlayOneShot(btn_click,20);	
					}
					Application.LoadLevel(0);
				}
		   }
		 }
		   
		   // This block runs on every frame while health is at or below 0, so its one-time effects
		   // are held back by latches: isDeathAds for the ad key and DeathSound for the death
		   // sound.
		   if(playerHealth <= 0 )
			 {
			
			if(!isDeathAds)
			{
				PlayerPrefs.SetInt("gameover_ads",1);
				if(Application.platform != RuntimePlatform.WindowsEditor)
				{
					isDeathAds = true;
				}
			}
				// The best score is written only when beaten. Save flushes PlayerPrefs at once
				// rather than waiting for the application to quit.
				if(score > PlayerPrefs.GetInt("bestScore"))
				{
					isPause = false;
					bestScore = score;
					PlayerPrefs.SetInt("bestScore",bestScore);
					PlayerPrefs.Save();
				}	
				fireButton.SetActive(false);
				Player_Object.SetActive(false);
				Death_cam.SetActive(true);
				RAGDOLL.SetActive(true);
				
				if(DeathSound)
				{
					if(PlayerPrefs.GetString("Sound Status")=="True")
					{
			        	audio.PlayOneShot(Player_DieSound,20);
					}
					DeathSound = false;
				}	
				
			
				// This is queued again on every frame of this block. Invoke delays count scaled
				// time, so once the first GameOver sets the scale to 0, later calls never fire.
				Invoke ("GameOver", 0.5f);
				
			    GUI.Box (new Rect (Screen.width * 0.25f,Screen.height*0.1f,Screen.width*0.5f,Screen.height*0.8f),"",guiSkin.customStyles[19]);

				
				if(GUI.Button(new Rect(Screen.width* 0.36f,Screen.height*0.4f,Screen.width*0.28f,Screen.height*0.12f),"",guiSkin.customStyles[20]))
				{			
					Application.LoadLevel (Application.loadedLevel);
					if(PlayerPrefs.GetString("Sound Status")=="True")
					{
        			audio.PlayOneShot(btn_click,20);	
					}
				}
				
				if(GUI.Button(new Rect(Screen.width* 0.36f,Screen.height*0.55f,Screen.width*0.28f,Screen.height*0.12f),"",guiSkin.customStyles[4]))
				{
					if(PlayerPrefs.GetString("Sound Status")=="True")
					{
        			audio.PlayOneShot(btn_click,20);	
					}
					Application.LoadLevel(0);
					Time.timeScale = 1;	
				}
		   }
		   // The three level-clear blocks differ only in the scene index the Next button loads: 3,
		   // 4 or 5. All three write the same "level_ads1" key.
		   if(PlayerPickUp.Level1_bool){
		   		if(isLevelClearAds)
		   		{
		   			PlayerPrefs.SetInt("level_ads1",1);
		   			if(Application.platform != RuntimePlatform.WindowsEditor)
		   			{
		   				isLevelClearAds = false;
		   			}
		   		}
		   		GUI.Box (new Rect (Screen.width * 0.25f,Screen.height*0.1f,Screen.width*0.5f,Screen.height*0.8f),"",guiSkin.customStyles[21]);
				if(GUI.Button(new Rect(Screen.width* 0.36f,Screen.height*0.35f,Screen.width*0.28f,Screen.height*0.12f),"",guiSkin.customStyles[22]))
				{
					Application.LoadLevel (3);

					if(PlayerPrefs.GetString("Sound Status")=="True")
					{
        			audio.PlayOneShot(btn_click,20);	
					}
				}
				
				if(GUI.Button(new Rect(Screen.width* 0.36f,Screen.height*0.5f,Screen.width*0.28f,Screen.height*0.12f),"",guiSkin.customStyles[3]))
				{
					if(PlayerPrefs.GetString("Sound Status")=="True")
					{
						audio.PlayOneShot(btn_click,20);
					}
					
					Time.timeScale = 1;	
					Application.LoadLevel (Application.loadedLevel);
				}
				
				if(GUI.Button(new Rect(Screen.width* 0.36f,Screen.height*0.65f,Screen.width*0.28f,Screen.height*0.12f),"",guiSkin.customStyles[4]))
				{
					if(PlayerPrefs.GetString("Sound Status")=="True")
					{
						audio.PlayOneShot(btn_click,20);
					}
					Application.LoadLevel(0);
					Time.timeScale = 1;	
				}
		   }
		   
		   if(PlayerPickUp.Level2_bool){
		   		if(isLevelClearAds)
		   		{
		   			PlayerPrefs.SetInt("level_ads1",1);
		   			if(Application.platform != RuntimePlatform.WindowsEditor)
		   				isLevelClearAds = false;
		   		}
		   		GUI.Box (new Rect (Screen.width * 0.25f,Screen.height*0.1f,Screen.width*0.5f,Screen.height*0.8f),"",guiSkin.customStyles[21]);
				if(GUI.Button(new Rect(Screen.width* 0.36f,Screen.height*0.35f,Screen.width*0.28f,Screen.height*0.12f),"",guiSkin.customStyles[22]))
				{
					Application.LoadLevel (4);

					if(PlayerPrefs.GetString("Sound Status")=="True")
					{
        			audio.PlayOneShot(btn_click,20);	
					}
				}
				
				if(GUI.Button(new Rect(Screen.width* 0.36f,Screen.height*0.5f,Screen.width*0.28f,Screen.height*0.12f),"",guiSkin.customStyles[3]))
				{
					if(PlayerPrefs.GetString("Sound Status")=="True")
					{
						audio.PlayOneShot(btn_click,20);
					}
					
					Time.timeScale = 1;	
					Application.LoadLevel (Application.loadedLevel);
				}
				
				if(GUI.Button(new Rect(Screen.width* 0.36f,Screen.height*0.65f,Screen.width*0.28f,Screen.height*0.12f),"",guiSkin.customStyles[4]))
				{
					if(PlayerPrefs.GetString("Sound Status")=="True")
					{
						audio.PlayOneShot(btn_click,20);
					}
					Application.LoadLevel(0);
					Time.timeScale = 1;	
				}
		   }	
		   
		   if(PlayerPickUp.Level3_bool){
		   		if(isLevelClearAds)
		   		{
		   			PlayerPrefs.SetInt("level_ads1",1);
		   			if(Application.platform != RuntimePlatform.WindowsEditor)
		   				isLevelClearAds = false;
		   		}
		   		GUI.Box (new Rect (Screen.width * 0.25f,Screen.height*0.1f,Screen.width*0.5f,Screen.height*0.8f),"",guiSkin.customStyles[21]);
				
				if(GUI.Button(new Rect(Screen.width* 0.36f,Screen.height*0.35f,Screen.width*0.28f,Screen.height*0.12f),"",guiSkin.customStyles[22]))
				{
					Application.LoadLevel (5);

					if(PlayerPrefs.GetString("Sound Status")=="True")
					{
        			audio.PlayOneShot(btn_click,20);	
					}
				}
				
				if(GUI.Button(new Rect(Screen.width* 0.36f,Screen.height*0.5f,Screen.width*0.28f,Screen.height*0.12f),"",guiSkin.customStyles[3]))
				{
					if(PlayerPrefs.GetString("Sound Status")=="True")
					{
						audio.PlayOneShot(btn_click,20);
					}
					
					Time.timeScale = 1;	
					Application.LoadLevel (Application.loadedLevel);
				}
				
				if(GUI.Button(new Rect(Screen.width* 0.36f,Screen.height*0.65f,Screen.width*0.28f,Screen.height*0.12f),"",guiSkin.customStyles[4]))
				{
					if(PlayerPrefs.GetString("Sound Status")=="True")
					{
						audio.PlayOneShot(btn_click,20);
					}
					Application.LoadLevel(0);
					Time.timeScale = 1;	
				}
		 }	
		   
	}
	
	/// <summary>
	/// It is called by name through Invoke, so renaming it means changing that string too.
	/// </summary>
	public void GameOver(){
	    	Time.timeScale = 0;
	}
	
	/// <summary>
	/// Shows the large handheld activity indicator, then yields a zero-second wait.
	/// </summary>
	public IEnumerator Load () {
      	Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large); 
      	Handheld.StartActivityIndicator();
     	 yield return new WaitForSeconds(0);
     	}
}
