// Stand-in for the Lean Localization asset (Lean.Localization): the current language, the phrases
// with their translations, and the behaviour that localized components derive from.
using System.Collections.Generic;
using UnityEngine;

namespace Lean.Localization
{
    public static class LeanLocalization
    {
        /// <summary>The scene's language.</summary>
        public static string CurrentLanguage;

        /// <summary>Each phrase's name with its translations, one per language.</summary>
        public static readonly Dictionary<string, List<LeanTranslation>> Phrases = new Dictionary<string, List<LeanTranslation>>();

        /// <summary>The phrase's translation in the current language, or null.</summary>
        public static LeanTranslation GetTranslation(string phraseName)
        {
            return phraseName != null && Phrases.TryGetValue(phraseName, out var translations) ? translations.Find(t => t.Language == CurrentLanguage) : null;
        }
    }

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
