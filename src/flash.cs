/*
 * Tap challenge that needs 25 confereOrdem calls within seven seconds. The 25th call plays
 * goFlash, schedules vitoria three seconds later and deactivates this object. vitoria then records
 * first-time success analytics under the grandparent's name and advances the quiz. perdeufeio,
 * scheduled in Start, fails the question if fewer than 25 taps were counted.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class flash : MonoBehaviour {

    /// <summary>
    /// Static and not reset in Start; vitoria and the failing branch of perdeufeio set it back to
    /// zero.
    /// </summary>
    private static int contador = 0;
    private Animator meuAnimator;
    public GameObject animacao;

    /// <summary>
    /// Starts true, so Start always schedules perdeufeio.
    /// </summary>
    private bool perdeu=true;

    void Start()
    {
        meuAnimator = animacao.GetComponent<Animator>();
        if (perdeu)
        {
            Invoke("perdeufeio", 7.0f);
        }

    }

    public void confereOrdem()
    {
        contador = contador + 1;
        Debug.Log(contador);
        Debug.Log(perdeu);
        if (contador == 25)
        {
            meuAnimator.SetTrigger("goFlash");
            Invoke("vitoria", 3.0f);
            perdeu = false;
            Debug.Log(perdeu);
            gameObject.SetActive(false);
        }
        else
        {
        }
    }

    void vitoria()
    {
        if (PlayerPrefs.GetInt(transform.parent.parent.name, 0) < 1)
        {
            var customData = new Dictionary<string, object>();
            customData.Add("Fails to go", GameQuizManager.instance.failNumber);
            Analytics.CustomEvent(transform.parent.parent.name + " success", customData);
            PlayerPrefs.SetInt(transform.parent.parent.name, 1);
        }
        GameQuizManager.instance.GoSuccess();
        contador = 0;
    }

    void perdeufeio()
    {
        if (contador < 25)
        {
            var customData = new Dictionary<string, object>();
            customData.Add("Click count", contador);
            customData.Add("Fail number", GameQuizManager.instance.failNumber + 1);
            Analytics.CustomEvent(transform.parent.parent.name + " Fail", customData);
           GameQuizManager.instance.GoFail();
            contador = 0;
        }
        else
        {
        }
    }
    
}
