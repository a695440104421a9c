/*
 * Starts a 15-second timer that fails the question. A trigger hit from a BoxCollider2D named
 * itselfname succeeds first and destroys this object, which stops the pending timer. Clicking
 * fires the animator's "apaga" trigger.
 */
using UnityEngine;

public class apagafogo : MonoBehaviour{
    private Animator meuAnimator;
    public GameObject animacao;
    public string itselfname;
    // Start is called before the first frame update
    void Start()
    {

        meuAnimator = animacao.GetComponent<Animator>();
        Invoke("gofail",15f);


    }

    public void OnMouseDown()
    {
        meuAnimator.SetTrigger("apaga");
    }

    void OnTriggerEnter2D(Collider2D col){
        if(col.GetComponent<BoxCollider2D>().name == itselfname){
            GameQuizManager.instance.GoSuccess();

            Destroy(gameObject);

        }
        
    }

    void gofail(){
        GameQuizManager.instance.GoFail();
    }

}
