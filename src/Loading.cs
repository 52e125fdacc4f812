using UnityEngine;

[System.Serializable]
public class Loading : MonoBehaviour
{
	
		/// <summary>
		/// The level to load, set by the script that opens the Loading scene.
		/// </summary>
		public static string levelName;
	
		public virtual void Start ()
		{
				Application.LoadLevel (levelName);
		}
}
