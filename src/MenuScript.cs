/*
 * Draws the main menu with Unity's immediate-mode GUI and handles its buttons, all of which read
 * and write player data through PlayerPrefs. OnGUI runs every GUI event: it scales a fixed
 * 1024x768 layout to the screen, draws the side buttons and, while selGridInt is 0, calls
 * DisplaySelectedCar and DisplayTracks for the selected car and track panel. Update animates the
 * size of the pulsing icon that OnGUI draws. The upgrade methods spend coins to raise a car's
 * stats, then call updateBtnsVisible. Start must run before OnGUI so that FXSound and the saved
 * copy of texture1 are set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MenuScript : MonoBehaviour
{

		/// <summary>
		/// The layout is authored in this 1024x768 space, and OnGUI maps it onto the real screen.
		/// </summary>
		float originalWidth = 1024.0f;
		float originalHeight = 768.0f;
		Vector3 scale;
		public FXSound myFxSound;

		public Texture texture1, texture2, texture3, texture4, ReMoveAdsTexture5, RestoreTexture5;
		public Texture GameCenter, Ach, MoreGames;
		public Texture PopularGames;
		public Texture ttfstoretexture6, ctexture1;
		Texture tempTexture1;
		public Texture frameTexture;
		public Texture backgroundframeTexture;
		public GUISkin bgSkin;
		public GUISkin skin;
		public GUISkin raceSkin;
		public GUISkin updateSkin;
		public int selGridInt = 0;
		public Texture raceBtnTexture;
		public Texture raceBtnSelectorTexture;
		public Texture backGroundTexture;
		public Font textFont;
		bool bol;  
		public Texture trackTexture1;
		public Texture trackTexture2;
		public Texture trackTexture3;
		public Texture2D texture;
		/// <summary>
		/// These flags start true and are only ever set to false, by updateBtnsVisible.
		/// </summary>
		bool updateVisible1 = true,updateVisible2 = true,updateVisible3 = true;
		public Texture Icon;
		public Texture Cross;
		public bool ShowCross = true;
		public GameObject Admob;

		public virtual void Start ()
		{
				// Admob must be assigned in the inspector, or this call throws before the rest of
				// Start runs.
				Admob.SendMessage ("ShowAdmob");
				myFxSound = (FXSound)FindObjectOfType (typeof(FXSound));
				updateBtnsVisible ();
				Handheld.StopActivityIndicator ();
				// An unset key reads as 0, so a new player starts with 3 laps, and a stored 0 is
				// also reset to 3.
				if (PlayerPrefs.GetInt ("NumberofLap") == 0)
						PlayerPrefs.SetInt ("NumberofLap", 3);
				// Keeps the original texture1, because OnGUI later overwrites texture1 with
				// ctexture1 and needs this copy to switch back.
				tempTexture1 = texture1;
		}

		public int inc;
		public bool increasing = true;

		public virtual void OnGUI ()
		{
				GUI.skin = skin;
				GUI.skin.font = textFont;
				// For example, a 2048x1536 screen gives a scale of (2, 2), so a rect of width 100
				// is drawn 200 pixels wide.
				scale.x = Screen.width / originalWidth;
				scale.y = Screen.height / originalHeight;
				scale.z = 1;
				var svMat = GUI.matrix;
				// Every rect after this line is in 1024x768 units, until the saved matrix is put
				// back at the end.
				GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);

				GUI.skin = bgSkin;
				GUI.Box (new Rect (0, 0, originalWidth, originalHeight), "");
				if (ShowCross) {
						// The icon's width and height are inc, which Update moves back and forth
						// between 50 and 200.
						if (GUI.Button (new Rect (40, 540, inc, inc), Icon, "")) {
								Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.racinggame&hl=en");

						}

						// Clicking the cross sets ShowCross to false, which hides both buttons,
						// and nothing in this class sets it back to true.
						if (GUI.Button (new Rect (10, 540, 40, 40), Cross, "")) {
								ShowCross = !ShowCross;
						}
				}
	
				if (GUI.Button (new Rect (scale.x + 865, scale.y + 338, texture1.width, 100), texture1, "")) {
						selGridInt = 0;
						myFxSound.SendMessage ("buttonPressed_Menu");
			
				}
		

		
				// Loading.levelName is set before the Loading scene is requested, so that scene
				// has a target name when it starts.
				if (GUI.Button (new Rect (scale.x + 865, scale.y + 420, texture1.width, 100), texture2, "")) {
						Loading.levelName = "Car Garage";
						Application.LoadLevel ("Loading");
						myFxSound.SendMessage ("buttonPressed_Menu");
				}

				if (GUI.Button (new Rect (scale.x + 865, scale.y + 500, texture1.width, 100), texture3, "")) {
						Application.LoadLevel ("Tracks");
						myFxSound.SendMessage ("buttonPressed_Menu");
				}

				if (GUI.Button (new Rect (scale.x + 865, scale.y + 580, texture1.width, 100), texture4, "")) {
						Application.LoadLevel ("Settings");
						myFxSound.SendMessage ("buttonPressed_Menu");
				}

				// While the first button is selected (selGridInt 0), it shows ctexture1; otherwise
				// it shows the copy saved in Start.
				if (selGridInt == 0)
						texture1 = ctexture1;
				else
						texture1 = tempTexture1;
	
				GUI.skin = raceSkin;

				if (selGridInt == 0) {
						GUI.Box (new Rect (scale.x - 5, 0, frameTexture.width, frameTexture.height), frameTexture, GUIStyle.none);
						bol = false;
						DisplaySelectedCar ();
						DisplayTracks ();
				}
			
				// These labels use whatever skin is active: updateSkin if DisplaySelectedCar has
				// just run, otherwise raceSkin.
				GUI.Label (new Rect (scale.x + 860, scale.y + 12, 350, 200), PlayerPrefs.GetInt ("Toatal Coins").ToString ());
				GUI.Label (new Rect (scale.x + 960, scale.y + 60, 350, 200), PlayerPrefs.GetInt ("Race Wins").ToString ());

				// Restores the matrix saved earlier, so other GUI code is not scaled as well.
				GUI.matrix = svMat;
		}


		/// <summary>
		/// Each frame moves inc one step in the current direction and flips the direction at the
		/// limits. From 0 it climbs to 200. On the frame it flips it already steps down to 199, and
		/// later it climbs again from 50, so it then stays between 50 and 200.
		/// </summary>
		public virtual void Update ()
		{
				if (increasing && inc < 200)
						inc++;
				else if (increasing && inc >= 200)
						increasing = !increasing;

				if (!increasing && inc > 50)
						inc--;
				else if (!increasing && inc <= 50)
						increasing = !increasing;
		}


		public virtual void DisplaySelectedCar ()
		{
				GUI.Box (new Rect (scale.x - 3, 0, frameTexture.width, frameTexture.height), backgroundframeTexture, GUIStyle.none);
				// RepeatButton returns true on every frame the button is held, so the sound
				// message and scene load can fire more than once.
				if (GUI.RepeatButton (new Rect (scale.x + 260, scale.y + 470, raceBtnTexture.width, raceBtnTexture.height + 420), raceBtnTexture)) {
						myFxSound.SendMessage ("buttonPressed_Race");
						GUI.DrawTexture (new Rect (scale.x + 255, scale.y + 680, raceBtnTexture.width, raceBtnTexture.height), raceBtnSelectorTexture);
						// SelectedTrack 0 maps to CarScene and 1 to desrt, and any other value,
						// including 2, falls to Map3.
						if (PlayerPrefs.GetInt ("SelectedTrack") == 0)
								Loading.levelName = "CarScene";
						else if (PlayerPrefs.GetInt ("SelectedTrack") == 1)
								Loading.levelName = "desrt";
						else
								Loading.levelName = "Map3";
						Application.LoadLevel ("Loading");

				}
		
		
				// Draws three bars, each with the same width for the current CarNumber: 0 to 2
				// give 73, 3 gives 145, and 4 or 5 give 220. Any other value draws no bars.
				if (PlayerPrefs.GetInt ("CarNumber") == 0) {
						GUI.DrawTexture (new Rect (scale.x + 385, scale.y + 526, 73, texture.height), texture);
						GUI.DrawTexture (new Rect (scale.x + 402, scale.y + 580, 73, texture.height), texture);
						GUI.DrawTexture (new Rect (scale.x + 418, scale.y + 632, 73, texture.height), texture);
				} else if (PlayerPrefs.GetInt ("CarNumber") == 1) {
						GUI.DrawTexture (new Rect (scale.x + 385, scale.y + 526, 73, texture.height), texture);
						GUI.DrawTexture (new Rect (scale.x + 402, scale.y + 580, 73, texture.height), texture);
						GUI.DrawTexture (new Rect (scale.x + 418, scale.y + 632, 73, texture.height), texture);
				} else if (PlayerPrefs.GetInt ("CarNumber") == 2) {
						GUI.DrawTexture (new Rect (scale.x + 385, scale.y + 526, 73, texture.height), texture);
						GUI.DrawTexture (new Rect (scale.x + 402, scale.y + 580, 73, texture.height), texture);
						GUI.DrawTexture (new Rect (scale.x + 418, scale.y + 632, 73, texture.height), texture);
				} else if (PlayerPrefs.GetInt ("CarNumber") == 3) {
						GUI.DrawTexture (new Rect (scale.x + 385, scale.y + 526, 145, texture.height), texture);
						GUI.DrawTexture (new Rect (scale.x + 402, scale.y + 580, 145, texture.height), texture);
						GUI.DrawTexture (new Rect (scale.x + 418, scale.y + 632, 145, texture.height), texture);
				} else if (PlayerPrefs.GetInt ("CarNumber") == 4) {
						GUI.DrawTexture (new Rect (scale.x + 385, scale.y + 526, 220, texture.height), texture);
						GUI.DrawTexture (new Rect (scale.x + 402, scale.y + 580, 220, texture.height), texture);
						GUI.DrawTexture (new Rect (scale.x + 418, scale.y + 632, 220, texture.height), texture);
				} else if (PlayerPrefs.GetInt ("CarNumber") == 5) {
						GUI.DrawTexture (new Rect (scale.x + 385, scale.y + 526, 220, texture.height), texture);
						GUI.DrawTexture (new Rect (scale.x + 402, scale.y + 580, 220, texture.height), texture);
						GUI.DrawTexture (new Rect (scale.x + 418, scale.y + 632, 220, texture.height), texture);

				}

				// Leaves updateSkin active, so the coin and win labels drawn next in OnGUI use it.
				GUI.skin = updateSkin;

		}
	
	
		/// <summary>
		/// The result of each GUI.Button is not used, so the track picture only shows. Lap count
		/// comes from PlayerPrefs and the other values are fixed text. A SelectedTrack outside 0 to
		/// 2 shows no track panel.
		/// </summary>
		public virtual void DisplayTracks ()
		{
				if (PlayerPrefs.GetInt ("SelectedTrack") == 0) {
						GUI.Button (new Rect (scale.x + 370, scale.y + 210, 400, 400), trackTexture1, GUIStyle.none);
						GUI.Label (new Rect (scale.x + 50, scale.y + 190, 1000, 1000), "Stadium");
						GUI.Label (new Rect (scale.x + 230, scale.y + 250, 600, 600), PlayerPrefs.GetInt ("NumberofLap").ToString ());
						GUI.Label (new Rect (scale.x + 200, scale.y + 305, 600, 600), "4");
						GUI.Label (new Rect (scale.x + 170, scale.y + 360, 600, 600), "2.05 Km");
			
				} else if (PlayerPrefs.GetInt ("SelectedTrack") == 1) {
						GUI.Button (new Rect (scale.x + 380, scale.y + 180, 380, 380), trackTexture2, GUIStyle.none);
						GUI.Label (new Rect (scale.x + 50, scale.y + 190, 1000, 1000), "Snow Hills");
						GUI.Label (new Rect (scale.x + 230, scale.y + 250, 600, 600), PlayerPrefs.GetInt ("NumberofLap").ToString ());
						GUI.Label (new Rect (scale.x + 200, scale.y + 305, 600, 600), "4");
						GUI.Label (new Rect (scale.x + 170, scale.y + 360, 600, 600), "3.5 Km");
				} else if (PlayerPrefs.GetInt ("SelectedTrack") == 2) {
						GUI.Button (new Rect (scale.x + 370, scale.y + 180, 400, 400), trackTexture3, GUIStyle.none);
						GUI.Label (new Rect (scale.x + 50, scale.y + 190, 1000, 1000), "City");
						GUI.Label (new Rect (scale.x + 230, scale.y + 250, 600, 600), PlayerPrefs.GetInt ("NumberofLap").ToString ());
						GUI.Label (new Rect (scale.x + 200, scale.y + 305, 600, 600), "4");
						GUI.Label (new Rect (scale.x + 170, scale.y + 360, 600, 600), "4.5 Km");
				}
		}
	
	
		/// <summary>
		/// Each purchase costs 1000 coins and adds 142, while the stat is below 426. From 0 the
		/// steps are 142, 284 and 426, and a fourth call only logs. With fewer than 1000 coins
		/// nothing changes, and CarNumber values other than 0 to 2 are ignored.
		/// </summary>
		public virtual void UpdateCarAcceleration ()
		{
				if (PlayerPrefs.GetInt ("CarNumber") == 0) {
						if (PlayerPrefs.GetInt ("Car1 Acceleration") < 426) {
				
								if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
										PlayerPrefs.SetInt ("Car1 Acceleration", PlayerPrefs.GetInt ("Car1 Acceleration") + 142);
										PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
								}
						} else
								Debug.Log ("Fully Upgraded");
				}
		
		
				if (PlayerPrefs.GetInt ("CarNumber") == 1) {
			
						if (PlayerPrefs.GetInt ("Car2 Acceleration") < 426) {
				
								if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
										PlayerPrefs.SetInt ("Car2 Acceleration", PlayerPrefs.GetInt ("Car2 Acceleration") + 142);
										PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
								}
						} else
								Debug.Log ("Fully Upgraded");
			
				}
		
		
				if (PlayerPrefs.GetInt ("CarNumber") == 2) {
			
						if (PlayerPrefs.GetInt ("Car3 Acceleration") < 426) {
					
								if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
										PlayerPrefs.SetInt ("Car3 Acceleration", PlayerPrefs.GetInt ("Car3 Acceleration") + 142);
										PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
								}
						} else
								Debug.Log ("Fully Upgraded");
			
				}
				// Refreshes the button flags after the purchase, so a stat that has just reached
				// 426 hides its button.
				updateBtnsVisible ();
		}
	
	
		/// <summary>
		/// Follows the same rules as UpdateCarAcceleration, using the Speed keys of the selected
		/// car.
		/// </summary>
		public virtual void UpdateCarSpeed ()
		{
		
				if (PlayerPrefs.GetInt ("CarNumber") == 0) {
			
						if (PlayerPrefs.GetInt ("Car1 Speed") < 426) {
				
								if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
										PlayerPrefs.SetInt ("Car1 Speed", PlayerPrefs.GetInt ("Car1 Speed") + 142);
										PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
								}
						} else
								Debug.Log ("Fully Upgraded");
			
				}
		
		

				if (PlayerPrefs.GetInt ("CarNumber") == 1) {
			
						if (PlayerPrefs.GetInt ("Car2 Speed") < 426) {
				
								if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
										PlayerPrefs.SetInt ("Car2 Speed", PlayerPrefs.GetInt ("Car2 Speed") + 142);
										PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
								}
						} else
								Debug.Log ("Fully Upgraded");
				}
		
		
		
				if (PlayerPrefs.GetInt ("CarNumber") == 2) {
						if (PlayerPrefs.GetInt ("Car3 Speed") < 426) {
								if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
										PlayerPrefs.SetInt ("Car3 Speed", PlayerPrefs.GetInt ("Car3 Speed") + 142);
										PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
								}
						} else
								Debug.Log ("Fully Upgraded");
			
				}
				updateBtnsVisible ();
		}
	
	
		/// <summary>
		/// Follows the same rules as UpdateCarAcceleration, using the Brakes keys of the selected
		/// car.
		/// </summary>
		public virtual void UpdateCarBrakes ()
		{
				if (PlayerPrefs.GetInt ("CarNumber") == 0) {
						if (PlayerPrefs.GetInt ("Car1 Brakes") < 426) {
				
								if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
										PlayerPrefs.SetInt ("Car1 Brakes", PlayerPrefs.GetInt ("Car1 Brakes") + 142);
										PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
								}
						} else
								Debug.Log ("Fully Upgraded");
				}
		
		
				if (PlayerPrefs.GetInt ("CarNumber") == 1) {
						if (PlayerPrefs.GetInt ("Car2 Brakes") < 426) {
								if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
										PlayerPrefs.SetInt ("Car2 Brakes", PlayerPrefs.GetInt ("Car2 Brakes") + 142);
										PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
								}
						} else
								Debug.Log ("Fully Upgraded");
				}
		
		
				if (PlayerPrefs.GetInt ("CarNumber") == 2) {
			
						if (PlayerPrefs.GetInt ("Car3 Brakes") < 426) {
				
								if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
										PlayerPrefs.SetInt ("Car3 Brakes", PlayerPrefs.GetInt ("Car3 Brakes") + 142);
										PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
								}
						} else
								Debug.Log ("Fully Upgraded");
				}
				updateBtnsVisible ();
		}

		/// <summary>
		/// Shows the small platform activity indicator and yields once before forcing a garbage
		/// collection. The indicator is stopped again in Start.
		/// </summary>
		public virtual IEnumerator IEnumerator ()
		{
				Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Small);
				Handheld.StartActivityIndicator ();
				yield return new WaitForSeconds (0);
				System.GC.Collect ();
		}

		/// <summary>
		/// Compares with == 426, so a stat only counts as full when it equals exactly the value the
		/// three upgrade steps reach.
		/// </summary>
		public virtual void updateBtnsVisible ()
		{
				int carIndex = PlayerPrefs.GetInt ("CarNumber");
				if (carIndex == 0) {
						if (PlayerPrefs.GetInt ("Car1 Acceleration") == 426)
								updateVisible1 = false;
						if (PlayerPrefs.GetInt ("Car1 Speed") == 426)
								updateVisible2 = false;
						if (PlayerPrefs.GetInt ("Car1 Brakes") == 426)
								updateVisible3 = false;
				}
				if (carIndex == 1) {
						if (PlayerPrefs.GetInt ("Car2 Acceleration") == 426)
								updateVisible1 = false;
						if (PlayerPrefs.GetInt ("Car2 Speed") == 426)
								updateVisible2 = false;
						if (PlayerPrefs.GetInt ("Car2 Brakes") == 426)
								updateVisible3 = false;
				}
				if (carIndex == 2) {
						if (PlayerPrefs.GetInt ("Car3 Acceleration") == 426)
								updateVisible1 = false;
						if (PlayerPrefs.GetInt ("Car3 Speed") == 426)
								updateVisible2 = false;
						if (PlayerPrefs.GetInt ("Car3 Brakes") == 426)
								updateVisible3 = false;
				}

		}

		public virtual void Main ()
		{

		}
}
