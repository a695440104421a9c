/*
 * Tap-to-destroy targets: each clicked object removes itself and bumps a static counter shared by
 * all of them, and the fifth click reports success. If a target's trigger touches a collider
 * tagged car, the question fails. Both outcomes reset the counter, and analytics use the name of
 * the object three levels up the hierarchy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;

public class InterativaZombie : MonoBehaviour
{
    static int contador = 0;

    void OnMouseDown()
    {
        contador++;
        Debug.Log(contador);
        // Destroy takes effect at the end of the frame, so transform.parent can still be read
        // below.
        Destroy(gameObject);
        if (contador == 5)
        {
            if (PlayerPrefs.GetInt(transform.parent.parent.parent.name, 0) < 1)
            {
                var customData = new Dictionary<string, object>();
                customData.Add("Fails to go", GameQuizManager.instance.failNumber);
                Analytics.CustomEvent(transform.parent.parent.parent.name + " success", customData);
                PlayerPrefs.SetInt(transform.parent.parent.parent.name, 1);
            }
            GameQuizManager.instance.GoSuccess();
            contador = 0;
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<PolygonCollider2D>().tag == "car")
        {
            var customData = new Dictionary<string, object>();
            customData.Add("Object hit", transform.parent.gameObject.name);
            customData.Add("Fail number", GameQuizManager.instance.failNumber + 1);
            Analytics.CustomEvent(transform.parent.parent.parent.name + " Fail", customData);
            GameQuizManager.instance.GoFail();
            contador = 0;
        }
    }
}
