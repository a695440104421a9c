/*
 * Fails the question six seconds after Start unless confereOrdem is called first. The first call
 * cancels that timer and reports success three seconds later, and later calls do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Kriptosuperman : MonoBehaviour
{
    static int contagem = 0;

    void Start()
    {
        contagem = 0;
        Invoke("tempoderrota",6.0f);
        Invoke("morreu",5.5f);
    }
    public void confereOrdem(int ordem)
    {
        contagem++;
        if (contagem == 1)
        {
            CancelInvoke("tempoderrota");
            Invoke("tempovitoria",3.0f);
        }
        else
        {
        }
    }

    void tempovitoria()
    {
         GameQuizManager.instance.GoSuccess();
    }
            
    void tempoderrota()
    {
        GameQuizManager.instance.GoFail();
    }

}
