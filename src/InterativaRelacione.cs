/*
 * Matching question in which buttons 1 to 5 must be chosen in order while a highlight rectangle
 * steps down the list. Each correct choice from 1 to 4 moves the rectangle 81 units lower in its
 * parent's space. Choosing 5 after those four succeeds, and any out-of-order choice logs analytics
 * and fails.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;

public class InterativaRelacione : MonoBehaviour {
    public GameObject retangulo;
    int contadorDeRelacione = 1;
    int novoY = 154;
   
    
	public void ReceiveName (int buttonOrder) {
        if (buttonOrder == contadorDeRelacione && contadorDeRelacione < 5)
        {
            // From 154 the rectangle goes to y 73, -8, -89, then -170 after the fourth match, with
            // x fixed at -81.
            novoY = novoY - 81;
            contadorDeRelacione++;
            // TransformPoint treats these values as local coordinates of the parent and converts
            // them to a world position.
            retangulo.transform.position = retangulo.transform.parent.TransformPoint(-81,novoY,0);
        }
        else
        {
            if (buttonOrder == 5 && contadorDeRelacione == 5)
            {
                if (PlayerPrefs.GetInt(gameObject.name, 0) < 1)
                {
                    var customData = new Dictionary<string, object>();
                    customData.Add("Fails to go", GameQuizManager.instance.failNumber);
                    Analytics.CustomEvent(gameObject.name + " success", customData);
                    PlayerPrefs.SetInt(gameObject.name, 1);
                }
                GameQuizManager.instance.GoSuccess();
                novoY = 0;
            }
            else
            {
                var customData = new Dictionary<string, object>();
                customData.Add("Option Selected", buttonOrder);
                customData.Add("Right option", contadorDeRelacione);
                customData.Add("Fail number", GameQuizManager.instance.failNumber + 1);
                Analytics.CustomEvent(gameObject.name + " Fail", customData);
                GameQuizManager.instance.GoFail();
                novoY = 0;
            }
        }
    }
}
