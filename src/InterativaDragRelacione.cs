/*
 * Counts correct drag matches. When a dragged object enters a trigger whose BoxCollider2D name
 * equals itselfname, it shows greencheck and adds one to a static count that all instances share.
 * Five matches call GoSuccess, and a wrong target logs an Analytics fail and calls GoFail. Events
 * and the PlayerPrefs key use the grandparent object's name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class InterativaDragRelacione : MonoBehaviour
{
    private static int contadorDeAcertos = 0;
    private bool jausouesse;

    public GameObject greencheck;
    public string itselfname;

    // Start is called before the first frame update
    void Start()
    {
        contadorDeAcertos = 0;
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<BoxCollider2D>().name == itselfname)
        {
            // jausouesse lets each instance count at most once, so re-entering the right target
            // does not raise the count again.
            if(jausouesse == false)
            {
                contadorDeAcertos++;
                greencheck.SetActive(true);
                jausouesse = true;
            }

            // This check runs on every matching contact; the fifth distinct match reaches 5 and
            // triggers success.
            if (contadorDeAcertos == 5)
            {
                if (PlayerPrefs.GetInt(this.transform.parent.parent.name, 0) < 1) {
                    var customParameters = new Dictionary<string, object>();
                    customParameters.Add("Fails to go", GameQuizManager.instance.failNumber);  
                    Analytics.CustomEvent(this.transform.parent.parent.name + " success", customParameters);
                    PlayerPrefs.SetInt(this.transform.parent.parent.name, 1);    
                }

                GameQuizManager.instance.GoSuccess();
                contadorDeAcertos = 0;
            }
        }
        else {
            
                var customParameters = new Dictionary<string, object>();
                customParameters.Add("Dragged", itselfname);  
                customParameters.Add("Into", col.GetComponent<BoxCollider2D>().name);  
                customParameters.Add("Fail number", GameQuizManager.instance.failNumber + 1);
                Analytics.CustomEvent(this.transform.parent.parent.name + " Fail", customParameters);

            GameQuizManager.instance.GoFail();
            // Only the shared count resets here; each instance's jausouesse flag stays set.
            contadorDeAcertos = 0;
        }
    }
}
