/*
 * Each sphere hides itself when Contaedeleta is called, and a static counter shared by all spheres
 * advances the quiz when the seventh one is hidden.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class InterativaEsferas : MonoBehaviour
{
    static int contador = 0;

    void Start()
    {
        contador = 0;
    }

    public void Contaedeleta()
    {
        contador++;
        Debug.Log(contador);
        gameObject.SetActive(false);
        if (contador == 7)
        {
            GameQuizManager.instance.GoSuccess();
        }
        
    }
}
