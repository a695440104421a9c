/*
 * Records a success in Analytics, swaps imagemEsconder for the given image, and reports success
 * two seconds later.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections;
using System.Collections.Generic;

public class questaotipo4 : MonoBehaviour{
    public GameObject imagemEsconder;
    public void mostraProxima (GameObject imagemMostra) {

        // The PlayerPrefs flag under this object's name limits the success event to the first
        // time. Later calls skip the event but still swap the images and succeed.
        if(PlayerPrefs.GetInt(gameObject.name, 0) < 1){
           IDictionary<string, object> data = new Dictionary<string, object>();
           data.Add("Fails to go", GameQuizManager.instance.failNumber);
            Analytics.CustomEvent(gameObject.name + " success", data);
            PlayerPrefs.SetInt(gameObject.name, 1);
        }
        
        imagemEsconder.SetActive(false);
        imagemMostra.SetActive(true);
        StartCoroutine(GoSuccessAfterWait());

        
    }
    
    IEnumerator GoSuccessAfterWait(){
        yield return new WaitForSeconds(2);
        GameQuizManager.instance.GoSuccess();

    }
    
    
}
