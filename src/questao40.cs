/*
 * Succeeds 5 seconds after Start unless a collider tagged "naves" enters the trigger first, which
 * cancels that timer and fails instead.
 */
using UnityEngine;

public class questao40 : MonoBehaviour{
    void Start(){
        Invoke("tempovitoria",5);
        
    }
    
    void OnTriggerEnter2D(Collider2D col){
        if(col.GetComponent<PolygonCollider2D>().tag == "naves"){
            CancelInvoke("tempovitoria");
            GameQuizManager.instance.GoFail();

        }
        
    }

    void tempovitoria(){
        GameQuizManager.instance.GoSuccess();


    }

}
