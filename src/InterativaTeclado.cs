/*
 * Builds a typed answer in meuTexto from key presses, checks it against the keyword for the
 * current Lean Localization language, and lets the player erase one character at a time. A match
 * calls GoSuccess and logs a success event once per object name; a mismatch logs the attempt and
 * calls GoFail. Only Portugues and English are checked, so under any other language confere does
 * nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using Lean.Localization;

public class InterativaTeclado : MonoBehaviour
{
    public Text meuTexto;
    public string palavraChave;
    public string palavraChaveEnglish;

    public void insereTecla(string tecla)
    {
        // Keys are appended exactly as given, with no length limit.
        meuTexto.text += tecla;
    }
    public void confere()
    {
        if(LeanLocalization.CurrentLanguage == "Portugues") {
            // The keyword is uppercased but the typed text is not, so keys must send uppercase
            // letters. For example, palavraChave casa needs CASA typed, and typing casa fails.
            if (meuTexto.text == palavraChave.ToUpper())
            {
                if (PlayerPrefs.GetInt(this.gameObject.name, 0) < 1) {
                    var customParameters = new Dictionary<string, object>();
                    customParameters.Add("Fails to go", GameQuizManager.instance.failNumber);  
                    Analytics.CustomEvent(this.gameObject.name + " success", customParameters);
                    PlayerPrefs.SetInt(this.gameObject.name, 1);    
                }

                GameQuizManager.instance.GoSuccess();
                
            }
            else
            {
                var customParameters = new Dictionary<string, object>();
                customParameters.Add("Answer attempted", meuTexto.text);  
                // The logged correct answer is the keyword as stored, before it was uppercased.
                customParameters.Add("Correct answer", palavraChave);
                customParameters.Add("Fail number", GameQuizManager.instance.failNumber + 1);
                Analytics.CustomEvent(this.gameObject.name + " Fail", customParameters);

                GameQuizManager.instance.GoFail();
                
            }
        }
        else if(LeanLocalization.CurrentLanguage == "English") {
            // This works the same as the Portugues branch but uses palavraChaveEnglish.
            if (meuTexto.text == palavraChaveEnglish.ToUpper())
            {
                if (PlayerPrefs.GetInt(this.gameObject.name, 0) < 1) {
                    var customParameters = new Dictionary<string, object>();
                    customParameters.Add("Fails to go", GameQuizManager.instance.failNumber);  
                    Analytics.CustomEvent(this.gameObject.name + " success", customParameters);
                    PlayerPrefs.SetInt(this.gameObject.name, 1);    
                }

                GameQuizManager.instance.GoSuccess();
                
            }
            else
            {
                var customParameters = new Dictionary<string, object>();
                customParameters.Add("Answer attempted", meuTexto.text);  
                customParameters.Add("Correct answer", palavraChaveEnglish);
                customParameters.Add("Fail number", GameQuizManager.instance.failNumber + 1);
                Analytics.CustomEvent(this.gameObject.name + " Fail", customParameters);

                GameQuizManager.instance.GoFail();
                
            }
        }
    }
    public void apaga()
    {
        // The length check keeps Substring from throwing on empty text; ABC becomes AB.
        if (meuTexto.text.Length > 0)
        {
            meuTexto.text = meuTexto.text.Substring(0, meuTexto.text.Length - 1);
        }

    }
}
