/*
 * Checks four digit Text fields against a fixed answer when conferebt runs, then reports the
 * outcome to GameQuizManager and Unity Analytics. The answer is tested only when the Lean
 * Localization language is Portugues or English, and both branches test the same digits. A success
 * event is sent once per GameObject name, tracked in PlayerPrefs, while every wrong answer sends a
 * fail event.
 */
using System.Collections.Generic;
using UnityEngine;
using Lean.Localization;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class Interativa25DBZConfere : MonoBehaviour
{
    public Text numero1;
    public Text numero2;
    public Text numero3;
    public Text numero4;

    public void conferebt()
    {
 
        Debug.Log("level 1");
        if (LeanLocalization.CurrentLanguage == "Portugues") {
            // The four texts must read 1, 0, 0, 0 in order. For example, digits 1, 0, 0, 1 fall to
            // the fail branch and are logged as the joined string 1001.
            if (numero1.text == "1" && numero2.text == "0" && numero3.text == "0" && numero4.text == "0")
            {
                // The PlayerPrefs value keyed by this object's name starts at 0, so the first
                // success sends the event and stores 1. Later successes skip the event but still
                // call GoSuccess.
                if (PlayerPrefs.GetInt(this.gameObject.name, 0) < 1) {
                    var customParameters = new Dictionary<string, object>();
                    customParameters.Add("Fails to go", GameQuizManager.instance.failNumber);  
                    Analytics.CustomEvent(this.gameObject.name + " success", customParameters);
                    PlayerPrefs.SetInt(this.gameObject.name, 1);    
                }

                GameQuizManager.instance.GoSuccess();
            }
            else {

                var customParameters = new Dictionary<string, object>();
                customParameters.Add("Option Selected", numero1.text + numero2.text + numero3.text + numero4.text);  
                // The logged count is failNumber plus one, read before GoFail runs.
                customParameters.Add("Fail number", GameQuizManager.instance.failNumber + 1);
                Analytics.CustomEvent(this.gameObject.name + " Fail", customParameters);

                GameQuizManager.instance.GoFail();    
            }        
        }  
        else if (LeanLocalization.CurrentLanguage == "English") {
            Debug.Log("level 2 eng");
            // This is the same check as the Portugues branch. Any other language runs neither
            // branch, so the call only writes its debug log.
            if (numero1.text == "1" && numero2.text == "0" && numero3.text == "0" && numero4.text == "0")
            {
                if (PlayerPrefs.GetInt(this.gameObject.name, 0) < 1) {
                    var customParameters = new Dictionary<string, object>();
                    customParameters.Add("Fails to go", GameQuizManager.instance.failNumber);  
                    Analytics.CustomEvent(this.gameObject.name + " success", customParameters);
                    PlayerPrefs.SetInt(this.gameObject.name, 1);    
                }

                GameQuizManager.instance.GoSuccess();
            }
            else {

                var customParameters = new Dictionary<string, object>();
                customParameters.Add("Option Selected", numero1.text + numero2.text + numero3.text + numero4.text);  
                customParameters.Add("Fail number", GameQuizManager.instance.failNumber + 1);
                Analytics.CustomEvent(this.gameObject.name + " Fail", customParameters);

                GameQuizManager.instance.GoFail();    
            }
        }
    }
}
