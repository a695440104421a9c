/*
 * Fails the question when touching a trigger tagged Obstaculo and succeeds on one named Esfera,
 * reading both the tag and the name from the other object's PolygonCollider2D.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class InterativaNave : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<PolygonCollider2D>().tag == "Obstaculo")
        {
            GameQuizManager.instance.GoFail();
        }
        else
        {
            if (col.GetComponent<PolygonCollider2D>().name == "Esfera")
            {
                GameQuizManager.instance.GoSuccess();
            }
        }
    }
}
