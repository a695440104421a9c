/*
 * Steps a counter from zero up or down on each call, with no bounds, and shows its value in
 * textoParaEditar.
 */
using UnityEngine;
using UnityEngine.UI;

public class Interativa25DBZ : MonoBehaviour
{
    private int numeroAtual;
    public Text textoParaEditar;

    public void editaNumber(bool sobe)
    {
        if (sobe) {
            numeroAtual++;
        }
        else {
            numeroAtual--;
        }

        textoParaEditar.text = numeroAtual.ToString();
    }
}
