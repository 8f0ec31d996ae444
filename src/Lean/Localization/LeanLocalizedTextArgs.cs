/*
 * Fills a UI Text from a translation or from FallbackText, formatted with string.Format over Args
 * whenever Args is set.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

namespace Lean.Localization
{
	[ExecuteInEditMode]
	[DisallowMultipleComponent]
	[RequireComponent(typeof(Text))]

	public class LeanLocalizedTextArgs : LeanLocalizedBehaviour
	{
		/// <summary>If PhraseName couldn't be found, this text will be used</summary>
		[Tooltip("If PhraseName couldn't be found, this text will be used")]
		public string FallbackText;

		[NonSerialized]
		public object[] Args;

		/// <summary>
		/// Negative indices are ignored. The array grows to index + 1 when needed, and
		/// UpdateLocalization runs only if the size or the stored value changed. The comparison is
		/// by reference, so an equal but separately boxed value still counts as a change.
		/// </summary>
		public void SetArg(object arg, int index)
		{
			// All indices should be positive
			if (index >= 0)
			{
				var dirty = false;

				if (Args == null)
				{
					Args  = new object[index + 1];
					dirty = true;
				}
				else if (index >= Args.Length)
				{
					Array.Resize(ref Args, index + 1);
					dirty = true;
				}
								
				if (Args[index] != arg)
				{
					Args[index] = arg;
					dirty       = true;
				}
				
				if (dirty == true)
				{
					UpdateLocalization();
				}
			}
		}

		public override void UpdateTranslation(LeanTranslation translation)
		{
			var text = GetComponent<Text>();

			if (translation != null)
			{
				if (Args != null)
				{
					text.text = string.Format(translation.Text, Args);
				}
				else
				{
					text.text = translation.Text;
				}
			}
			else if (Args != null)
			{
				text.text = string.Format(FallbackText, Args);
			}
			else
			{
				text.text = FallbackText;
			}
		}

		/// <summary>
		/// An empty FallbackText is taken from the Text's current content when the component wakes.
		/// </summary>
		protected virtual void Awake()
		{
			if (string.IsNullOrEmpty(FallbackText) == true)
			{
				var text = GetComponent<Text>();

				FallbackText = text.text;
			}
		}
	}
}
