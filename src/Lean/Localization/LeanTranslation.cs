using UnityEngine;
using System;

namespace Lean.Localization
{
	/// <summary>This class stores a single text translation based on its <b>Language</b>.</summary>
	[Serializable]
	public class LeanTranslation
	{
		/// <summary>The language string associated with this translation.
		/// Use the same naming convention as LeanLocalization.CurrentLanguage.</summary>
		public string Language;
		
		/// <summary>The translation text.</summary>
		public string Text;
		
		/// <summary>The optional Unity object for this translation. For the Unity UI components, use: Font, Sprite. For 3D, use the appropriate type.</summary>
		public UnityEngine.Object Object;
	}
}
