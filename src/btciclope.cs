/*
 * shoot reads the ciclopscript on the given object. If isright is set, it plays "dispara" and
 * succeeds one second later; otherwise it fails at once.
 */
using UnityEngine;

public class btciclope : MonoBehaviour{
    private Animator meuAnimator;
    public GameObject animacao;
    // Start is called before the first frame update
    void Start()
    {
        meuAnimator = animacao.GetComponent<Animator>();
    }

    public void shoot(GameObject pretinn)
    {

        ciclopscript pretinho = pretinn.GetComponent<ciclopscript>();

        if(pretinho.isright)
        {
            meuAnimator.SetTrigger("dispara");
            Invoke("gosuccess",1);
            

        }else{
            GameQuizManager.instance.GoFail();
        }
    }

    void gosuccess(){
        GameQuizManager.instance.GoSuccess();

    }




}
