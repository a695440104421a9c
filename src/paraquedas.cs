/*
 * Start caches two Animators and schedules gofail after 8 seconds. A click fires the salvou and
 * parado triggers and schedules gosuccess 2 seconds later. Each callback reports to
 * GameQuizManager and destroys this object.
 */
using UnityEngine;

public class paraquedas : MonoBehaviour
{
    private Animator meuAnimator;
    private Animator meuAnimator1;
    public GameObject animacao;
    public GameObject animacao1;
    // Start is called before the first frame update
    void Start()
    {
        meuAnimator = animacao.GetComponent<Animator>();
        meuAnimator1 = animacao1.GetComponent<Animator>();
        Invoke("gofail", 8);

    }

    public void OnMouseDown()
    {
        Debug.Log("kk");
        meuAnimator.SetTrigger("salvou");
        meuAnimator1.SetTrigger("parado");
        Invoke("gosuccess", 2);
    }
    void gosuccess()
    {

        GameQuizManager.instance.GoSuccess();
        Destroy(this.gameObject);
    }
    void gofail() {
        GameQuizManager.instance.GoFail();
        Destroy(this.gameObject);
    }
}
