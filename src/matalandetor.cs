/*
 * Succeeds when a collider named "energia" enters the trigger. If that has not happened 11.5
 * seconds after Start, the timer fails the question.
 */
using UnityEngine;

public class matalandetor : MonoBehaviour{
    bool passou;
    void Start(){
        
        Invoke("tempovitoria",11.5f);
        
    }
    
    void OnTriggerEnter2D(Collider2D col){
        if(col.GetComponent<PolygonCollider2D>().name == "energia"){
            passou=true;
            GameQuizManager.instance.GoSuccess();

        }
        
    }

    void tempovitoria(){
        if(!passou){
            GameQuizManager.instance.GoFail();
        }


    }

}
