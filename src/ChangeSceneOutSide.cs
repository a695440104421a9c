/*
 * Loads the named scene directly, without going through the quiz manager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeSceneOutSide : MonoBehaviour {

    public void changeScene(string nomeScene)
    {
        SceneManager.LoadScene(nomeScene);
    }
}
