/*
 * Checks a four-key code entered one key at a time. insereTecla through insereTecla3 each accept
 * input only when the shared step counter matches their position; each shows its key in its Text
 * and compares it with its palavraChave. A wrong key calls GoFail and returns the counter to 0,
 * and a correct fourth key calls GoSuccess.
 */
using UnityEngine;
using UnityEngine.UI;

public class InterativaMaleta : MonoBehaviour
{
    /// <summary>
    /// Because the counter is static, every instance shares the step, and no Start method resets
    /// it. Calls made out of turn are ignored.
    /// </summary>
    private static int contador = 0;
    public Text meuTexto;
    public Text meuTexto1;
    public Text meuTexto2;
    public Text meuTexto3;
    public string palavraChave;
    public string palavraChave1;
    public string palavraChave2;
    public string palavraChave3;
    public void insereTecla(string tecla)
    {
        if (contador == 0)
        {
            contador = 1;

            meuTexto.text = tecla;
            if (meuTexto.text != palavraChave)
            {
                GameQuizManager.instance.GoFail();
                contador = 0;
            }
            

        }
        
    }

     public void insereTecla1(string tecla1)
     {
        if (contador == 1)
        {
            contador = 2;
            meuTexto1.text = tecla1;
            if (meuTexto1.text != palavraChave1)
            {
                GameQuizManager.instance.GoFail();
                contador = 0;
            }
        }
        
     }

    public void insereTecla2(string tecla2)
    {
        if (contador == 2)
        {
            contador = 3;
            meuTexto2.text = tecla2;
            if (meuTexto2.text != palavraChave2)
            {
                GameQuizManager.instance.GoFail();
                contador = 0;
            }
        }
        
    }

    public void insereTecla3(string tecla3)
    {
        // Example: keys that match palavraChave through palavraChave2 leave contador at 3, so this
        // step decides the result and resets the counter either way.
        if (contador == 3)
        {
            
            meuTexto3.text = tecla3;
            if (meuTexto3.text != palavraChave3)
            {
                
                GameQuizManager.instance.GoFail();
                contador = 0;
            }
            else if (meuTexto3.text == palavraChave3)
            {
                GameQuizManager.instance.GoSuccess();
                contador = 0;
            }

        }
    }



}
