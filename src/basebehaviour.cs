/*
 * Shared answer handlers: GoFail logs the chosen option and fails the question, and GoSuccess
 * advances it. Success analytics are sent only the first time for each object name, tracked by a
 * PlayerPrefs flag set to 1.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SocialPlatforms;

public class basebehaviour : MonoBehaviour {

    public void GoFail(int option)
    {
        var customData = new Dictionary<string, object>();
        customData.Add("Option Selected", option);
        // Logged as one more than the stored count, which GoFail increments next.
        customData.Add("Fail number", GameQuizManager.instance.failNumber + 1);
        Analytics.CustomEvent(this.gameObject.name + " Fail", customData);
        GameQuizManager.instance.GoFail();
    }
    public void GoSuccess()
    {
        if (PlayerPrefs.GetInt(this.gameObject.name, 0) < 1)
        {
            var customData = new Dictionary<string, object>();
            customData.Add("Fails to go", GameQuizManager.instance.failNumber);
            Analytics.CustomEvent(this.gameObject.name + " success", customData);
            PlayerPrefs.SetInt(this.gameObject.name, 1);
        }
        GameQuizManager.instance.GoSuccess();
    }
}
