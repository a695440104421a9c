using UnityEngine;
using UnityEngine.UI; // Comment or delete this line if you aren't using UI Text

namespace Lean.Localization
{
	/// <summary>This component automatically updates its UI Text component based on the current language and selected phrase, using the string.Format method for parameters.</summary>
	[ExecuteInEditMode]
	[DisallowMultipleComponent]
	[RequireComponent(typeof(Text))] // Automatically add this component if there is't already a Text component added
	public class LeanLocalizedTextArgs : LeanLocalizedBehaviour
	{
		/// <summary>If PhraseName couldn't be found, this text will be used</summary>
		[Tooltip("If PhraseName couldn't be found, this text will be used")]
		public string FallbackText;

		/// <summary>The arguments that can be inserted into the text using the format {0}, {1}, {2}, etc.</summary>
		[System.NonSerialized]
		public object[] Args;

		/// <summary>This method allows you to insert a format arg at the specified point.
		/// If this index's arg doesn't match (or isn't defined), a text update will occur.</summary>
		public void SetArg(object arg, int index)
		{
			if (index >= 0)
			{
				var update = false;

				if (Args == null)
				{
					Args   = new object[index + 1];
					update = true;
				}
				else if (index >= Args.Length)
				{
					System.Array.Resize(ref Args, index + 1);
					update = true;
				}

				if (Args[index] != arg)
				{
					Args[index] = arg; update = true;
				}

				if (update == true)
				{
					UpdateLocalization();
				}
			}
		}

		/// <summary>This method updates the text.
		/// If Translation is null, it will display the FallbackText.</summary>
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
			else
			{
				if (Args != null)
				{
					text.text = string.Format(FallbackText, Args);
				}
				else
				{
					text.text = FallbackText;
				}
			}
		}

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
