/*
 * Routes a scene change through the quiz manager's GoOtherScene.
 */
using UnityEngine;

public class baseChangeScene : MonoBehaviour {
    public void changeScene(string sceneName)
    {
        GameQuizManager.instance.GoOtherScene(sceneName);
    }
}
