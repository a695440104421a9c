/*
 * Ends the question on trigger contact: a collider tagged "naves" fails it, and one named "esfera"
 * succeeds.
 */
using UnityEngine;

public class Naveesfera : MonoBehaviour{
    
    void OnTriggerEnter2D(Collider2D col){
        if(col.GetComponent<PolygonCollider2D>().tag == "naves"){
            GameQuizManager.instance.GoFail();

        }else if(col.GetComponent<PolygonCollider2D>().name == "esfera"){
            GameQuizManager.instance.GoSuccess();
        }
        
    }

}
