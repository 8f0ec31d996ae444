// A small working replacement for the part of Lean Localization that src/ lacks: the current
// language, a table of phrases, and the base of the localized components.
using System.Collections.Generic;
using UnityEngine;

namespace Lean.Localization
{
	public static class LeanLocalization
	{
		/// <summary>The language whose translations are shown, such as "Portugues" or "English".</summary>
		public static string CurrentLanguage;

		/// <summary>Each phrase name with its translations.</summary>
		public static Dictionary<string, List<LeanTranslation>> Phrases = new Dictionary<string, List<LeanTranslation>>();

		/// <summary>The translation of PhraseName in CurrentLanguage, or null.</summary>
		public static LeanTranslation GetTranslation(string phraseName)
		{
			List<LeanTranslation> translations;

			if (phraseName != null && Phrases.TryGetValue(phraseName, out translations) == true)
			{
				return translations.Find(t => t.Language == CurrentLanguage);
			}

			return null;
		}
	}

	/// <summary>The base of the components that show a phrase; they update once when they start.</summary>
	public abstract class LeanLocalizedBehaviour : MonoBehaviour
	{
		public string PhraseName;

		public void UpdateLocalization()
		{
			UpdateTranslation(LeanLocalization.GetTranslation(PhraseName));
		}

		public abstract void UpdateTranslation(LeanTranslation translation);

		protected virtual void Start()
		{
			UpdateLocalization();
		}
	}
}
