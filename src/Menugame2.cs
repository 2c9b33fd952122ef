/*
 * Draws the main menu with Unity's immediate-mode GUI and keeps the sound and music choices in
 * PlayerPrefs as the strings "True" and "False". Start normalizes those keys. Update flips the
 * static isQuit flag on Escape. OnGUI redraws on every GUI event from that flag, showButtons and
 * HelpTextureBool. The help button hides the menu and shows a full-screen image; a key press
 * closes it, and Button_true, invoked 0.4 seconds later, brings the buttons back. The mission
 * button starts the Load coroutine, which shows the handheld activity indicator, and then loads
 * scene 1.
 */
using System;
using System.Collections;
using UnityEngine;


[Serializable]
public class Menugame2 : MonoBehaviour
{
    Texture2D mainMenuBtnBG;
    Texture missionBtn;
    Texture helpBtn;
    Texture helpText;
    Texture startBtn;
    Texture instructionBG;
    Texture backText;
    Texture musicOnText;
    Texture musicOffText;
    Texture texShare;
    Texture texApp;
    Texture texSoundOn;
    Texture texSoundOff;
    Texture texTitle;
    Texture texBG;
    public Texture texQuit;
    Texture sett;
    public Texture SettingBG;
    Texture Close_Btn;
    public Texture hlp;
    public Texture Logo_text;
    public Texture Background_bg;
    float SW = Screen.width;
    float SH = Screen.height;
    bool showButtons = true;
    bool HelpTextureBool;
    Texture texTryMe;
    public AudioClip buttonClick;
    [System.NonSerialized]
    public static bool isQuit = false;
    public GUISkin mySkin;
    
    /// <summary>
    /// A square in the bottom-left corner whose side is 25.6% of the screen height: at a height of
    /// 1080 the side is 276.48 and the top edge is at y 803.52.
    /// </summary>
    Rect rectTryMe = new Rect(0, Screen.height - (Screen.height * (0.256f)), (Screen.height * (0.256f)), (Screen.height * (0.256f)));
    bool istexTryMe = true;
    public GameObject MenuAudio;
    public GameObject BackGround_Music;
    GameObject Button;
    bool makeTransparent = true;
    bool Set_Bool;
    int imagecount = 1;
    int imagecount1 = 1;
    int oddNumber;

    // Use this for initialization
    public void Start()
    {
        // Any stored value other than "False", including a missing key, is rewritten and saved as
        // "True", so later checks only need to compare against "True".
        if (PlayerPrefs.GetString("Sound Status") == "False")
        {
            PlayerPrefs.SetString("Sound Status", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("Sound Status", "True");
            PlayerPrefs.Save();
        }
        // The saved music setting is applied; a missing key counts as music on, as it plays.
        if (PlayerPrefs.GetString("Music On") == "False")
            BackGround_Music.SetActive(false);
        else
            PlayerPrefs.SetString("Music On", "True");
    }
    public void Update()
    {
        // GetKeyDown reports each press once, so every Escape press switches between the menu and
        // the pause panel; on Android the back button also reports as Escape.
        if (Input.GetKeyDown(KeyCode.Escape))
            isQuit = !isQuit;
    }
    public void OnGUI()
    {
        // mySkin must hold at least 13 custom styles, because indexes 1 to 12 are read below.
        GUI.skin = mySkin;
        print (isQuit);
        // The help image is drawn before the menu branch, so the pause panel, when shown, is
        // painted over it.
        if (HelpTextureBool)
        {
            GUI.DrawTexture(new Rect (0,0,Screen.width,Screen.height),hlp);
            if (Input.anyKeyDown)
            {
                HelpTextureBool = false;
                // Until Button_true runs 0.4 seconds later, showButtons stays false, so for that
                // interval neither the help image nor the menu buttons are drawn.
                Invoke("Button_true", 0.4f);
                if (PlayerPrefs.GetString ("Sound Status") == "True")
                GetComponent<AudioSource>().PlayOneShot(buttonClick, 2);
            }
        }
        if (!isQuit)
        {
          
            if (showButtons)
            {
                GUI.DrawTexture(new Rect (0,0,Screen.width,Screen.height),Background_bg);
                // Button rectangles are fractions of the screen so they scale with resolution: on
                // 1920x1080 the mission button sits at (96, 270) and measures 614.4 by 162 pixels.
                GUI.DrawTexture(new Rect (0,0,Screen.width,Screen.height),Logo_text);
                //main menu buttons
                if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.25f, Screen.width * 0.32f, Screen.height * 0.15f), missionBtn, mySkin.customStyles[1]))
                {
                    // The activity indicator is started before the scene load, and the click sound
                    // is requested after it.
                    StartCoroutine(Load());
                    Application.LoadLevel(1);
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    GetComponent<AudioSource>().PlayOneShot(buttonClick, 2);
                }
                if (GUI.Button(new Rect(Screen.width * 0.11f, Screen.height * 0.7f, Screen.width * 0.32f, Screen.height * 0.15f), texApp, mySkin.customStyles[4]))
                {
                    if (PlayerPrefs.GetString ("Sound Status") == "True")
                    GetComponent<AudioSource>().PlayOneShot(buttonClick, 2);
                    // The external page is opened only when not running in the Windows editor.
                    if (Application.platform != RuntimePlatform.WindowsEditor)
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
                    
                }
                if (GUI.Button(new Rect(Screen.width * 0.07f, Screen.height * 0.40f, Screen.width * 0.32f, Screen.height * 0.15f), texShare, mySkin.customStyles[2]))
                {
                    if (PlayerPrefs.GetString("Sound Status") == "True"){
						GetComponent<AudioSource>().PlayOneShot(buttonClick, 2);
					}
                    print ("Print aya hai");
                    if (Application.platform != RuntimePlatform.WindowsEditor)
                    Application.OpenURL("http://www.facebook.com/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.app");
                }
                if (GUI.Button(new Rect(Screen.width * 0.09f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.15f), helpBtn, mySkin.customStyles[3]))
                {
                    // Clearing showButtons keeps the menu from drawing under the full-screen help
                    // image.
                    HelpTextureBool = true;
                    showButtons = false;
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    GetComponent<AudioSource>().PlayOneShot(buttonClick, 2);
                }

				// Start sets a missing "Music On" to "True", so only "False" shows the music-off
				// button.
				if(PlayerPrefs.GetString("Music On")== "True"){
                   
                    if (GUI.Button(new Rect(Screen.width * 0.78f, Screen.height * 0.84f, Screen.width * 0.08f, Screen.height * 0.1f), 
                        musicOnText, mySkin.customStyles[8]))
                    {
                        // Turning music off deactivates the music object and saves at once, so
                        // Start applies the same choice on the next launch.
                        PlayerPrefs.SetString("Music On","False");						
						BackGround_Music.SetActive(false);
                        PlayerPrefs.Save();
                    }
                }
				else if (GUI.Button(new Rect(Screen.width * 0.78f, Screen.height * 0.84f, Screen.width * 0.08f, Screen.height * 0.1f), 
                    musicOffText, mySkin.customStyles[9]))
                {
                    PlayerPrefs.SetString("Music On", "True");						
					// Turning music back on also resets the global listener volume to full before
					// reactivating the music object.
					AudioListener.volume = 1f;
					PlayerPrefs.Save();
					BackGround_Music.SetActive(true);
				}

				// Only one of the two sound buttons is drawn at a time, chosen by the stored
				// value.
				if(PlayerPrefs.GetString("Sound Status") == "True")
				{
                    if (GUI.Button(new Rect(Screen.width * 0.88f, Screen.height * 0.84f, Screen.width * 0.08f, Screen.height * 0.1f), 
                        texSoundOn, mySkin.customStyles[10]))
                    {
						// The check below reads the value just written, so switching sound off
						// plays no click.
						PlayerPrefs.SetString("Sound Status" , "False");
						if (PlayerPrefs.GetString("Sound Status") == "True")
						GetComponent<AudioSource>().PlayOneShot(buttonClick,20);
					}
				}
				else if(GUI.Button(new Rect(Screen.width * 0.88f, Screen.height * 0.84f, Screen.width * 0.08f, Screen.height * 0.1f), 
                    texSoundOff, mySkin.customStyles[11]))
                {
					// Here the check reads the new "True", so switching sound on plays the click
					// at volume scale 20.
					PlayerPrefs.SetString("Sound Status" , "True");
					if (PlayerPrefs.GetString("Sound Status") == "True")
					GetComponent<AudioSource>().PlayOneShot(buttonClick,20);
				}
                
            }
            
          
        }
        else
        {
            //pause screen
            GUI.DrawTexture(new Rect (0,0,Screen.width,Screen.height),Background_bg);
            //pause panel
            GUI.Box(new Rect(Screen.width * 0.25f, Screen.height * 0.1f, (Screen.width * (0.5f)), (Screen.height * (0.8f))), string.Empty, mySkin.customStyles[12]);
            //quit
            if (GUI.Button(new Rect(Screen.width * 0.34f, Screen.height * 0.4f, Screen.width * 0.32f, Screen.height * 0.15f), "", mySkin.customStyles[6]))
                Application.Quit();
            //resume
            if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.55f, Screen.width * 0.32f, Screen.height * 0.15f), "", mySkin.customStyles[7]))
                isQuit = false;
        }

    }
    /// <summary>
    /// Called by name through Invoke from the help overlay, so the string passed there must match
    /// this method's name.
    /// </summary>
    public void Button_true()
    {
        showButtons = true;
    }
    /// <summary>
    /// Shows the large handheld activity indicator, then yields for one zero-second wait; OnGUI
    /// starts it just before calling LoadLevel.
    /// </summary>
    public IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0.0f);
    }
}
