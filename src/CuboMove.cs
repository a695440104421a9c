/*
 * Click-the-moving-target minigame: every `time` seconds the object jumps to a random spot, a
 * click counts as success, and if no click arrives within failTime seconds the question fails.
 * Disabling the component on click stops the movement. It also makes the pending fail callback
 * return early, because Invoke still fires on a disabled behaviour.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class CuboMove : MonoBehaviour
{
    float rx;
    float ry;
    public float time;
    public float failTime;
    private float t = 0;

    void Start()
    {
        Invoke("Derrotado", failTime);
    }
    void Update()
    {
        t += Time.deltaTime;
        if (t >= time)
        {

            // From Random.value in 0..1, x spans -8 to 8 and y spans -2 to 3.5; for example, 0.5
            // for both gives (0, 0.75).
            rx = (Random.value * 16) - 8;
            ry = (Random.value * 5.5f) - 2;
            transform.position = new Vector3(rx, ry, 0);
            t = 0;
        }
    }

    void OnMouseDown()
    {
        // Analytics and the first-success flag are keyed by the parent object's name, not this
        // object's.
        if (PlayerPrefs.GetInt(transform.parent.name, 0) < 1)
        {
            var customData = new Dictionary<string, object>();
            customData.Add("Fails to go", GameQuizManager.instance.failNumber);
            Analytics.CustomEvent(transform.parent.name + " success", customData);
            PlayerPrefs.SetInt(transform.parent.name, 1);
        }
        GameQuizManager.instance.GoSuccess();
        // Doesn't let to get a fail if works before the time is up;
        enabled = false;
    }

    void Derrotado()
    {
        if (!enabled) return; // Doesn't let to get fail if win before time is up;

        var customData = new Dictionary<string, object>();
        customData.Add("Fail number", GameQuizManager.instance.failNumber + 1);
        Analytics.CustomEvent(transform.parent.name + " Fail", customData);
        GameQuizManager.instance.GoFail();
    }
}
