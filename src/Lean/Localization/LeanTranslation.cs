/*
 * Serializable entry holding a language name together with a translated text and object.
 */
using UnityEngine;

namespace Lean.Localization
{
    [System.Serializable]
    public class LeanTranslation
    {
        public string Language;
        public string Text;
        public Object Object;
    }
}
