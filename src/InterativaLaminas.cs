/*
 * Gives each target a deadline: Start schedules waitToDie after tempoParaFail seconds, and it
 * calls GoFail unless the target was clicked first. A click destroys the target and raises a
 * static count that all instances share, and the fifth click calls GoSuccess. Events and the
 * PlayerPrefs key use the great-grandparent object's name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class InterativaLaminas : MonoBehaviour
{
    private static int contador = 0;
    public float tempoParaFail;
    private bool killOrDont = true;
    private void Start()
    {
        Invoke("waitToDie", tempoParaFail);
        contador = 0;
    }
    private void waitToDie() {
        if (killOrDont) {
            contador = 0;

            var customParameters = new Dictionary<string, object>();
            customParameters.Add("Object missed", this.gameObject.name);  
            customParameters.Add("Fail number", GameQuizManager.instance.failNumber + 1);
            Analytics.CustomEvent(this.transform.parent.parent.parent.name + " Fail", customParameters);

            GameQuizManager.instance.GoFail();
        }

    }
    private void OnMouseDown()
    {
        contador++;
        Debug.Log(contador);
        killOrDont = false;
        // Destroy takes effect after the current frame's updates, so the count check below still
        // runs. Clearing killOrDont first keeps waitToDie from failing for this target.
        Destroy(this.gameObject);
        if (contador == 5)
        {
            if (PlayerPrefs.GetInt(this.transform.parent.parent.parent.name, 0) < 1) {
                var customParameters = new Dictionary<string, object>();
                customParameters.Add("Fails to go", GameQuizManager.instance.failNumber);  
                Analytics.CustomEvent(this.transform.parent.parent.parent.name + " success", customParameters);
                PlayerPrefs.SetInt(this.transform.parent.parent.parent.name, 1);    
            }

            contador = 0;
            
            GameQuizManager.instance.GoSuccess();
        }
    }
}
