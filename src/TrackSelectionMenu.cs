/*
 * Draws a track selection screen in a 1024x768 reference layout, scaled to the screen through
 * GUI.matrix, with the same side navigation as the other menus. Start loads the lap count and
 * current track index from PlayerPrefs. The arrow buttons step selectedTrack between 0 and 2,
 * DisplayTracks draws that track's name, lap count and preview, and the select button saves both
 * values and returns to the main menu. Update drives a per-frame counter that makes a promotional
 * icon pulse in size until its cross button hides it.
 */
using System;

[global::System.Serializable]
	public class TrackSelectionMenu : global::UnityEngine.MonoBehaviour
	{
		private float originalWidth;

		private float originalHeight;

		private global::UnityEngine.Vector3 scale;

		private global::FXSound myFxSound;

		public global::UnityEngine.Texture texture1;

		public global::UnityEngine.Texture texture2;

		public global::UnityEngine.Texture texture3;

		public global::UnityEngine.Texture texture4;

		public global::UnityEngine.Texture lockedTexture;

		public global::UnityEngine.Texture comingSoonTexture;

		private bool isFrom3rdMap;

		public global::UnityEngine.Texture ctexture3;

		public global::UnityEngine.Texture selectBtnTexture;

		public global::UnityEngine.Texture sBtnSelector;

		private global::UnityEngine.Texture tempTexture3;

		public global::UnityEngine.Texture frameTexture2;

		public global::UnityEngine.Texture backgroundFrameTexture2;

		public global::UnityEngine.Texture backGroundTexture;

		public global::UnityEngine.GUISkin bgSkin;

		public global::UnityEngine.GUISkin skin;

		public global::UnityEngine.GUISkin btnSkin;

		public global::UnityEngine.GUISkin btnSkin2;

		public global::UnityEngine.GUISkin incSkin;

		public global::UnityEngine.GUISkin decSkin;

		public global::UnityEngine.Font textFont;

		public int selGridInt;

		private bool bol;

		/// <summary>
		/// Index of the shown track, 0 to 2 when changed through the arrows; loaded from and saved
		/// to the SelectedTrack key.
		/// </summary>
		private int selectedTrack;

		/// <summary>
		/// Laps per race; the buttons in DisplayTracks only move it within 1 to 4, and every change
		/// is written to NumberofLap.
		/// </summary>
		private int Lapcounter;

		public global::UnityEngine.Texture trackTexture1;

		public global::UnityEngine.Texture trackTexture2;

		public global::UnityEngine.Texture trackTexture3;

		public global::UnityEngine.GameObject Admob;

		public global::UnityEngine.Texture Icon;

		public global::UnityEngine.Texture Cross;

		/// <summary>
		/// While true the pulsing icon and its cross button are drawn; pressing the cross clears it
		/// until the scene loads again.
		/// </summary>
		public bool ShowCross;

		/// <summary>
		/// Side length of the icon button in reference pixels, driven by Update; increasing gives
		/// the direction of change.
		/// </summary>
		public int inc;

		public bool increasing;

		public TrackSelectionMenu()
		{
			this.originalWidth = 1024f;
			this.originalHeight = 768f;
			this.selGridInt = 1;
			this.ShowCross = true;
			this.increasing = true;
		}

		public virtual void Start()
		{
			this.Admob.SendMessage("ShowAdmob");
			this.myFxSound = ((global::FXSound)global::UnityEngine.Object.FindObjectOfType(typeof(global::FXSound)));
			this.selGridInt = 1;
			// GetInt yields 0 for a missing key, so both a first run and a stored 0 become 3 laps.
			if (global::UnityEngine.PlayerPrefs.GetInt("NumberofLap") == 0)
			{
				global::UnityEngine.PlayerPrefs.SetInt("NumberofLap", 3);
			}
			this.Lapcounter = global::UnityEngine.PlayerPrefs.GetInt("NumberofLap");
			// A stored index outside 0 to 2 shows no track and no select button; the previous
			// arrow then steps it back to 2.
			this.selectedTrack = global::UnityEngine.PlayerPrefs.GetInt("SelectedTrack");
		}

		/// <summary>
		/// Counts inc up by 1 per frame from 0 to 200, then down to 50, then up again, so the pulse
		/// speed depends on frame rate. At 200 the direction flips and the second check already
		/// steps to 199 in the same frame; at 50 it only flips, and the rise starts next frame.
		/// </summary>
		public virtual void Update()
		{
			if (this.increasing && this.inc < 200)
			{
				this.inc += 1;
			}
			else if (this.increasing && this.inc >= 200)
			{
				this.increasing = !this.increasing;
			}
			if (!this.increasing && this.inc > 50)
			{
				this.inc -= 1;
			}
			else if (!this.increasing && this.inc <= 50)
			{
				this.increasing = !this.increasing;
			}
		}

		public virtual void OnGUI()
		{
			global::UnityEngine.GUI.skin = this.skin;
			global::UnityEngine.GUI.skin.font = this.textFont;
			this.scale.x = global::UnityEngine.Screen.width / this.originalWidth;
			this.scale.y = global::UnityEngine.Screen.height / this.originalHeight;
			this.scale.z = 1;
			global::UnityEngine.Matrix4x4 matrix = global::UnityEngine.GUI.matrix;
			// The global GUI matrix is saved and replaced here and restored at the end, so other
			// GUI code is not scaled.
			global::UnityEngine.GUI.matrix = global::UnityEngine.Matrix4x4.TRS(global::UnityEngine.Vector3.zero, global::UnityEngine.Quaternion.identity, this.scale);
			global::UnityEngine.GUI.skin = this.bgSkin;
			global::UnityEngine.GUI.Box(new global::UnityEngine.Rect(0, 0, this.originalWidth, this.originalHeight), string.Empty);
			if (this.ShowCross)
			{
				// The icon's size follows inc, so after the first rise it pulses between 50 and
				// 200 reference pixels; clicking it opens an external store page.
				if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(40, 540, this.inc, this.inc), this.Icon, string.Empty))
				{
					global::UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.zalnotra.superfasttruckracing3d");
				}
				if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(10, 540, 40, 40), this.Cross, string.Empty))
				{
					this.ShowCross = !this.ShowCross;
				}
			}
			// All three branches draw the same select button. Because it is a RepeatButton,
			// selectTracks runs on every pass while it is held.
			if (this.selectedTrack == 0)
			{
				if (global::UnityEngine.GUI.RepeatButton(new global::UnityEngine.Rect(this.scale.x + 530, this.scale.y + 660, this.selectBtnTexture.width, this.selectBtnTexture.height), this.selectBtnTexture))
				{
					this.selectTracks();
				}
			}
			else if (this.selectedTrack == 1)
			{
				if (global::UnityEngine.GUI.RepeatButton(new global::UnityEngine.Rect(this.scale.x + 530, this.scale.y + 660, this.selectBtnTexture.width, this.selectBtnTexture.height), this.selectBtnTexture))
				{
					this.selectTracks();
				}
			}
			else if (this.selectedTrack == 2)
			{
				if (global::UnityEngine.GUI.RepeatButton(new global::UnityEngine.Rect(this.scale.x + 530, this.scale.y + 660, this.selectBtnTexture.width, this.selectBtnTexture.height), this.selectBtnTexture))
				{
					this.selectTracks();
				}
			}
			if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 865, this.scale.y + 338, this.texture1.width, 100), this.texture1, string.Empty))
			{
				global::UnityEngine.Application.LoadLevel("MainMenu");
				this.myFxSound.SendMessage("buttonPressed_Menu");
			}
			if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 865, this.scale.y + 420, this.texture1.width, 100), this.texture2, string.Empty))
			{
				global::UnityEngine.Application.LoadLevel("Car Garage");
				this.myFxSound.SendMessage("buttonPressed_Menu");
			}
			// This screen's own button only marks it selected and reloads nothing.
			if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 865, this.scale.y + 500, this.texture1.width, 100), this.ctexture3, string.Empty))
			{
				this.selGridInt = 2;
				this.myFxSound.SendMessage("buttonPressed_Menu");
			}
			if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 865, this.scale.y + 580, this.texture1.width, 100), this.texture4, string.Empty))
			{
				global::UnityEngine.Application.LoadLevel("Settings");
				this.myFxSound.SendMessage("buttonPressed_Menu");
			}
			if (this.selGridInt == 1)
			{
				this.texture3 = this.ctexture3;
			}
			else
			{
				this.texture3 = this.tempTexture3;
			}
			global::UnityEngine.GUI.Box(new global::UnityEngine.Rect(this.scale.x, 0, this.backgroundFrameTexture2.width, this.backgroundFrameTexture2.height), this.backgroundFrameTexture2, global::UnityEngine.GUIStyle.none);
			global::UnityEngine.GUI.Box(new global::UnityEngine.Rect(this.scale.x + 760, this.scale.y + 78, this.frameTexture2.width, this.frameTexture2.height), this.frameTexture2, global::UnityEngine.GUIStyle.none);
			this.DisplayTracks();
			// The next arrow is hidden on the last track and the previous arrow on the first,
			// matching the bounds in ShowNext and ShowPrevious.
			if (this.selectedTrack != 2)
			{
				global::UnityEngine.GUI.skin = this.btnSkin;
				if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 700, this.scale.y + 390, 54, 64), string.Empty))
				{
					this.ShowNext();
					this.myFxSound.SendMessage("buttonPressed_SetCar");
				}
			}
			if (this.selectedTrack != 0)
			{
				global::UnityEngine.GUI.skin = this.btnSkin2;
				if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 250, this.scale.y + 390, 54, 64), string.Empty))
				{
					this.ShowPrevious();
					this.myFxSound.SendMessage("buttonPressed_SetCar");
				}
			}
			global::UnityEngine.GUI.matrix = matrix;
		}

		/// <summary>
		/// Called from OnGUI after the frame boxes, so the counters, lap buttons and track details
		/// are drawn over them.
		/// </summary>
		public virtual void DisplayTracks()
		{
			global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(this.scale.x + 800, this.scale.y + 15, 350, 200), global::UnityEngine.PlayerPrefs.GetInt("Toatal Coins").ToString());
			global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(this.scale.x + 960, this.scale.y + 60, 350, 200), global::UnityEngine.PlayerPrefs.GetInt("Race Wins").ToString());
			if (!this.bol)
			{
				this.bol = true;
			}
			// Plus appears only below 4 and minus only above 1; for example, pressing plus at 3
			// gives 4 and the plus button disappears. Each change is saved at once.
			if (this.Lapcounter < 4)
			{
				global::UnityEngine.GUI.skin = this.incSkin;
				if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 700, this.scale.y + 530, 50, 50), string.Empty))
				{
					this.Lapcounter += 1;
					global::UnityEngine.PlayerPrefs.SetInt("NumberofLap", this.Lapcounter);
					this.myFxSound.SendMessage("buttonPressed_Settings");
				}
			}
			if (this.Lapcounter > 1)
			{
				global::UnityEngine.GUI.skin = this.decSkin;
				if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(this.scale.x + 645, this.scale.y + 530, 50, 50), string.Empty))
				{
					this.Lapcounter -= 1;
					global::UnityEngine.PlayerPrefs.SetInt("NumberofLap", this.Lapcounter);
					this.myFxSound.SendMessage("buttonPressed_Settings");
				}
			}
			// Lap labels read NumberofLap rather than Lapcounter; the two match because every
			// change writes both. GUI.skin is reset before each preview box because the lap
			// buttons left incSkin or decSkin active.
			switch (this.selectedTrack)
			{
			case 0:
				global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(this.scale.x + 550, this.scale.y + 490, 350, 200), "Stadium");
				global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(this.scale.x + 560, this.scale.y + 530, 20, 50), global::UnityEngine.PlayerPrefs.GetInt("NumberofLap").ToString());
				global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(this.scale.x + 550, this.scale.y + 577, 20, 50), "4");
				global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(this.scale.x + 540, this.scale.y + 620, 100, 50), "2.05 Km");
				global::UnityEngine.GUI.skin = this.skin;
				global::UnityEngine.GUI.Box(new global::UnityEngine.Rect(this.scale.x + 330, this.scale.y + 220, 450, 450), this.trackTexture1);
				break;
			case 1:
				global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(this.scale.x + 550, this.scale.y + 490, 350, 200), "Snow Hills");
				global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(this.scale.x + 560, this.scale.y + 530, 20, 50), global::UnityEngine.PlayerPrefs.GetInt("NumberofLap").ToString());
				global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(this.scale.x + 550, this.scale.y + 577, 50, 50), "4");
				global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(this.scale.x + 540, this.scale.y + 620, 100, 50), "3.5 Km");
				global::UnityEngine.GUI.skin = this.skin;
				global::UnityEngine.GUI.Box(new global::UnityEngine.Rect(this.scale.x + 330, this.scale.y + 190, 420, 420), this.trackTexture2);
				break;
			case 2:
				global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(this.scale.x + 550, this.scale.y + 490, 350, 200), "City");
				global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(this.scale.x + 560, this.scale.y + 530, 50, 50), global::UnityEngine.PlayerPrefs.GetInt("NumberofLap").ToString());
				global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(this.scale.x + 550, this.scale.y + 577, 50, 50), "4");
				global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(this.scale.x + 540, this.scale.y + 620, 100, 50), "4.5 Km");
				global::UnityEngine.GUI.skin = this.skin;
				global::UnityEngine.GUI.Box(new global::UnityEngine.Rect(this.scale.x + 330, this.scale.y + 190, 450, 450), this.trackTexture3);
				this.isFrom3rdMap = true;
				break;
			}
		}

		public virtual void ShowNext()
		{
			// The bound here keeps repeated calls from passing the last track.
			if (this.selectedTrack < 2)
			{
				this.selectedTrack += 1;
			}
		}

		public virtual void ShowPrevious()
		{
			if (this.selectedTrack > 0)
			{
				this.selectedTrack -= 1;
			}
		}

		/// <summary>
		/// Plays the select sound, draws a highlight over the button for this pass, saves laps and
		/// track, then loads MainMenu; when held, these steps repeat until the level changes.
		/// </summary>
		public virtual void selectTracks()
		{
			this.myFxSound.SendMessage("buttonPressed_Select");
			global::UnityEngine.GUI.DrawTexture(new global::UnityEngine.Rect(this.scale.x + 542, this.scale.y + 665, this.sBtnSelector.width - 25, this.sBtnSelector.height - 8), this.sBtnSelector);
			global::UnityEngine.PlayerPrefs.SetInt("NumberofLap", this.Lapcounter);
			global::UnityEngine.PlayerPrefs.SetInt("SelectedTrack", this.selectedTrack);
			global::UnityEngine.Application.LoadLevel("MainMenu");
		}
	}
