/*
 * Activates its GameObject on Start; hides it again only when Destroy is called explicitly.
 */
using System;

[global::System.Serializable]
	public class MiniCameraScript : global::UnityEngine.MonoBehaviour
	{
		public virtual void Start()
		{
			this.gameObject.SetActive(true);
		}

		public virtual void Update()
		{
		}

		public virtual void Destroy()
		{
			this.gameObject.SetActive(false);
		}
	}
