/*
 * Handles the runner's trigger contacts. A collider tagged Obstaculo logs an Analytics fail and
 * calls GoFail. A collider named Saske calls GoSuccess only while shield is active, and GoFail
 * otherwise. Other contacts do nothing. Events and the PlayerPrefs key use the grandparent
 * object's name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class InterativaRunningNaru : MonoBehaviour
{
    public GameObject shield;
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<PolygonCollider2D>().tag == "Obstaculo")
        {
            var customParameters = new Dictionary<string, object>();
            customParameters.Add("Obstacle hit", col.gameObject.name);  
            customParameters.Add("Fail number", GameQuizManager.instance.failNumber + 1);
            Analytics.CustomEvent(this.transform.parent.parent.name + " Fail", customParameters);
            
            GameQuizManager.instance.GoFail();

        }
        else if (col.GetComponent<PolygonCollider2D>().name == "Saske")
        {
            // activeSelf reads only shield's own flag, not its parents'. The fail in the else
            // branch sends no Analytics event.
            if (shield.activeSelf == true)
            {

                if (PlayerPrefs.GetInt(this.transform.parent.parent.name, 0) < 1) {
                    var customParameters = new Dictionary<string, object>();
                    customParameters.Add("Fails to go", GameQuizManager.instance.failNumber);  
                    Analytics.CustomEvent(this.transform.parent.parent.name + " success", customParameters);
                    PlayerPrefs.SetInt(this.transform.parent.parent.name, 1);    
                }

                GameQuizManager.instance.GoSuccess();
            }
            else
            {
                GameQuizManager.instance.GoFail();
            }
        }
    }
}
