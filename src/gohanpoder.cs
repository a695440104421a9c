/*
 * Survive-the-timer question: six seconds after Start it counts as success, unless a collider
 * tagged naves is touched first. A touch cancels the pending success, logs the hit object's name
 * and fails the question. Analytics and the first-success flag use the name of the object three
 * levels up.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class gohanpoder : MonoBehaviour {

	void Start () {
        Invoke("tempovitoria",6.0f);
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<PolygonCollider2D>().tag == "naves")
        {
            var customData = new Dictionary<string, object>();
            customData.Add("Object hit", col.gameObject.name);
            customData.Add("Fail number", GameQuizManager.instance.failNumber + 1);
            Analytics.CustomEvent(transform.parent.parent.parent.name + " Fail", customData);
            // Cancelling first keeps tempovitoria from reporting success after this failure.
            CancelInvoke("tempovitoria");
            GameQuizManager.instance.GoFail();
        }
        else
        {

        }
    }

    void tempovitoria()
    {
        if (PlayerPrefs.GetInt(transform.parent.parent.parent.name, 0) < 1)
        {
            var customData = new Dictionary<string, object>();
            customData.Add("Fails to go", GameQuizManager.instance.failNumber);
            Analytics.CustomEvent(transform.parent.parent.parent.name + " success", customData);
            PlayerPrefs.SetInt(transform.parent.parent.parent.name, 1);
        }
        GameQuizManager.instance.GoSuccess();
    }
}
