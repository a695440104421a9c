/*
 * Swaps screens by hiding the stored previous frame and showing the given one.
 */
using UnityEngine;

public class SimplePassFrame : MonoBehaviour{
    public GameObject frameAnterior;
    
    
    public void passaFrame(GameObject proximoFrame){
        frameAnterior.SetActive(false);
        proximoFrame.SetActive(true);
    }
}
