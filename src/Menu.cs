/*
 * Draws the main menu with immediate-mode GUI and keeps which screen is showing in boolean flags:
 * the title screen with its help overlay and quit dialog, four level pages (play, next1 to next4)
 * that cover five levels, and a settings panel. Start loads the textures and normalizes the
 * "MusicOn" and "SoundOn" preferences. Update applies "MusicOn" to the global volume on each
 * frame. OnGUI reads and writes these flags and the "levelNcleared" preference strings. Choosing
 * an unlocked level sets GameManager.score for levels 2 to 5 and loads the scene that sits that
 * many build indices after the menu.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour
{
	public bool ishelpButtonClick;
	public Texture missionBtn;
	public Texture play1;
	public Texture play2;
	public Texture level2unlock;
	public Texture level3unlock;
	public Texture level4unlock;
	public Texture level5unlock;
	public Texture level1texture;
	public Texture level2texture;
	public Texture level3texture;
	public Texture level4texture;
	public Texture level5texture;
	public Texture reddot;
	public Texture bluedot;
	public Texture lockedmessage;
	public Texture exittexture;
	public GameObject firsthelicamera;
	public GameObject secondhelicamera;
	public GameObject thirdhelicamera;
	public GameObject fourthhelicamera;
	public GameObject fifthhelicamera;
	public GameObject cameraswitchinglevel1;
	public GameObject cameraswitchinglevel2;
	public GameObject cameraswitchinglevel3;
	public GameObject cameraswitchinglevel4;
	public GameObject cameraswitchinglevel5;
	public Texture backgroundimage1;
	public Texture backgroundimage2;
	public Texture backgroundimage3;
	public Texture backgroundimage4;
	public Texture backgroundimage5;
	public Texture play3;
	public Texture Upbutton;
	public Texture Playbutton;
	public Texture Downbutton;
	public GameObject LevelOneCamera;
	public GameObject LevelTwoCamera;
	public GameObject LevelThreeCamera;
	public GameObject LevelfourCamera;
	public GameObject LevelfiveCamera;
	public Texture settingBtn;
	public Texture levelsscreen;
	public Texture settingtexture;
	public Texture helpBtn;
	public Texture helpText;
	public Texture startBtn;
	public Texture instructionBG;
	public Texture backText;		
	public Texture musicOnText;
	public Texture musicOffText;
	public Texture texShare;
	public Texture texApp;		
	public Texture texSoundOn;
	public Texture texSoundOff;
	public Texture texTitle;
	public Texture texBG;
	public Texture texQuit;
	public Texture texTryMe;
	public Texture layout;
	public Texture layout1;
	public Texture layout_base;
	public AudioClip buttonClick;
	
	/// <summary>
	/// Static, so one value is shared by every Menu instance; Update toggles it on Escape and the
	/// title screen reads it to pick the quit dialog.
	/// </summary>
	[System.NonSerialized]
	public static bool isQuit;
	
	public GUISkin mySkin;
	/// <summary>
	/// Screen width and height, refreshed at the start of each OnGUI pass; most rects are fractions
	/// of these.
	/// </summary>
	float SW;
	float SH;

	Rect rectTryMe;
	bool istexTryMe;

	public GameObject MenuAudio;
	public GameObject MainObject;

	/// <summary>
	/// Page flags: play is the level 1 page, next1 to next4 are the pages for levels 2 to 5, and
	/// settingbol is the settings panel; the title screen shows only while all of them are false.
	/// </summary>
	bool play;
	bool next1;
	bool next2;
	bool next3;
	bool next4;
	bool moreapps;
	bool settingbol;

	/// <summary>
	/// Screen may not be read while the engine constructs the component, so this runs in Awake.
	/// </summary>
	public virtual void Awake() {
		// A square with sides of 0.256 of the screen height, anchored at the bottom-left corner;
		// on a 1080-pixel-high screen the sides are 276.48 and y is 803.52.
		rectTryMe = new Rect(0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f );
		istexTryMe = true;
	}
	
	public virtual void Start() {
		if (GoogleAnalyticsV3.instance)
			GoogleAnalyticsV3.instance.LogScreen("MainMenu");
		
		// These runtime loads overwrite whatever the inspector assigned to the same fields; if no
		// asset with that name exists, the "as Texture" cast leaves the field null.
		Upbutton 	= Resources.Load("upbutton", typeof(Texture)) as Texture;
		Playbutton 	= Resources.Load("play", typeof(Texture)) as Texture;
		Downbutton 	= Resources.Load("downbutton", typeof(Texture)) as Texture;
		LoadMyResources();
		
		// A missing key reads as an empty string, so on a first run both settings fall into the
		// else branch and are saved as "True"; only an explicit "False" survives.
		if (PlayerPrefs.GetString("MusicOn") == "False") {
			PlayerPrefs.SetString("MusicOn", "False");
			PlayerPrefs.Save();
		} else {
			PlayerPrefs.SetString("MusicOn", "True");
			PlayerPrefs.Save();
		}
		if (PlayerPrefs.GetString("SoundOn") == "False") {
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		} else {
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
		
	}
	
	public virtual void onModuleFailedEvent() {
		loadDisplayAd();
	}
	
	public virtual void loadDisplayAd() {
	}
	
	public virtual void Update() {
		// Escape flips the quit dialog on every press, also while another page is open, but the
		// dialog is drawn only when the title screen is showing.
		if (Input.GetKeyDown(KeyCode.Escape))
			isQuit = !isQuit;
		// The stored string is applied to the volume on each frame, so a toggle in the settings
		// panel takes effect on the next Update; a value other than "True" or "False" leaves the
		// volume as it was.
		if (PlayerPrefs.GetString("MusicOn") == "True")
			AudioListener.volume = 1f;
		if (PlayerPrefs.GetString("MusicOn") == "False")
			AudioListener.volume = 0;
	}
	
	/// <summary>
	/// Each screen's flag is checked in order within one pass. A flag cleared by a button stops
	/// that screen from drawing from the next GUI event on. SW and SH are read on each pass, so
	/// the layout follows a rotated or resized screen.
	/// </summary>
	public virtual void OnGUI() {
		SW = Screen.width;
		SH = Screen.height;
		GUI.skin = mySkin;

		// The title screen is drawn only when no page flag is set; a flag set by one of its
		// buttons hides it from the next GUI event.
		if (!play && !next1 && !next2 && !next3 && !next4 && !moreapps && !settingbol) {
			GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width * 1f, Screen.height * 1f),texTitle);
			
			// The help overlay takes priority over the quit dialog; a full-screen button without a
			// label dismisses it on any tap.
			if (ishelpButtonClick) {
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), helpText);
				if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, mySkin.customStyles[0]))
					ishelpButtonClick = false;
				
			}
			
			else if (!isQuit) {
				
				// Textures draw in call order, so layout1 and then layout_base are painted over
				// layout.
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), layout);
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), layout1);
			GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0.747f, Screen.width * 1f, Screen.height * 0.156f), layout_base);
				
				// The five bottom buttons step across by about 0.192 of the width, each 0.1875
				// wide (the help button 0.195); at a width of 1280 that is a 240-pixel button
				// every 245.76 pixels.
				if (GUI.Button(new Rect(SW * 0.018f, SH * 0.754f, SW * 0.1875f, SH * 0.1425f), missionBtn, mySkin.customStyles[1])) {
					// The click sound depends on the "MusicOn" preference, not "SoundOn";
					// PlayOneShot uses the component's AudioSource at volume scale 2.
					if (PlayerPrefs.GetString("MusicOn") == "True")
						audio.PlayOneShot (buttonClick, 2.0f);
					play = true;
				}
				if (GUI.Button(new Rect(SW * 0.594f, SH * 0.754f, SW * 0.1875f, SH * 0.1425f), settingBtn, mySkin.customStyles[3])) {
					settingbol = true;
					if (PlayerPrefs.GetString("MusicOn") == "True")
						audio.PlayOneShot (buttonClick, 2.0f);
				}
				
				if (GUI.Button(new Rect(SW * 0.402f, SH * 0.754f, SW * 0.1875f, SH * 0.1425f), texApp, mySkin.customStyles[2])) {
					if (PlayerPrefs.GetString("MusicOn") == "True")
						audio.PlayOneShot (buttonClick, 2.0f);
					// External pages are opened on every platform except the Windows editor.
					if (Application.platform != RuntimePlatform.WindowsEditor)
						Application.OpenURL("http://www.facebook.com/sharer.php?u='https://play.google.com/store/apps/details?id=com.example.army.gunship.attack.adventure");
				}
				
				if (GUI.Button(new Rect(SW * 0.21f, SH * 0.754f, SW * 0.1875f, SH * 0.1425f), string.Empty, mySkin.customStyles[5]))
				{
					if (PlayerPrefs.GetString("MusicOn") == "True")
						audio.PlayOneShot (buttonClick, 2.0f);
					if (Application.platform != RuntimePlatform.WindowsEditor)
						Application.OpenURL("https://play.google.com/store/search?q=examplegames&hl=en");
				}
				
				if (GUI.Button(new Rect(SW * 0.786f, SH * 0.754f, SW * 0.195f, SH * 0.1425f), helpBtn, mySkin.customStyles[4]))
				{
					if (PlayerPrefs.GetString("MusicOn") == "True")
						audio.PlayOneShot (buttonClick, 2.0f);
					ishelpButtonClick = true;
					
				}
				
			}
			
			else {
				// The quit dialog is drawn instead of the main buttons while isQuit is set.
				GUI.DrawTexture(new Rect(SW * 0.36f, SH * 0.1f, SW * 0.3f, SH * 0.7f), exittexture);
				// Width and height both scale with SH, so the buttons keep their shape on any
				// aspect ratio; at SH 720 each is 252 by 93.6 pixels.
				if (GUI.Button(new Rect(SW * 0.415f, SH * 0.329f, SH * 0.35f, SH * 0.13f),
					string.Empty, mySkin.customStyles[24])) {
					if (PlayerPrefs.GetString("MusicOn") == "True")
						audio.PlayOneShot (buttonClick, 2.0f);
					
					// Application.Quit has no effect in the editor, so there the dialog stays open
					// after this button.
					Application.Quit();
				}
				if (GUI.Button(new Rect(SW * 0.415f, SH * 0.51f, SH * 0.35f, SH * 0.13f),
					      string.Empty, mySkin.customStyles[25])) {
					if (PlayerPrefs.GetString("MusicOn") == "True")
						audio.PlayOneShot (buttonClick, 2.0f);
					
					// Clearing the shared static closes the dialog; the next Escape press opens it
					// again.
					isQuit = false;

				}


			}
		}
		
		// The level 1 page checks no cleared flag, so its play button is always shown.
		if (play) {
			GUI.DrawTexture(new Rect(SW * 0.1f, SH * 0.2f, SW * 0.8f, SH * 0.7f), backgroundimage1);
			GUI.DrawTexture(new Rect(0, 0, SW, SH), levelsscreen);

			GUI.DrawTexture(new Rect(SW * 0.0355f, SH * 0.0365f, SW * 0.95f, SH * 0.13f), level1texture);
			
			// The button at the top centre (style 14) clears this page's flag, and the title
			// screen returns because no page flag is left set.
			if (GUI.Button(new Rect(SW * 0.422f, SH * 0.03f, SW * 0.18f, SH * 0.1f), string.Empty, mySkin.customStyles[14])) {
				if (PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot (buttonClick, 2.0f);
				play = false;
				
			}
				
			// Level N is loaded from the scene N indices after the menu: with the menu at index 0,
			// this loads index 1 and the level 3 page loads index 3.
			if(GUI.Button(new Rect(SW * 0.4215f, SH * 0.45f, SH * 0.239f, SH * 0.15f),
				string.Empty, mySkin.customStyles[23])) {
				if (PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot (buttonClick, 2.0f);
				
				// StartCoroutine runs Load up to its first yield before returning, so the activity
				// indicator is started before LoadLevel is called.
				StartCoroutine(Load());
				Application.LoadLevel(Application.loadedLevel + 1);
			}
			
			if (GUI.Button(new Rect(SW * 0.84f, SH * 0.782f, SH * 0.18f, SH * 0.1f), string.Empty, mySkin.customStyles[21])) {
				if (PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot (buttonClick, 2.0f);
				// next1 is checked further down in this same OnGUI pass, so the level 2 page is
				// drawn at once, right after this page.
				next1 = true;
				play = false;
				next2 = false;

			}
			
			
		}
		
		if (next1) {
			GUI.DrawTexture(new Rect(SW * 0.1f, SH * 0.2f, SW * 0.8f, SH * 0.7f), backgroundimage2);
			GUI.DrawTexture(new Rect(0, 0, SW, SH), levelsscreen);
			// The header shows the unlocked art only when the previous level's cleared preference
			// is exactly "True".
			if(PlayerPrefs.GetString("level1cleared") == "True")
				GUI.DrawTexture(new Rect(SW * 0.0355f, SH * 0.0365f, SW * 0.95f, SH * 0.13f), level2unlock);
			else 
				GUI.DrawTexture(new Rect(SW * 0.0355f, SH * 0.0365f, SW * 0.95f, SH * 0.13f), level2texture);

			if (GUI.Button(new Rect(SW * 0.422f, SH * 0.03f, SW * 0.18f, SH * 0.1f), string.Empty, mySkin.customStyles[14])) {
				if (PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot (buttonClick, 2.0f);
				next1 = false;

			}
			
			
			
			
			
			// A locked level shows the locked message where the play button would be, so it cannot
			// be started.
			if(PlayerPrefs.GetString("level1cleared") == "True") {
				if(GUI.Button(new Rect(SW * 0.4215f, SH * 0.45f, SH * 0.239f, SH * 0.15f),
					string.Empty, mySkin.customStyles[23])) {
					if (PlayerPrefs.GetString("MusicOn") == "True")
						audio.PlayOneShot (buttonClick, 2.0f);
					if(PlayerPrefs.GetString("level1cleared") == "True") {
						// Levels 2, 3, 4 and 5 set the score to 8, 18, 30 and 45 before their
						// scenes load; level 1 leaves it unchanged.
						GameManager.score = 8;

						StartCoroutine(Load());
						Application.LoadLevel(Application.loadedLevel + 2);
					}
				}
			} else if(PlayerPrefs.GetString("level1cleared") != "True") {
				GUI.DrawTexture(new Rect(SW * 0.36f, SH * 0.4f, SH * 0.55f, SH * 0.3f), lockedmessage);
			}
			
			// The left arrow (style 22) goes back one page; the play block has already run in this
			// pass, so the level 1 page appears from the next GUI event.
			if (GUI.Button(new Rect(SW * 0.05f, SH * 0.185f, SH * 0.18f, SH * 0.1f), string.Empty, mySkin.customStyles[22])) {
				if (PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot (buttonClick, 2.0f);
				next1 = false;
				next2 = false;
				next3 = false;
				next4 = false;
				play = true;
			}
			
			
			// The right arrow (style 21) moves forward one page; next2 is tested below, so that
			// page is drawn in this same pass.
			if (GUI.Button(new Rect(SW * 0.84f, SH * 0.782f, SH * 0.18f, SH * 0.1f), string.Empty, mySkin.customStyles[21])) {
				if (PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot (buttonClick, 2.0f);
				next1 = false;
				play = false;
				next2 = true;
				next3 = false;
				next4 = false;

			}
			
			
		}

		if (next2) {
			GUI.DrawTexture(new Rect(SW * 0.1f, SH * 0.2f, SW * 0.8f, SH * 0.7f), backgroundimage3);
			GUI.DrawTexture(new Rect(0, 0, SW, SH), levelsscreen);
			if(PlayerPrefs.GetString("level2cleared") == "True")
				GUI.DrawTexture(new Rect(SW * 0.0355f, SH * 0.0365f, SW * 0.95f, SH * 0.13f), level3unlock);
			else 
				GUI.DrawTexture(new Rect(SW * 0.0355f, SH * 0.0365f, SW * 0.95f, SH * 0.13f), level3texture);				
			// Same top button as on the other pages: clearing next2 leaves no page flag set, so
			// the title screen returns.
			if (GUI.Button(new Rect(SW * 0.422f, SH * 0.03f, SW * 0.18f, SH * 0.1f), string.Empty, mySkin.customStyles[14])) {
				if (PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot (buttonClick, 2.0f);
				next2 = false;
				
			}
			if(PlayerPrefs.GetString("level2cleared") == "True") {
				if(GUI.Button(new Rect(SW * 0.4215f, SH * 0.45f, SH * 0.239f, SH * 0.15f),
					string.Empty, mySkin.customStyles[23])) {
					if (PlayerPrefs.GetString("MusicOn") == "True")
						audio.PlayOneShot (buttonClick, 2.0f);
					if(PlayerPrefs.GetString("level2cleared") == "True") {
						GameManager.score = 18;
						StartCoroutine(Load());
						Application.LoadLevel(Application.loadedLevel + 3);
					}
				}
			} else if(PlayerPrefs.GetString("level2cleared") != "True") {
				GUI.DrawTexture(new Rect(SW * 0.36f, SH * 0.4f, SH * 0.55f, SH * 0.3f), lockedmessage);
			}
			// Going back sets next1, whose block has already run in this pass, so the level 2 page
			// shows from the next GUI event.
			if (GUI.Button(new Rect(SW * 0.05f, SH * 0.185f, SH * 0.18f, SH * 0.1f), string.Empty, mySkin.customStyles[22])) {
				if (PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot (buttonClick, 2.0f);
				next1 = true;
				next2 = false;
				next3 = false;
				next4 = false;
				play = false;
			}
			// next3 is tested below, so the level 4 page is drawn in this same pass.
			if (GUI.Button(new Rect(SW * 0.84f, SH * 0.782f, SH * 0.18f, SH * 0.1f), string.Empty, mySkin.customStyles[21])) {
				if(PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot (buttonClick, 2.0f);
				play = false;
				next2 = false;
				next3 = true;
				next4 = false;
			}
		}
		
		if (next3) {
			GUI.DrawTexture(new Rect(SW * 0.1f, SH * 0.2f, SW * 0.8f, SH * 0.7f), backgroundimage4);
			GUI.DrawTexture(new Rect(0, 0, SW, SH), levelsscreen);
			if(PlayerPrefs.GetString("level3cleared") == "True")
				GUI.DrawTexture(new Rect(SW * 0.0355f, SH * 0.0365f, SW * 0.95f, SH * 0.13f), level4unlock);
			else 
				GUI.DrawTexture(new Rect(SW * 0.0355f, SH * 0.0365f, SW * 0.95f, SH * 0.13f), level4texture);					
			if (GUI.Button(new Rect(SW * 0.422f, SH * 0.03f, SW * 0.18f, SH * 0.1f), string.Empty, mySkin.customStyles[14])) {
				if (PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot (buttonClick, 2.0f);
				next3 = false;
				
			}
			// Same unlock rule, keyed on level 3: only an exact "True" shows the play button.
			if(PlayerPrefs.GetString("level3cleared") == "True") {
				if(GUI.Button(new Rect(SW * 0.4215f, SH * 0.45f, SH * 0.239f, SH * 0.15f),
					string.Empty, mySkin.customStyles[23])) {
					if (PlayerPrefs.GetString("MusicOn") == "True")
						audio.PlayOneShot (buttonClick, 2.0f);
					if(PlayerPrefs.GetString("level3cleared") == "True") {
						GameManager.score = 30;
						StartCoroutine(Load());
						Application.LoadLevel(Application.loadedLevel + 4);
					}
				}
			} else if(PlayerPrefs.GetString("level3cleared") != "True") {
				GUI.DrawTexture(new Rect(SW * 0.36f, SH * 0.4f, SH * 0.55f, SH * 0.3f), lockedmessage);
			}
			// Back from the level 4 page lands on the level 3 page (next2) from the next GUI
			// event.
			if (GUI.Button(new Rect(SW * 0.05f, SH * 0.185f, SH * 0.18f, SH * 0.1f), string.Empty, mySkin.customStyles[22])) {
				if (PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot (buttonClick, 2.0f);
				next1 = false;
				next2 = true;
				next3 = false;
				next4 = false;
				play = false;
			}
			// Forward from the level 4 page shows the level 5 page in this same pass, since next4
			// is tested below.
			if (GUI.Button(new Rect(SW * 0.84f, SH * 0.782f, SH * 0.18f, SH * 0.1f), string.Empty, mySkin.customStyles[21])) {
				if (PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot (buttonClick, 2.0f);
				next1 = false;
				play = false;
				next2 = false;
				next3 = false;
				next4 = true;
			}
			
			
		}
		
		
		// The level 5 page is the last one, so it has a back arrow but no forward arrow.
		if (next4) {
			GUI.DrawTexture(new Rect(SW * 0.1f, SH * 0.2f, SW * 0.8f, SH * 0.7f), backgroundimage5);
			GUI.DrawTexture(new Rect(0, 0, SW, SH), levelsscreen);
			if(PlayerPrefs.GetString("level4cleared") == "True")
				GUI.DrawTexture(new Rect(SW * 0.0355f, SH * 0.0365f, SW * 0.95f, SH * 0.13f), level5unlock);
			else 
				GUI.DrawTexture(new Rect(SW * 0.0355f, SH * 0.0365f, SW * 0.95f, SH * 0.13f), level5texture);					
			if (GUI.Button(new Rect(SW * 0.422f, SH * 0.03f, SW * 0.18f, SH * 0.1f), string.Empty, mySkin.customStyles[14])) {
				if (PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot (buttonClick, 2.0f);
				next4 = false;
				
			}
			if(PlayerPrefs.GetString("level4cleared") == "True") {
				if(GUI.Button(new Rect(SW * 0.4215f, SH * 0.45f, SH * 0.239f, SH * 0.15f),
					string.Empty, mySkin.customStyles[23])) {
					if (PlayerPrefs.GetString("MusicOn") == "True")
						audio.PlayOneShot (buttonClick, 2.0f);
					if(PlayerPrefs.GetString("level4cleared") == "True") {
						GameManager.score = 45;
						StartCoroutine(Load());
						Application.LoadLevel(Application.loadedLevel + 5);
					}
				}
			} else if(PlayerPrefs.GetString("level4cleared") != "True") {
				GUI.DrawTexture(new Rect(SW * 0.36f, SH * 0.4f, SH * 0.55f, SH * 0.3f), lockedmessage);
			}
			// Back from the last page lands on the level 4 page (next3) from the next GUI event.
			if (GUI.Button(new Rect(SW * 0.05f, SH * 0.185f, SH * 0.18f, SH * 0.1f), string.Empty, mySkin.customStyles[22])) {
				if(PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot (buttonClick, 2.0f);
				next1 = false;
				next2 = false;
				next3 = true;
				next4 = false;
				play = false;
			}
			
			
		}

		// The settings panel is drawn after the level pages, and while settingbol is set the title
		// screen is hidden by the check at the top of OnGUI.
		if (settingbol) {
			GUI.DrawTexture(new Rect(SW * 0.36f, SH * 0.1f, SW * 0.3f, SH * 0.7f), settingtexture);

			// Each toggle shows the texture for the current stored value and saves the opposite
			// value; the new label appears from the next GUI event.
			if (PlayerPrefs.GetString("MusicOn") == "True") {
				if (GUI.Button(new Rect(SW * 0.41f, SH * 0.4f, SW * 0.2f, SH * 0.1f), musicOnText, mySkin.customStyles[7]))
				{
					PlayerPrefs.SetString("MusicOn", "False");
					PlayerPrefs.Save();
				}
			} else if (GUI.Button(new Rect(SW * 0.41f, SH * 0.4f, SW * 0.2f, SH * 0.1f), musicOffText, mySkin.customStyles[8]))
			{
				PlayerPrefs.SetString("MusicOn", "True");
				PlayerPrefs.Save();
			}
			// "SoundOn" is toggled and saved here, but in this file it is read only here and in
			// Start; click sounds follow "MusicOn".
			if (PlayerPrefs.GetString("SoundOn") == "True") {
				if (GUI.Button(new Rect(SW * 0.41f, SH * 0.25f, SW * 0.2f, SH * 0.1f), texSoundOn, mySkin.customStyles[9]))
				{
					PlayerPrefs.SetString("SoundOn", "False");
					PlayerPrefs.Save();
				}
			} else if (GUI.Button(new Rect(SW * 0.41f, SH * 0.25f, SW * 0.2f, SH * 0.1f), texSoundOff, mySkin.customStyles[10]))
			{
				PlayerPrefs.SetString("SoundOn", "True");
				PlayerPrefs.Save();
			}
			
			// The close button (style 12) clears settingbol, which lets the title screen draw
			// again from the next event.
			if (GUI.Button(new Rect(SW * 0.41f, SH * 0.55f, SW * 0.2f, SH * 0.1f), string.Empty, mySkin.customStyles[12]))
			{
				if (PlayerPrefs.GetString("MusicOn") == "True")
					audio.PlayOneShot (buttonClick, 2.0f);
				settingbol = false;
			}
			
		}
		
	}
	
	/// <summary>
	/// Paths are names inside a Resources folder; Start calls this after loading the three arrow
	/// textures, and every field it sets is used by OnGUI from its first pass.
	/// </summary>
	public virtual void LoadMyResources() {
		exittexture				= Resources.Load("bg_exit", typeof(Texture)) as Texture;
		lockedmessage			= Resources.Load("lockedmessage", typeof(Texture)) as Texture;
		reddot					= Resources.Load("reddot", typeof(Texture)) as Texture;
		bluedot					= Resources.Load("bluedot", typeof(Texture)) as Texture;
		level2unlock			= Resources.Load("levelheaderul2", typeof(Texture)) as Texture;
		level3unlock			= Resources.Load("levelheaderul3", typeof(Texture)) as Texture;
		level4unlock			= Resources.Load("levelheaderul4", typeof(Texture)) as Texture;
		level5unlock			= Resources.Load("levelheaderul5", typeof(Texture)) as Texture;
		level1texture			= Resources.Load("levelheader1ul", typeof(Texture)) as Texture;
		level2texture			= Resources.Load("levelheaderlock2", typeof(Texture)) as Texture;
		level3texture			= Resources.Load("levelheaderlock3", typeof(Texture)) as Texture;
		level4texture			= Resources.Load("levelheaderlock4", typeof(Texture)) as Texture;
		level5texture			= Resources.Load("levelheaderlock5", typeof(Texture)) as Texture;
		levelsscreen			= Resources.Load("bg_layout", typeof(Texture)) as Texture;
		settingtexture			= Resources.Load("bg_setting", typeof(Texture)) as Texture;
		missionBtn				= Resources.Load("Play_Btn", typeof(Texture)) as Texture;
		play1					= Resources.Load("NextMission", typeof(Texture)) as Texture;
		play2					= Resources.Load("Bridge 1", typeof(Texture)) as Texture;
		play3					= Resources.Load("Capture", typeof(Texture)) as Texture;
		
		instructionBG			= Resources.Load("instructionBG", typeof(Texture)) as Texture;
		musicOnText				= Resources.Load("Music_On_Btn", typeof(Texture)) as Texture;
		musicOffText			= Resources.Load("Music_Off_Btn", typeof(Texture)) as Texture;	
		texShare				= Resources.Load("Share_Btn", typeof(Texture)) as Texture;
		texApp					= Resources.Load("more_apps_btn", typeof(Texture)) as Texture;
		texSoundOn				= Resources.Load("Sound_On_Btn", typeof(Texture)) as Texture;
		texSoundOff				= Resources.Load("Sound_Off_Btn", typeof(Texture)) as Texture;
		texTitle				= Resources.Load("background", typeof(Texture)) as Texture;
		texBG					= Resources.Load("texBG", typeof(Texture)) as Texture;
		texQuit					= Resources.Load("texQuit", typeof(Texture)) as Texture;
		texTryMe				= Resources.Load("texTryMe", typeof(Texture)) as Texture;
	}
	
	/// <summary>
	/// The large handheld activity indicator is started in the coroutine's first step; the
	/// zero-second wait only makes this an iterator, and the caller loads the next scene right
	/// after starting it.
	/// </summary>
	public virtual IEnumerator Load() {
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
	
	public virtual void Main() { }
}
