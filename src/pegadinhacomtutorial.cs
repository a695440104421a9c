using UnityEngine;
using UnityEngine.Analytics;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Counts wrong choices and logs each one to Analytics. The first three fail the question; the
/// fourth shows the tutorial instead and resets the count.
/// </summary>
public class PegadinhaComTutorial : MonoBehaviour{
    public GameObject tutorial;
    /// <summary>
    /// Static, so the count is shared by every instance of this component.
    /// </summary>
    private static int contadorDeErros;

	//função para registrar o erro e mostrar o tutorial após várias tentativas
	
    public void GoFaileTutorial(int option){
        contadorDeErros++;

        IDictionary<string, object> data = new Dictionary<string, object>();
        data.Add("Option Selected", option);
        data.Add("Tutorial error count", contadorDeErros);
        data.Add("Fail number", GameQuizManager.instance.failNumber + 1);
        Analytics.CustomEvent(gameObject.name + " Fail", data);

        // At 4 the count resets to 0 in mostraTutorial, so it cycles through three fails and then
        // the tutorial again.
        if(contadorDeErros < 4){
            GameQuizManager.instance.GoFail();
        }else if(contadorDeErros == 4){
            mostraTutorial(tutorial);
        }

        

    }//gofail

    void mostraTutorial(GameObject tutor){
        contadorDeErros = 0;
        
        tutor.SetActive(true);

    }

}//aqui fecha a classe
