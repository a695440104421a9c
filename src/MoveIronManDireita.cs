/*
 * Moves ironMan sideways while the pointer rests on a button, stepping by velocidade each frame of
 * OnMouseOver and keeping the parent-space height fixed at -55.
 */
using UnityEngine;

public class MoveIronManDireita : MonoBehaviour{
    public GameObject ironMan;
    public GameObject botao;
    public int velocidade;
    void Start(){
        novoX = 0;
    }

    void OnMouseOver()
    {
        if(botao.name == "btright"){
            novoX = novoX + velocidade;
            ironMan.transform.position = ironMan.transform.parent.TransformPoint(novoX,-55,0);
        }else if(botao.name == "btleft"){
            novoX = novoX - velocidade;
            ironMan.transform.position = ironMan.transform.parent.TransformPoint(novoX,-55,0);
        }
        
    }

    /// <summary>
    /// Static, so every instance shares one X position, and either button continues from where the
    /// other left off.
    /// </summary>
    static int novoX = 0;
}
