/*
 * Persistent quiz driver that walks the children of questionBoard in order and shows one at a
 * time. Each question's script calls GoSuccess to advance, or GoFail to save an incremented fail
 * count to PlayerPrefs and load the Fail scene. Running past the last child loads the End scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class GameQuizManager : MonoBehaviour
{
    public static GameQuizManager instance;
    public GameObject questionBoard;
    public int failNumber;
    /// <summary>
    /// Starts at -1 so that the first NextQuestion, called from Start, shows child 0.
    /// </summary>
    int questionIndex = -1;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            // A second manager from a reloaded scene removes itself, so the original and its
            // question index remain.
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
        // The board is kept across scene loads along with the manager, so it stays available when
        // other scenes load.
        DontDestroyOnLoad(questionBoard);
    }

    public void Start()
    {
        failNumber = PlayerPrefs.GetInt("failNumber", 0);
        NextQuestion();
    }

    public void GoFail()
    {
        failNumber++;
        PlayerPrefs.SetInt("failNumber", failNumber);
        SceneManager.LoadScene("Fail");
    }

    public void GoSuccess()
    {
        NextQuestion();
    }

    void NextQuestion()
    {
        // Hiding every child first leaves only the new question active.
        HideQuestion();
        questionIndex++;
        if (questionIndex < questionBoard.transform.childCount)
        {
            questionBoard.transform.GetChild(questionIndex).gameObject.SetActive(true);
        }
        else
        {
            // the game is over
            EndQuiz();
        }
    }

    void EndQuiz()
    {
        SceneManager.LoadScene("End");
    }

    void HideQuestion()
    {
        for (var i=0; i<questionBoard.transform.childCount; i++)
        {
            questionBoard.transform.GetChild(i).gameObject.SetActive(false);
        }
    }
    public void GoOtherScene(string nomeScene)
    {
        SceneManager.LoadScene(nomeScene);
    }
}
