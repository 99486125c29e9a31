// Stands in for the Unity engine's UI: an image's fill and a text, as the scripts use them.
using System;

namespace UnityEngine.UI {

	public class Image : Behaviour {
		float fill = 1;

		/// <summary>Kept within 0 and 1.</summary>
		public float fillAmount {
			get { return fill; }
			set { fill = Math.Clamp(value, 0f, 1f); }
		}
	}

	public class Text : Behaviour {
		public string text = "";
	}
}
