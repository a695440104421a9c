/*
 * Tap challenge in which 25 confereOrdem calls within seven seconds play the ganhou trigger and
 * advance the quiz 1.5 seconds later. At seven seconds, if fewer than 25 were counted, the perdeu
 * trigger plays, the counter resets, and cell fails the question after another 1.5 seconds.
 */
using UnityEngine;

public class gokucell : MonoBehaviour
{

    /// <summary>
    /// Shared by all instances; Start zeroes it so each showing begins from none.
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
            meuAnimator.SetTrigger("ganhou");
            Invoke("vitoria", 1.5f);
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
            meuAnimator.SetTrigger("perdeu");
            Invoke("cell", 1.5f);
            contador = 0;

        }
        else
        {
        }
    }

    void cell()
    {
        GameQuizManager.instance.GoFail();
    }
   
}
