/*
 * Checks that numbered items are clicked in ascending order from 1 to numItens, using a static
 * counter that all instances share. Each confereOrdem call advances the counter and compares it
 * with the clicked number. A full run calls GoSuccess, and any mismatch logs an Analytics fail and
 * calls GoFail; both outcomes reset the counter.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class InterativaCliqueEmOrdem : MonoBehaviour
{
    private static int contagem = 0;

    public int numItens = 5;

    void Start()
    {
        contagem = 0;
    }
    public void confereOrdem(int ordem)
    {
        contagem++;

        // Example with numItens 5: clicks 1, 2 and 3 pass silently. Clicking 5 next makes contagem
        // 4, which differs from 5, so the click fails.
        if (contagem == ordem && contagem < numItens)
        {
        }
        else if (contagem == ordem && contagem == numItens)
        {
            if (PlayerPrefs.GetInt(this.gameObject.name, 0) < 1) {
                var customParameters = new Dictionary<string, object>();
                customParameters.Add("Fails to go", GameQuizManager.instance.failNumber);  
                Analytics.CustomEvent(this.gameObject.name + " success", customParameters);
                PlayerPrefs.SetInt(this.gameObject.name, 1);    
            }
            contagem = 0;
            GameQuizManager.instance.GoSuccess();
        }
        else
        {   
            var customParameters = new Dictionary<string, object>();
            customParameters.Add("Option selected", ordem);  
            customParameters.Add("Option order", contagem);  
            customParameters.Add("Fail number", GameQuizManager.instance.failNumber + 1);
            Analytics.CustomEvent(this.gameObject.name + " Fail", customParameters);

            contagem = 0;
            GameQuizManager.instance.GoFail();
        }
    }
}
