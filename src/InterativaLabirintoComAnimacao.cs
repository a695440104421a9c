/*
 * Decides a maze attempt on trigger contact. Touching a collider tagged Obstaculo, or one named
 * Animacao, logs an Analytics fail and calls GoFail. Any other collider calls GoSuccess and logs
 * its success event only the first time for each parent name, tracked in PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class InterativaLabirintoComAnimacao : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col)
    {
        // Both tests read the other object's PolygonCollider2D, which that object must carry.
        if (col.GetComponent<PolygonCollider2D>().tag == "Obstaculo" || col.GetComponent<PolygonCollider2D>().name == "Animacao")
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
