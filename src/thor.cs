/*
 * Hitting a collider named "parede" destroys this object and fails the question. One named
 * "venceu" plays the "goThor" trigger, then two seconds later succeeds and destroys the object.
 */
using UnityEngine;

public class thor : MonoBehaviour{
    private Animator meuAnimator;
    public GameObject animacao;
    // Start is called before the first frame update
    void Start()
    {
        meuAnimator = animacao.GetComponent<Animator>();
    }

    void OnTriggerEnter2D(Collider2D col){
        if(col.GetComponent<BoxCollider2D>().name == "parede"){
            Destroy(gameObject);
            GameQuizManager.instance.GoFail();

        }else if(col.GetComponent<BoxCollider2D>().name == "venceu"){

            Invoke("vaithor",2);
            

            meuAnimator.SetTrigger("goThor");
        }
    }

    void vaithor(){
        GameQuizManager.instance.GoSuccess();
        Destroy(gameObject);


    }
}
