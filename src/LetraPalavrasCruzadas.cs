using UnityEngine;
using UnityEngine.UI;

public class LetraPalavrasCruzadas : MonoBehaviour
{
    public Image image = null;
    public Text text = null;

    [System.NonSerialized]
    public char caractere;
    [System.NonSerialized]
    public int posX;
    [System.NonSerialized]
    public int posY;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
