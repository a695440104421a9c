/*
 * Sequence puzzle in which buttons numbered 1 to 6 must be pressed in order. contaEconfere accepts
 * only the expected number, which advances contadorDeOrdem and sets itsOk; a wrong press logs the
 * chosen and expected numbers and fails the question. Pressing 6 in order reports success after a
 * one-second coroutine wait. passaFrame switches panels only once per accepted press, because it
 * clears itsOk after hiding cenasToHide and showing the given panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;

public class InterativaJutso : MonoBehaviour
{
    /// <summary>
    /// Next expected button number; it starts at 1, so pressing 1, 2 and 3 in turn moves it to 4.
    /// </summary>
    int contadorDeOrdem = 1;
    public GameObject[] cenasToHide;
    bool itsOk = false;

    public void contaEconfere(int numeroBotao)
    {
        if (numeroBotao == contadorDeOrdem)
        {
            contadorDeOrdem++;
            itsOk = true;
            Debug.Log("Heureca");
            if (numeroBotao == 6)
            {
                if (PlayerPrefs.GetInt(gameObject.name, 0) < 1)
                {
                    var customData = new Dictionary<string, object>();
                    customData.Add("Fails to go", GameQuizManager.instance.failNumber);
                    Analytics.CustomEvent(gameObject.name + " success", customData);
                    PlayerPrefs.SetInt(gameObject.name, 1);
                }
                StartCoroutine(GoSuccessAfterWait());
            }
            else
            {
            }


        }
        else
        {
            var customData = new Dictionary<string, object>();
            customData.Add("Option Selected", numeroBotao);
            customData.Add("Right Option", contadorDeOrdem);
            // Plus one because GoFail increments the stored count only afterwards.
            customData.Add("Fail number", GameQuizManager.instance.failNumber + 1);
            Analytics.CustomEvent(gameObject.name + " Fail", customData);
            GameQuizManager.instance.GoFail();
        }
    }



    public void passaFrame(GameObject cenaProxima)
    {
        if (itsOk == true)
        {
            foreach (GameObject cena  in cenasToHide)
            {
                cena.SetActive(false);
            }
            cenaProxima.SetActive(true);
            itsOk = false;
        }
        else
        { }
    }

    private IEnumerator GoSuccessAfterWait()
    {
        Debug.Log("Before Waiting 1 seconds");
        yield return new WaitForSeconds(1);
        
        GameQuizManager.instance.GoSuccess();
        Debug.Log("After Waiting 1 Seconds");
    }

    

}
