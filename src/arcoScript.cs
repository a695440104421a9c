/*
 * Turns a trigger contact into a fail or success for the question named by the parent object,
 * sending Analytics events.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class arcoScript : MonoBehaviour{

    void OnTriggerEnter2D(Collider2D col){
        // A collider tagged "arcomiss" sends a fail event with failNumber + 1 on every miss.
        if(col.GetComponent<BoxCollider2D>().tag == "arcomiss"){
            
            IDictionary<string, object> data = new Dictionary<string, object>();
            data.Add("Fail number", GameQuizManager.instance.failNumber + 1);
            Analytics.CustomEvent(transform.parent.name + " Fail", data);





            GameQuizManager.instance.GoFail();

        }else if(col.GetComponent<BoxCollider2D>().name == "certo"){
            
            // The PlayerPrefs flag under the parent's name limits the success event to the first
            // success. GoSuccess still runs every time.
            if(PlayerPrefs.GetInt(transform.parent.name, 0) < 1){
                IDictionary<string, object> data = new Dictionary<string, object>();
                data.Add("Fails to go", GameQuizManager.instance.failNumber);
                 Analytics.CustomEvent(transform.parent.name + " success", data);
                 PlayerPrefs.SetInt(transform.parent.name, 1);
             }

            GameQuizManager.instance.GoSuccess();
        }
        


    }
}
