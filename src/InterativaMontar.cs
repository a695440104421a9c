/*
 * Counts joined pieces for an assembly puzzle and reports success 1.5 seconds after
 * connectionNumber joins are reached. Start keeps the first instance as the shared instance and
 * destroys any later one.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class InterativaMontar : MonoBehaviour
{
    public int connectionNumber;
    int score = 0;

    public static InterativaMontar instance;

    void Start()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    void Update()
    {


    }

    public void piecesJoined()
    {
        score++;
        // With connectionNumber 3, the third call is the first to schedule Success.
        if (score >= connectionNumber)
        {
            Invoke("Success", 1.5f);
        }
        else
        {
        }
    }

    void Success()
    {
        if (PlayerPrefs.GetInt(gameObject.name, 0) < 1)
        {
            var customData = new Dictionary<string, object>();
            customData.Add("Fails to go", GameQuizManager.instance.failNumber);
            Analytics.CustomEvent(gameObject.name + " success", customData);
            PlayerPrefs.SetInt(gameObject.name, 1);
        }

        GameQuizManager.instance.GoSuccess();
    }


}
