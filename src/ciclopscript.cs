/*
 * Sets isright to false when touching a BoxCollider2D tagged miss, and to true for one named
 * right; other contacts leave it unchanged.
 */
using UnityEngine;

public class ciclopscript : MonoBehaviour {
    public bool isright;

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.GetComponent<BoxCollider2D>().tag == "miss")
       {
            isright = false;
       }
        else if (col.GetComponent<BoxCollider2D>().name == "right")
       {
            isright = true;
       }
    }
}
