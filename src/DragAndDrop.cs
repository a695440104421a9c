/*
 * Lets the player drag this object with the mouse and keeps the grab offset, so the object does
 * not snap to the cursor. When disableColliders is set, every Collider2D under the parent, this
 * one included, stays off from press until release.
 */
using UnityEngine;

public class DragAndDrop : MonoBehaviour
{
    private Vector3 mouseOffset;

    [SerializeField]
    private bool disableColliders;


    public void OnMouseDrag()
    {
        // A depth of 10 turns the cursor into a world point 10 units in front of the camera, the
        // same depth that OnMouseDown uses.
        transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f)) + mouseOffset;
    }

    public void OnMouseDown()
    {
        mouseOffset = this.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));
        if(disableColliders)
        {
            Collider2D[] ColList = this.transform.parent.GetComponentsInChildren<Collider2D>();
            foreach (Collider2D col in ColList)
            {
                col.enabled = false;
            }
        }

    }

    public void OnMouseUp()
    {
        if(disableColliders)
        {
            Collider2D[] Col2List = this.transform.parent.GetComponentsInChildren<Collider2D>();
            foreach (Collider2D col2 in Col2List) {
                col2.enabled = true;
            }
        }

    }
}
