/*
 * Sets the restart button's active state to escondeOuMostra a tenth of a second after Start.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class FailAfterSeconds : MonoBehaviour {
    public GameObject recomecarButton;
    public bool escondeOuMostra;
	
	void Start () {
        Invoke("coloca", 0.1f);
	}
	
	void coloca () {
        recomecarButton.SetActive(escondeOuMostra);
    }
   
}
