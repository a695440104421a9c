/*
 * Hides a button when pressed and shows it again tempoParaVoltarBt seconds later through a delayed
 * Invoke.
 */
using UnityEngine;

public class ClickPlay : MonoBehaviour {
    public float tempoParaVoltarBt;
    public GameObject meuBotao;

    public void Press () {
        meuBotao.SetActive(false);
        Invoke ("desabilitaBotao", tempoParaVoltarBt);

    }

    void desabilitaBotao()
    {
        meuBotao.SetActive (true);
    }
}
