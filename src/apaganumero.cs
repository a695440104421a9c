/*
 * Counts correct picks and reports success on the fourth passaFrame call. zeraEvaiFail logs the
 * wrong option and how many picks were right before failing. The counter is static and shared by
 * all instances, and both outcomes reset it to zero.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class apaganumero : MonoBehaviour {

    /// <summary>
    /// Not reset in a Start, so the count begins at zero only on first load or after a success or
    /// fail.
    /// </summary>
    static int contador;

    public void passaFrame()
    {
        contador = contador + 1;

        if (contador == 4)
        {
            if (PlayerPrefs.GetInt(gameObject.name, 0) < 1)
            {
                var customData = new Dictionary<string, object>();
                customData.Add("Fails to go", GameQuizManager.instance.failNumber);
                Analytics.CustomEvent(gameObject.name + " success", customData);
                PlayerPrefs.SetInt(gameObject.name, 1);
            }
            contador = 0;
            GameQuizManager.instance.GoSuccess();
        }
        else { }
    }

    public void zeraEvaiFail(int option)
    {
        var customData = new Dictionary<string, object>();
        customData.Add("Option Selected", option);
        customData.Add("Options got right", contador);
        customData.Add("Fail number", GameQuizManager.instance.failNumber + 1);
        Analytics.CustomEvent(gameObject.name + " Fail", customData);
        contador = 0;
        GameQuizManager.instance.GoFail();
    }
}
