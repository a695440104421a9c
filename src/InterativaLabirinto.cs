/*
 * Ends a maze attempt on the first trigger contact. A collider tagged Obstaculo logs an Analytics
 * fail and calls GoFail, and any other collider counts as reaching the goal and calls GoSuccess.
 * Events and the PlayerPrefs key use the parent object's name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class InterativaLabirinto : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col)
    {
        // The tag is read from the other object's PolygonCollider2D, so every object touched needs
        // one.
        if (col.GetComponent<PolygonCollider2D>().tag == "Obstaculo")
        {
            var customParameters = new Dictionary<string, object>();
            customParameters.Add("Obstacle hit", col.gameObject.name);  
            customParameters.Add("Fail number", GameQuizManager.instance.failNumber + 1);
            Analytics.CustomEvent(this.transform.parent.name + " Fail", customParameters);

            GameQuizManager.instance.GoFail();
        }
        else {

            if (PlayerPrefs.GetInt(this.transform.parent.name, 0) < 1) {
                var customParameters = new Dictionary<string, object>();
                customParameters.Add("Fails to go", GameQuizManager.instance.failNumber);  
                Analytics.CustomEvent(this.transform.parent.name + " success", customParameters);
                PlayerPrefs.SetInt(this.transform.parent.name, 1);    
            }

            GameQuizManager.instance.GoSuccess();
        }
    }
}
