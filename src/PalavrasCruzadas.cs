/*
 * Builds a word-search grid of random letters, hides one word in it along a random direction, and
 * lets the player drag across the cells to find it. Start fills the letras matrix and writes the
 * word into it. Update redraws the straight line from the pressed cell to the cell under the
 * pointer each frame. On release it reads that line's letters in both directions and compares them
 * to the hidden word. It then colours the line, and two seconds later Success or Fail reports to
 * GameQuizManager and Analytics.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class PalavrasCruzadas : MonoBehaviour
{
   /// <summary>
   /// caixaLetra is the template cell: each cell is an Instantiate copy of it, and its
   /// RectTransform size sets the grid spacing. Cells are created under parentTransform, or under
   /// this object when that is unset.
   /// </summary>
   [Header("Referências de arquivos")]
   [SerializeField]private LetraPalavrasCruzadas caixaLetra = null;

   [Header("Referências de objetos")]
   [SerializeField]private Transform parentTransform = null;

   /// <summary>
   /// Cell colours: common for idle cells, marcado for cells on the line being dragged, and acertou
   /// or errou for an evaluated line.
   /// </summary>
   [Header("Configurações de valores")]

   [SerializeField]private Color corFundoComum = Color.white;
   [SerializeField]private Color corFundoMarcado = Color.green;
   [SerializeField]private Color corFundoAcertou = Color.blue;
   [SerializeField]private Color corFundoErrou = Color.red;

   [SerializeField]private Color corLetraComum = Color.black;
   [SerializeField]private Color corLetraMarcada = Color.black; 
   [SerializeField]private Color corLetraAcertou = Color.black;
   [SerializeField]private Color corLetraErrou = Color.black;

   /// <summary>
   /// Hidden word for each language. Start upper-cases both so they match the upper-case fill
   /// letters.
   /// </summary>
   [SerializeField]private string palavraPt = null;   
   [SerializeField]private string palavraEn = null;   

   /// <summary>
   /// Grid size in cells. Each side must be at least as long as both words, otherwise Start logs an
   /// error and builds no grid.
   /// </summary>
   [SerializeField]private int numLetrasHorizontal = 0;
   [SerializeField]private int numLetrasVertical = 0;

   /// <summary>
   /// Chance that a fill cell gets a vowel: a Random.value above this picks a consonant, so 1 gives
   /// only vowels and 0 almost only consonants.
   /// </summary>
   [Range(0,1)]
   [SerializeField]private float percentualVogais = 0;

   private char[] consoantes = {'B', 'C', 'D',
                                'F', 'G', 'H', 
                                'J', 'K', 'L', 'M', 'N',
                                'P', 'Q', 'R', 'S', 'T',
                                'V', 'W', 'X', 'Y', 'Z'
                              };

   private char[] vogais = {'A', 'E', 'I', 'O', 'U'};


   /// <summary>
   /// letras[x, y] is indexed by column from the left and row from the top, matching each cell's
   /// posX and posY.
   /// </summary>
   LetraPalavrasCruzadas[,] letras;
   /// <summary>
   /// Input is processed only while this is empty. A release that evaluates a line of two or more
   /// cells leaves it non-empty, so the grid stops responding afterwards.
   /// </summary>
   string tentativa = string.Empty;
   /// <summary>
   /// pressing is set when a press lands on a cell, and startPosX and startPosY record that cell.
   /// </summary>
   private bool pressing;
   private int startPosX;
   private int startPosY;
   private int endPosX;
   private int endPosY;

   /// <summary>
   /// palavra is the word for the current language. modo is the placement direction from 1 to 8,
   /// and it is also sent in the Fail analytics.
   /// </summary>
   private string palavra;
   private int modo;

   /// <summary>
   /// The selection's direction as a step of -1, 0 or 1 on each axis, plus its number of steps,
   /// which is one less than the number of cells.
   /// </summary>
   private int xVerifier;
   private int yVerifier;
   private int wordLength;


    // Start is called before the first frame update
    void Start()
    {
        palavraPt = palavraPt.ToUpper();
        palavraEn = palavraEn.ToUpper();

        // Only the language name "English" selects the English word; any other language uses the
        // Portuguese one.
        if (Lean.Localization.LeanLocalization.CurrentLanguage == "English")
        {
            palavra = palavraEn;

        }
        else {
            palavra = palavraPt;
        }




        

        // Both words are checked against both sides because a diagonal placement needs the word to
        // fit in each dimension.
        if(palavraEn.Length > numLetrasHorizontal || palavraEn.Length > numLetrasVertical || palavraPt.Length > numLetrasHorizontal || palavraPt.Length > numLetrasVertical){
            Debug.LogError("Palavra muito longa para a matriz selecionada, aumente a matriz ou use uma palavra menor.");
        }
        else{
            letras = new LetraPalavrasCruzadas[numLetrasHorizontal,numLetrasVertical];

            // Cells are spaced by the template size and centred on the parent. With 5 columns of
            // width 100, deslocamentoX is 2*100 = 200, so columns sit at -200 to 200. With 4
            // columns the integer half is 2, giving 200 - 50 = 150, so columns sit at -150, -50,
            // 50 and 150.
            Vector2 tamanho = caixaLetra.GetComponent<RectTransform>().sizeDelta;
            float deslocamentoX = (numLetrasHorizontal/2)*tamanho.x;
            float deslocamentoY = (numLetrasVertical/2)*tamanho.y;

            if(numLetrasHorizontal%2 == 0)
                deslocamentoX = deslocamentoX - (tamanho.x/2);
            if(numLetrasVertical%2 == 0)
                deslocamentoY = deslocamentoY - (tamanho.y/2);

            for (int i = 0; i < numLetrasHorizontal; i++)
            {
                for (int j = 0; j < numLetrasVertical; j++)
                {
                    // The y position subtracts tamanho.y*j, so row j grows downward on screen.
                    LetraPalavrasCruzadas letra = Instantiate(caixaLetra, parentTransform ? parentTransform : transform);
                    letra.transform.localPosition = new Vector3((tamanho.x*i - deslocamentoX),(deslocamentoY - tamanho.y*j), 0);

                   

                    
                    
                    // Every cell gets a random letter first; the hidden word's cells are
                    // overwritten after the loop.
                    if(UnityEngine.Random.value > percentualVogais){
                        letra.caractere = consoantes[UnityEngine.Random.Range(0, consoantes.Length)];
                        letra.text.text = letra.caractere + string.Empty;
                    }else{
                        letra.caractere = vogais[UnityEngine.Random.Range(0, vogais.Length)];
                        letra.text.text = letra.caractere + string.Empty;
                    }

                    letra.image.color = corFundoComum;
                    letra.text.color = corLetraComum;

                    // posX and posY let Update map a clicked cell back to its matrix index.
                    letra.posX = i;
                    letra.posY = j;

                    letras[i,j] = letra;

                    
                }

            }

            // Random.Range with int bounds excludes the maximum, so modo is 1 to 8, one value per
            // switch case.
            modo = UnityEngine.Random.Range(1,9);
            char[] letrasChar = palavra.ToCharArray();

            switch(modo){
                //Horizontal da esquerda para a direita
                case(1):
                    // The start range keeps the whole word inside the grid. With 8 columns and a
                    // 5-letter word, startX1 is 0 to 3, so the last letter lands at most on column
                    // 7.
                    int startX1 = UnityEngine.Random.Range(0, numLetrasHorizontal-palavra.Length+1);
                    int startY1 = UnityEngine.Random.Range(0, numLetrasVertical);
                    for (int i = 0; i < palavra.Length; i++)
                    {
                        letras[startX1+i,startY1].caractere = letrasChar[i];
                        letras[startX1+i,startY1].text.text = letrasChar[i] + string.Empty;
                    }
                break;

                //Horizontal da direita para a esquerda
                case(2):
                    // Right-to-left starts at column Length-1 or later, so startX2 - i never drops
                    // below 0.
                    int startX2 = UnityEngine.Random.Range(palavra.Length-1, numLetrasHorizontal);
                    int startY2 = UnityEngine.Random.Range(0, numLetrasVertical);
                    for (int i = 0; i < palavra.Length; i++)
                    {
                        letras[startX2-i,startY2].caractere = letrasChar[i];
                        letras[startX2-i,startY2].text.text = letrasChar[i] + string.Empty;
                    }
                break;


                //Vertical de cima para baixo
                case(3):
                    int startX3 = UnityEngine.Random.Range(0, numLetrasHorizontal);
                    // Same bounds as the horizontal case, applied to rows; the row index grows
                    // downward.
                    int startY3 = UnityEngine.Random.Range(0, numLetrasVertical-palavra.Length+1);
                    for (int i = 0; i < palavra.Length; i++)
                    {
                        letras[startX3,startY3+i].caractere = letrasChar[i];
                        letras[startX3,startY3+i].text.text = letrasChar[i] + string.Empty;
                    }
                break;


                //Vertical de baixo para cima
                case(4):
                    int startX4 = UnityEngine.Random.Range(0, numLetrasHorizontal);
                    // Starting at row Length-1 or later keeps startY4 - i at 0 or above.
                    int startY4 = UnityEngine.Random.Range(palavra.Length-1, numLetrasVertical);
                    for (int i = 0; i < palavra.Length; i++)
                    {
                        letras[startX4,startY4-i].caractere = letrasChar[i];
                        letras[startX4,startY4-i].text.text = letrasChar[i] + string.Empty;
                    }
                break;


                //Diagonal esquerda para a direira ----
                case(5):
                    // Diagonals bound both axes at once. Case 5 runs down-right, case 6 up-left,
                    // case 7 down-left and case 8 up-right.
                    int startX5 = UnityEngine.Random.Range(0, numLetrasHorizontal - palavra.Length + 1);
                    int startY5 = UnityEngine.Random.Range(0, numLetrasVertical - palavra.Length + 1);
                    for (int i = 0; i < palavra.Length; i++)
                    {
                        letras[startX5+i,startY5+i].caractere = letrasChar[i];
                        letras[startX5+i,startY5+i].text.text = letrasChar[i] + string.Empty;
                    }
                break;

                //Diagonal da direita para a esquerda ------
                case(6):
                    int startX6 = UnityEngine.Random.Range(palavra.Length-1, numLetrasHorizontal);
                    int startY6 = UnityEngine.Random.Range(palavra.Length-1, numLetrasVertical);
                    for (int i = 0; i < palavra.Length; i++)
                    {
                        letras[startX6-i,startY6-i].caractere = letrasChar[i];
                        letras[startX6-i,startY6-i].text.text = letrasChar[i] + string.Empty;
                    }
                break;

                //Diagonal da direita cima para a esquerda baixo
                case(7):
                    int startX7 = UnityEngine.Random.Range(palavra.Length-1, numLetrasHorizontal);
                    int startY7 = UnityEngine.Random.Range(0, numLetrasVertical - palavra.Length + 1);
                    for (int i = 0; i < palavra.Length; i++)
                    {
                        letras[startX7-i,startY7+i].caractere = letrasChar[i];
                        letras[startX7-i,startY7+i].text.text = letrasChar[i] + string.Empty;
                    }
                break;


                //Diagonal da esquerda baixo para a direita cima
                case(8):
                    int startX8 = UnityEngine.Random.Range(0, numLetrasHorizontal - palavra.Length + 1);
                    int startY8 = UnityEngine.Random.Range(palavra.Length-1, numLetrasVertical);
                    for (int i = 0; i < palavra.Length; i++)
                    {
                        letras[startX8+i,startY8-i].caractere = letrasChar[i];
                        letras[startX8+i,startY8-i].text.text = letrasChar[i] + string.Empty;
                    }
                break;

            }





        }
    }

    // Update is called once per frame
    void Update()
    {
        
        // A press starts a selection only if it lands on a cell. A raycast with zero direction
        // returns the collider at that point.
        if(Input.GetButtonDown("Fire1") && tentativa == string.Empty){
            Vector3 raio_inicio = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            
            RaycastHit2D hit = Physics2D.Raycast(raio_inicio, Vector2.zero);   
            if(hit && hit.collider.GetComponent<LetraPalavrasCruzadas>() != null)
            {
                LetraPalavrasCruzadas selectedLetter = hit.collider.GetComponent<LetraPalavrasCruzadas>();
                startPosX = selectedLetter.posX;
                startPosY = selectedLetter.posY;
                selectedLetter.image.color = corFundoMarcado;
                selectedLetter.text.color = corLetraMarcada;
                // Setting pressing here lets the drag block below run in the same frame. There the
                // pointer is on the start cell, so only that cell is marked and wordLength resets
                // to 0.
                pressing = true;
            }
        }

        // While the button is held, each frame clears all highlights and redraws the line from the
        // start cell to the cell now under the pointer. If the pointer is over no cell, the last
        // line and values stay.
        if(pressing){
            if(Input.GetButton("Fire1") && tentativa == string.Empty){
                Vector3 raio_inicio = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            
                RaycastHit2D hit = Physics2D.Raycast(raio_inicio, Vector2.zero);   
                if(hit && hit.collider.GetComponent<LetraPalavrasCruzadas>() != null)
                {
                    LetraPalavrasCruzadas selectedLetter = hit.collider.GetComponent<LetraPalavrasCruzadas>();

                    foreach(LetraPalavrasCruzadas letra in letras){
                        letra.image.color = corFundoComum;
                        letra.text.color = corLetraComum;
                    }



                    //Horizontal da esquerda para a direita ou da direita para a esquerda
                    if(selectedLetter.posY == startPosY && startPosX > selectedLetter.posX){
                        // Pointer left of the start on the same row: the cells from pointer to
                        // start are marked, the step is -1 in x, and wordLength is the distance.
                        // For example, start 5 and pointer 2 give wordLength 3.
                        for (int i = selectedLetter.posX; i <= startPosX; i++)
                        {
                            letras[i,startPosY].image.color = corFundoMarcado;
                            letras[i,startPosY].text.color = corLetraMarcada;
                            
                        }
                        xVerifier = -1;
                        yVerifier = 0;
                        
                        wordLength = startPosX - selectedLetter.posX;
                        
                        

                    }else if(selectedLetter.posY == startPosY && startPosX < selectedLetter.posX){
                        // Pointer right of the start on the same row: the step is +1 in x.
                        for (int i = startPosX; i <= selectedLetter.posX; i++)
                        {
                            letras[i,startPosY].image.color = corFundoMarcado;
                            letras[i,startPosY].text.color = corLetraMarcada;
                            
                        }
                        xVerifier = 1;
                        yVerifier = 0;
                        
                        wordLength = selectedLetter.posX - startPosX;

                        
                        

                    }

                    //Vertical de cima para baixo ou de baixo para cima
                    else if(selectedLetter.posX == startPosX && startPosY > selectedLetter.posY){
                        // Same column with the pointer above the start gives a step of -1 in y;
                        // pointer below gives +1.
                        for (int i = selectedLetter.posY; i <= startPosY; i++)
                        {
                            letras[startPosX,i].image.color = corFundoMarcado;
                            letras[startPosX,i].text.color = corLetraMarcada;
                            
                        }
                        xVerifier = 0;
                        yVerifier = -1;
                        
                        wordLength = startPosY - selectedLetter.posY;
                        

                    }else if(selectedLetter.posX == startPosX && startPosY < selectedLetter.posY){
                        for (int i = startPosY; i <= selectedLetter.posY; i++)
                        {
                            letras[startPosX,i].image.color = corFundoMarcado;
                            letras[startPosX,i].text.color = corLetraMarcada;
                        xVerifier = 0;
                        yVerifier = 1;
                        wordLength = selectedLetter.posY - startPosY;


                        }
                    }

                    //Diagonal
                    else if(Mathf.Abs(selectedLetter.posX - startPosX) == Mathf.Abs(selectedLetter.posY - startPosY) && Mathf.Abs(selectedLetter.posX - startPosX) != 0){
                        // Equal nonzero offsets on both axes form a diagonal. For start (2,3) and
                        // pointer (5,0), raio is 3, xSign 1 and ySign -1, marking (2,3), (3,2),
                        // (4,1) and (5,0) with wordLength 3.
                        int raio = Mathf.Abs(selectedLetter.posX - startPosX);
                        int xSign = selectedLetter.posX > startPosX ? 1 : -1;
                        int ySign = selectedLetter.posY > startPosY ? 1 : -1;



                        for (int i = 0; i <= raio; i++)
                        {
                            letras[startPosX + xSign*i, startPosY + ySign * i].image.color = corFundoMarcado;
                            letras[startPosX + xSign*i, startPosY + ySign * i].text.color = corLetraMarcada;   
                        }
                        xVerifier = xSign;
                        yVerifier = ySign;
                        wordLength = raio;


                    }

                    //Error no movimento ()
                    else{

                        // Any cell off the eight lines, including the start cell itself, leaves
                        // only the start cell marked and sets wordLength 0, which the release step
                        // rejects.
                        foreach(LetraPalavrasCruzadas letra in letras){
                            letra.image.color = corFundoComum;
                            letra.text.color = corLetraComum;
                        }

                        letras[startPosX, startPosY].image.color = corFundoMarcado;
                        letras[startPosX, startPosY].text.color = corLetraMarcada;
                        xVerifier = 0;
                        yVerifier = 0;
                        wordLength = 0;
                    }
                    

                    



                    
                    
                }
            }
            
            else if(tentativa == string.Empty){
                // The button was released before any result: clear the highlights, then evaluate
                // the last line drawn.
                pressing = false; 

                foreach(LetraPalavrasCruzadas letra in letras){
                    letra.image.color = corFundoComum;
                    letra.text.color = corLetraComum;
                }

                // wordLength 0 means a single cell or an invalid line. Nothing is decided, and
                // tentativa stays empty, so the player can try again.
                if(wordLength < 1){
                    Debug.Log("Seleção errada de palavra");
                }else{
                    tentativa = string.Empty;
                    string tentativa2 = string.Empty;


                    // tentativa reads from the start cell toward the pointer, and tentativa2 reads
                    // the same cells back from the pointer. A word dragged from either end
                    // therefore matches: hidden "SOL" dragged from L to S gives "LOS" and "SOL".
                    for (int i = 0; i <= wordLength; i++)
                    {
                        tentativa += letras[startPosX + xVerifier * i , startPosY + yVerifier * i ].caractere;

                    }

                    for (int i = wordLength; i >= 0; i--)
                    {
                        tentativa2 += letras[startPosX + xVerifier * i , startPosY + yVerifier * i ].caractere;
                    }


                     Debug.Log("Jogador formou a palavra: " + tentativa);
                     Debug.Log("Jogador formou a palavra2: " + tentativa2);

                     // Letters are compared rather than positions, so any line that spells the
                     // word counts, even one made of random fill letters.
                     if(tentativa2 == palavra){
                         tentativa = tentativa2;
                     }

                    if(tentativa == palavra){
                        for (int i = 0; i <= wordLength; i++)
                        {
                            letras[startPosX + xVerifier * i , startPosY + yVerifier * i ].image.color = corFundoAcertou;
                            letras[startPosX + xVerifier * i , startPosY + yVerifier * i ].text.color = corLetraAcertou;
                        }

                        
                     
                        // The 2-second delay keeps the coloured line visible before the quiz moves
                        // on. tentativa is non-empty by now, so input stays blocked meanwhile.
                        Invoke("Success", 2f);



                        
                    }else{
                        for (int i = 0; i <= wordLength; i++)
                        {
                            letras[startPosX + xVerifier * i , startPosY + yVerifier * i ].image.color = corFundoErrou;
                            letras[startPosX + xVerifier * i , startPosY + yVerifier * i ].text.color = corLetraErrou;
                        }
                        Invoke("Fail", 2f);



                    }        
                }
            }

            

            
        }

    }


    void Success(){
        // The PlayerPrefs key is this object's name and is set to 1 after the first success. The
        // success event, carrying the fail count so far, is therefore sent once per key, while
        // GoSuccess runs every time.
        if(PlayerPrefs.GetInt(gameObject.name, 0) < 1){
            IDictionary<string, object> data = new Dictionary<string, object>();
            data.Add("Fails to go", GameQuizManager.instance.failNumber);
             Analytics.CustomEvent(gameObject.name + " success", data);
             PlayerPrefs.SetInt(gameObject.name, 1);
         }
        GameQuizManager.instance.GoSuccess();
    }
    
    void Fail(){

        // Each fail reports the attempted letters, the word, modo and failNumber + 1 before
        // calling GoFail.
        IDictionary<string, object> data = new Dictionary<string, object>();
        data.Add("Word tried", tentativa);
        data.Add("Right word", palavra);
        data.Add("Puzzle mode", modo);
        data.Add("Fail number", GameQuizManager.instance.failNumber + 1);
        Analytics.CustomEvent(gameObject.name + " Fail", data);





        GameQuizManager.instance.GoFail();
    }
    
}
