/*
 * On trigger contact, a collider tagged "naves" fails the question and one tagged "energia"
 * succeeds.
 */
using UnityEngine;

public class questao50 : MonoBehaviour{
    void OnTriggerEnter2D(Collider2D col){
        if(col.GetComponent<PolygonCollider2D>().tag == "naves"){
            GameQuizManager.instance.GoFail();

        }
        else if(col.GetComponent<PolygonCollider2D>().tag == "energia"){
            GameQuizManager.instance.GoSuccess();

        }
        
    }

}
