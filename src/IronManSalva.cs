/*
 * Touching an object tagged naves fails the question and touching one named energia succeeds. If
 * energia has not been reached 24 seconds after Start, the question fails.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IronManSalva : MonoBehaviour {

    /// <summary>
    /// Set on success so the timed check does not also fail.
    /// </summary>
    bool ganhou = false;
    void Start () {
        Invoke("tempovitoria", 24.0f);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<PolygonCollider2D>().tag == "naves")
        {
            GameQuizManager.instance.GoFail();
        }
        else
        {
            if (col.GetComponent<PolygonCollider2D>().name == "energia")
            {
                ganhou = true;
                GameQuizManager.instance.GoSuccess();
            }
        }
    }

    void tempovitoria()
    {
        if (ganhou == false)
        {
            GameQuizManager.instance.GoFail();
        }
        else
        { }
    }
}
