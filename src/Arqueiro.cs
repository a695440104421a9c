/*
 * Tap challenge for one quiz question, where the 25th confereOrdem call must arrive within seven
 * seconds of Start. That call fires the goFlash trigger and advances the quiz eight seconds later;
 * otherwise perdeufeio fails the question at the seven-second mark.
 */
using UnityEngine;

public class Arqueiro : MonoBehaviour
{

    /// <summary>
    /// Static, so shared by all instances; Start zeroes it.
    /// </summary>
    private static int contador = 0;
    private Animator meuAnimator;
    public GameObject animacao;

    private bool perdeu;

    void Start()
    {
        contador = 0;
        meuAnimator = animacao.GetComponent<Animator>();
        if (!perdeu)
        {
            Invoke("perdeufeio", 7.0f);
        }

    }

    public void confereOrdem(int vai)
    {
        contador = contador + 1;
        Debug.Log(contador);
        Debug.Log(perdeu);
        if (contador == 25)
        {
            meuAnimator.SetTrigger("goFlash");
            Invoke("vitoria", 8.0f);
            perdeu = true;
            Debug.Log(perdeu);
        }
        else
        {
        }
    }

    void vitoria()
    {
        GameQuizManager.instance.GoSuccess();
    }

    void perdeufeio()
    {
        if (contador < 25)
        {
            GameQuizManager.instance.GoFail();

        }
        else
        {

        }
    }
}
