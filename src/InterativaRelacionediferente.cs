/*
 * Four-item version of the ordered matching question: buttons 1 to 3 in order step the rectangle
 * down 81 units from y 73, to -8, -89 and -170, and button 4 after them succeeds. Any other press
 * fails, with no analytics sent.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class InterativaRelacionediferente : MonoBehaviour {
    public GameObject retangulo;
    int contadorDeRelacione = 1;
    int novoY = 73;
   
    
	public void ReceiveName (int buttonOrder) {
        if (buttonOrder == contadorDeRelacione && contadorDeRelacione < 4)
        {
            novoY = novoY - 81;
            contadorDeRelacione++;
            retangulo.transform.position = retangulo.transform.parent.TransformPoint(-81,novoY,0);
        }
        else
        {
            if (buttonOrder == 4 && contadorDeRelacione == 4)
            {
                GameQuizManager.instance.GoSuccess();
                novoY = 0;
            }
            else
            {
                GameQuizManager.instance.GoFail();
                novoY = 0;
            }
        }
    }
}
