/*
 * Draws a settings screen with immediate-mode GUI in a fixed 1024x768 layout, which OnGUI scales
 * to the real screen through GUI.matrix. Start finds the scene's Music and FXSound objects and
 * sets default indicator textures. It then lets applyingSavedSettings overlay the values saved in
 * PlayerPrefs, so that call has to stay last. Volume buttons go through progressBar_Dec and
 * progressBar_Inc, which use the shared isFromMusic flag to pick the music or FX bar and save its
 * width, while a SendMessage tells the audio object to change volume.
 */
using System;

[global::System.Serializable]
	public class SettingsButton : global::UnityEngine.MonoBehaviour
	{
		/// <summary>
		/// Reference layout size set in the constructor; every Rect in OnGUI is given in this space
		/// before the matrix scales it.
		/// </summary>
		private float originalWidth;

		private float originalHeight;

		/// <summary>
		/// Per-axis ratio of screen size to reference size, recomputed on every OnGUI pass; for a
		/// 1280x960 screen it is (1.25, 1.25, 1).
		/// </summary>
		private global::UnityEngine.Vector3 scale;

		public global::UnityEngine.Texture texture1;

		public global::UnityEngine.Texture texture2;

		public global::UnityEngine.Texture texture3;

		public global::UnityEngine.Texture texture4;

		/// <summary>
		/// Image for the fourth navigation button, which leads to this screen itself; also copied
		/// into texture4 while selGridInt is 1.
		/// </summary>
		public global::UnityEngine.Texture ctexture4;

		/// <summary>
		/// Found at Start with FindObjectOfType; stays null if the scene has no such object, and
		/// then the SendMessage calls on it throw.
		/// </summary>
		private global::Music myMusic;

		private global::FXSound myFxSound;

		private global::UnityEngine.Texture tempTexture4;

		public global::UnityEngine.Texture frameTexture2;

		public global::UnityEngine.Texture backgroundframeTexture;

		public global::UnityEngine.Texture backgroundFrameTexture2;

		public global::UnityEngine.GUISkin skin;

		public global::UnityEngine.GUISkin bgSkin;

		public global::UnityEngine.Font textFont;

		public global::UnityEngine.GUISkin updateSkin;

		public global::UnityEngine.GUISkin plusSkin;

		public global::UnityEngine.GUISkin minusSkin;

		public global::UnityEngine.Texture progressBar_Music;

		public global::UnityEngine.Texture progressBar_FX;

		/// <summary>
		/// Holds either transmission_select or transmission_unselect for the Auto and Manual
		/// indicators; every assignment sets the pair to opposite textures.
		/// </summary>
		private global::UnityEngine.Texture set_Auto_Texture;

		private global::UnityEngine.Texture set_Manual_Texture;

		private global::UnityEngine.Texture set_Music_ON_Texture;

		private global::UnityEngine.Texture set_Music_OFF_Texture;

		private global::UnityEngine.Texture set_FX_ON_Texture;

		private global::UnityEngine.Texture set_FX_OFF_Texture;

		public global::UnityEngine.Texture transmission_select;

		public global::UnityEngine.Texture transmission_unselect;

		public int selGridInt;

		/// <summary>
		/// Slider position from 0 to 100, used only by Setting.
		/// </summary>
		private float slideValue;

		/// <summary>
		/// Radio pairs for Setting; exactly one of each pair is true, starting with km/h and sound
		/// on.
		/// </summary>
		private bool kmhToggle;

		private bool mphToggle;

		private bool soundOnToggle;

		private bool soundOffToggle;

		/// <summary>
		/// Drawn widths of the music and FX volume bars in reference pixels; loaded in
		/// applyingSavedSettings, 300 when never saved.
		/// </summary>
		private int xForProgressBar_Music;

		private int xForProgressBar_FX;

		/// <summary>
		/// A music button sets this just before calling progressBar_Inc or progressBar_Dec so they
		/// act on the music bar; those methods clear it, so FX buttons, which leave it false, reach
		/// the FX bar.
		/// </summary>
		private bool isFromMusic;

		public global::UnityEngine.GameObject Admob;

		public SettingsButton()
		{
			this.originalWidth = 1024f;
			this.originalHeight = 768f;
			this.kmhToggle = true;
			this.soundOnToggle = true;
		}

		public virtual void Start()
		{
			// Asks the Admob object to show an ad; Admob must be assigned in the Inspector.
			this.Admob.SendMessage("ShowAdmob");
			this.myMusic = ((global::Music)global::UnityEngine.Object.FindObjectOfType(typeof(global::Music)));
			this.myFxSound = ((global::FXSound)global::UnityEngine.Object.FindObjectOfType(typeof(global::FXSound)));
			this.selGridInt = 1;
			// Manual starts selected, but applyingSavedSettings switches to Auto when the
			// transmission keys are missing, so Manual survives only when both keys exist and
			// neither holds 1.
			this.set_Manual_Texture = this.transmission_select;
			this.set_Auto_Texture = this.transmission_unselect;
			this.set_Music_ON_Texture = this.transmission_select;
			this.set_Music_OFF_Texture = this.transmission_unselect;
			this.set_FX_ON_Texture = this.transmission_select;
			this.set_FX_OFF_Texture = this.transmission_unselect;
			this.applyingSavedSettings();
		}

		public virtual void Update()
		{
		}

		public virtual void OnGUI()
		{
			global::UnityEngine.GUI.skin = this.skin;
			global::UnityEngine.GUI.skin.font = this.textFont;
			// Screen.width is an int, but dividing by the float reference gives a fractional
			// ratio, e.g. 800 / 1024 = 0.78125.
			this.scale.x = global::UnityEngine.Screen.width / this.originalWidth;
			this.scale.y = global::UnityEngine.Screen.height / this.originalHeight;
			this.scale.z = 1;
			// The current matrix is kept and restored at the end, because GUI.matrix is global and
			// would otherwise scale later GUI drawing.
			global::UnityEngine.Matrix4x4 matrix = global::UnityEngine.GUI.matrix;
			global::UnityEngine.GUI.matrix = global::UnityEngine.Matrix4x4.TRS(global::UnityEngine.Vector3.zero, global::UnityEngine.Quaternion.identity, this.scale);
			global::UnityEngine.GUI.skin = this.bgSkin;
			global::UnityEngine.GUI.Box(new global::UnityEngine.Rect(0, 0, this.originalWidth, this.originalHeight), string.Empty);
			// Positions add scale.x and scale.y, the small ratio itself, to the reference
			// coordinates before the matrix scales the whole rect; at 1.25 this x is 866.25
			// reference pixels.
			if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 865, this.scale.y + 338, this.texture1.width, 100), this.texture1, string.Empty))
			{
				// Level names must match scenes included in the build.
				global::UnityEngine.Application.LoadLevel("MainMenu");
				this.myFxSound.SendMessage("buttonPressed_Menu");
			}
			if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 865, this.scale.y + 420, this.texture1.width, 100), this.texture2, string.Empty))
			{
				global::UnityEngine.Application.LoadLevel("Car Garage");
				this.myFxSound.SendMessage("buttonPressed_Menu");
			}
			if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 865, this.scale.y + 500, this.texture1.width, 100), this.texture3, string.Empty))
			{
				global::UnityEngine.Application.LoadLevel("Tracks");
				this.myFxSound.SendMessage("buttonPressed_Menu");
			}
			// This screen's own button only reselects itself and loads no level.
			if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 865, this.scale.y + 580, this.texture1.width, 100), this.ctexture4, string.Empty))
			{
				this.selGridInt = 1;
				this.myFxSound.SendMessage("buttonPressed_Menu");
			}
			if (this.selGridInt == 1)
			{
				this.texture4 = this.ctexture4;
			}
			else
			{
				this.texture4 = this.tempTexture4;
			}
			global::UnityEngine.GUI.Box(new global::UnityEngine.Rect(0, 0, this.backgroundframeTexture.width, this.backgroundframeTexture.height), this.backgroundframeTexture, global::UnityEngine.GUIStyle.none);
			global::UnityEngine.GUI.Box(new global::UnityEngine.Rect(this.scale.x + 760, this.scale.y + 78, this.frameTexture2.width, this.frameTexture2.height), this.frameTexture2, global::UnityEngine.GUIStyle.none);
			// GetInt returns 0 for a key never written, so a new player sees 0 coins and 0 wins.
			global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(this.scale.x + 800, this.scale.y + 15, 350, 200), global::UnityEngine.PlayerPrefs.GetInt("Toatal Coins").ToString());
			global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(this.scale.x + 960, this.scale.y + 60, 350, 200), global::UnityEngine.PlayerPrefs.GetInt("Race Wins").ToString());
			// Bar widths come straight from the stored values, so the bars grow rightwards from x
			// 85 as volume rises.
			global::UnityEngine.GUI.DrawTexture(new global::UnityEngine.Rect(this.scale.x + 85, this.scale.y + 436, this.xForProgressBar_Music, 22), this.progressBar_Music);
			global::UnityEngine.GUI.DrawTexture(new global::UnityEngine.Rect(this.scale.x + 85, this.scale.y + 509, this.xForProgressBar_FX, 21), this.progressBar_FX);
			global::UnityEngine.GUI.skin = this.minusSkin;
			if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 40, this.scale.y + 434, 48, 36), " "))
			{
				// The flag must be set before the call, because progressBar_Dec reads it and then
				// clears it.
				this.isFromMusic = true;
				this.progressBar_Dec();
				this.myMusic.SendMessage("VolumeDown_Music");
				this.myFxSound.SendMessage("buttonPressed_Settings");
			}
			if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 40, this.scale.y + 507, 48, 36), " "))
			{
				// No flag is set here, so progressBar_Dec changes the FX bar.
				this.progressBar_Dec();
				this.myFxSound.SendMessage("VolumeDown_FX");
				this.myFxSound.SendMessage("buttonPressed_Settings");
			}
			global::UnityEngine.GUI.skin = this.plusSkin;
			if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 416, this.scale.y + 434, 48, 36), " "))
			{
				this.isFromMusic = true;
				this.progressBar_Inc();
				this.myMusic.SendMessage("VolumeUp_Music");
				this.myFxSound.SendMessage("buttonPressed_Settings");
			}
			if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 416, this.scale.y + 507, 48, 36), " "))
			{
				this.progressBar_Inc();
				this.myFxSound.SendMessage("VolumeUp_FX");
				this.myFxSound.SendMessage("buttonPressed_Settings");
			}
			global::UnityEngine.GUI.skin = this.updateSkin;
			// This edits the button style inside the updateSkin asset, so the size 20 also applies
			// wherever that skin is used.
			global::UnityEngine.GUI.skin.button.fontSize = 20;
			global::UnityEngine.GUI.DrawTexture(new global::UnityEngine.Rect(this.scale.x + 40, this.scale.y + 270, 48, 36), this.set_Auto_Texture);
			global::UnityEngine.GUI.DrawTexture(new global::UnityEngine.Rect(this.scale.x + 370, this.scale.y + 270, 48, 36), this.set_Manual_Texture);
			if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 100, this.scale.y + 270, 200, 50), "AutoMatic"))
			{
				this.myFxSound.SendMessage("buttonPressed_Settings");
				this.set_Auto_Texture = this.transmission_select;
				this.set_Manual_Texture = this.transmission_unselect;
				// Three keys record one choice: the two texture flags are read back by
				// applyingSavedSettings, and tranmission holds 1 for automatic and 0 for manual.
				global::UnityEngine.PlayerPrefs.SetInt("set_Auto_Texture", 1);
				global::UnityEngine.PlayerPrefs.SetInt("set_Manual_Texture", 0);
				global::UnityEngine.PlayerPrefs.SetInt("tranmission", 1);
			}
			if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 430, this.scale.y + 270, 200, 50), "Manual"))
			{
				this.myFxSound.SendMessage("buttonPressed_Settings");
				this.set_Manual_Texture = this.transmission_select;
				this.set_Auto_Texture = this.transmission_unselect;
				global::UnityEngine.PlayerPrefs.SetInt("set_Manual_Texture", 1);
				global::UnityEngine.PlayerPrefs.SetInt("set_Auto_Texture", 0);
				global::UnityEngine.PlayerPrefs.SetInt("tranmission", 0);
			}
			global::UnityEngine.GUI.matrix = matrix;
		}

		/// <summary>
		/// Widens the chosen bar by 32 only while it is under 320, then saves it; from the default
		/// 300 one press gives 332, and later presses leave it there.
		/// </summary>
		public virtual void progressBar_Inc()
		{
			if (this.isFromMusic)
			{
				if (this.xForProgressBar_Music < 320)
				{
					this.xForProgressBar_Music += 32;
				}
				global::UnityEngine.PlayerPrefs.SetInt("xForProgressBar_Music", this.xForProgressBar_Music);
				// Clearing the flag here means it lasts for one call only.
				this.isFromMusic = false;
			}
			else
			{
				if (this.xForProgressBar_FX < 320)
				{
					this.xForProgressBar_FX += 32;
				}
				global::UnityEngine.PlayerPrefs.SetInt("xForProgressBar_FX", this.xForProgressBar_FX);
			}
		}

		/// <summary>
		/// Narrows the chosen bar by 32 and clamps at 0; from 300 the steps run 268, 236 and so on
		/// down to 12, then -20, which is clamped to 0.
		/// </summary>
		public virtual void progressBar_Dec()
		{
			if (this.isFromMusic)
			{
				if (this.xForProgressBar_Music > 0)
				{
					this.xForProgressBar_Music -= 32;
				}
				if (this.xForProgressBar_Music < 0)
				{
					this.xForProgressBar_Music = 0;
				}
				global::UnityEngine.PlayerPrefs.SetInt("xForProgressBar_Music", this.xForProgressBar_Music);
				this.isFromMusic = false;
			}
			else
			{
				if (this.xForProgressBar_FX > 0)
				{
					this.xForProgressBar_FX -= 32;
				}
				if (this.xForProgressBar_FX < 0)
				{
					this.xForProgressBar_FX = 0;
				}
				global::UnityEngine.PlayerPrefs.SetInt("xForProgressBar_FX", this.xForProgressBar_FX);
			}
		}

		/// <summary>
		/// Both transmission keys must exist for saved values to be used; if both hold 1, the
		/// Manual check runs second and wins, and if both hold 0 the textures set before the call
		/// are kept.
		/// </summary>
		public virtual void applyingSavedSettings()
		{
			if (global::UnityEngine.PlayerPrefs.HasKey("set_Auto_Texture") && global::UnityEngine.PlayerPrefs.HasKey("set_Manual_Texture"))
			{
				if (global::UnityEngine.PlayerPrefs.GetInt("set_Auto_Texture") == 1)
				{
					this.set_Auto_Texture = this.transmission_select;
					this.set_Manual_Texture = this.transmission_unselect;
				}
				if (global::UnityEngine.PlayerPrefs.GetInt("set_Manual_Texture") == 1)
				{
					this.set_Manual_Texture = this.transmission_select;
					this.set_Auto_Texture = this.transmission_unselect;
				}
			}
			else
			{
				this.set_Manual_Texture = this.transmission_unselect;
				this.set_Auto_Texture = this.transmission_select;
			}
			if (global::UnityEngine.PlayerPrefs.HasKey("xForProgressBar_Music"))
			{
				this.xForProgressBar_Music = global::UnityEngine.PlayerPrefs.GetInt("xForProgressBar_Music");
			}
			else
			{
				// Missing bar keys default to 300 reference pixels.
				this.xForProgressBar_Music = 300;
			}
			if (global::UnityEngine.PlayerPrefs.HasKey("xForProgressBar_FX"))
			{
				this.xForProgressBar_FX = global::UnityEngine.PlayerPrefs.GetInt("xForProgressBar_FX");
			}
			else
			{
				this.xForProgressBar_FX = 300;
			}
		}

		/// <summary>
		/// Draws an alternative settings layout in raw screen pixels, centred with Screen.width; a
		/// 200-wide label on a 1280-wide screen starts at x 540.
		/// </summary>
		public virtual void Setting()
		{
			global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((global::UnityEngine.Screen.width - 200) / 2, 100, 200, 50), "Accelerometer Sensitivety");
			global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((global::UnityEngine.Screen.width - 200) / 2, 250, 200, 50), "Units");
			global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((global::UnityEngine.Screen.width - 200) / 2, 350, 200, 50), "Sound");
			this.slideValue = global::UnityEngine.GUI.HorizontalSlider(new global::UnityEngine.Rect((global::UnityEngine.Screen.width - 370) / 2, 170, 300, 30), this.slideValue, 0, 100);
			// RepeatButton returns true on every GUI pass while held, so holding it moves the
			// slider by 1 per pass until 100.
			if (global::UnityEngine.GUI.RepeatButton(new global::UnityEngine.Rect(90, 165, 48, 36), "+"))
			{
				if (this.slideValue < 100)
				{
					this.slideValue += 1;
				}
			}
			if (global::UnityEngine.GUI.RepeatButton(new global::UnityEngine.Rect(90, 165, 48, 36), "-"))
			{
				if (this.slideValue > 0)
				{
					this.slideValue -= 1;
				}
			}
			// GUI.Toggle returns the new state and only a true result is acted on, so clicking the
			// active option cannot turn it off, while choosing the other option clears its
			// partner.
			if (global::UnityEngine.GUI.Toggle(new global::UnityEngine.Rect(250, 300, 64, 36), this.kmhToggle, "Km/h"))
			{
				this.mphToggle = false;
				this.kmhToggle = true;
			}
			if (global::UnityEngine.GUI.Toggle(new global::UnityEngine.Rect(450, 300, 100, 36), this.mphToggle, "MPh"))
			{
				this.kmhToggle = false;
				this.mphToggle = true;
			}
			if (global::UnityEngine.GUI.Toggle(new global::UnityEngine.Rect(250, 400, 100, 36), this.soundOnToggle, "ON"))
			{
				this.soundOffToggle = false;
				this.soundOnToggle = true;
			}
			if (global::UnityEngine.GUI.Toggle(new global::UnityEngine.Rect(450, 400, 100, 36), this.soundOffToggle, "OFF"))
			{
				this.soundOnToggle = false;
				this.soundOffToggle = true;
			}
		}

		public virtual void Credits()
		{
		}

		/// <summary>
		/// Runs only when passed to StartCoroutine: shows the small Android activity spinner,
		/// yields once, forces a garbage collection and loads the scene at build index 2.
		/// </summary>
		public virtual global::System.Collections.IEnumerator IEnumerator()
		{
			global::UnityEngine.Handheld.SetActivityIndicatorStyle(global::UnityEngine.AndroidActivityIndicatorStyle.Small);
			global::UnityEngine.Handheld.StartActivityIndicator();
			yield return new global::UnityEngine.WaitForSeconds(0);
			global::System.GC.Collect();
			global::UnityEngine.Application.LoadLevel(2);
		}
	}
