/*
 * Calls GoFail when the entering collider's PolygonCollider2D is tagged poder.
 */
using UnityEngine;

public class HitPoderGohan : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<PolygonCollider2D>().tag == "poder")
        {
            GameQuizManager.instance.GoFail();
        }
    }
}
