/*
 * Drags parentTransform rather than this object and keeps the grab offset, so the group follows
 * the cursor without jumping.
 */
using UnityEngine;

public class DragGroup : MonoBehaviour
{
    public Transform parentTransform;
    [SerializeField]
    private bool disableColliders;

    private Vector3 mouseOffset;

    public void OnMouseDrag()
    {
        // A depth of 10 places the cursor point 10 units in front of the camera, the same depth
        // that OnMouseDown uses for the offset.
        parentTransform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f)) + mouseOffset;
    }

    public void OnMouseDown()
    {
        mouseOffset = this.parentTransform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));
        if (disableColliders)
        {
            // Colliders are gathered from this object's own parent, which need not be
            // parentTransform; with disableColliders set, they stay off from press until release.
            Collider2D[] ColList = this.transform.parent.GetComponentsInChildren<Collider2D>();
            foreach (Collider2D col in ColList)
            {
                col.enabled = false;
            }
        }
    }

    public void OnMouseUp()
    {
        if (disableColliders)
        {
            Collider2D[] Col2List = this.transform.parent.GetComponentsInChildren<Collider2D>();
            foreach (Collider2D col2 in Col2List)
            {
                col2.enabled = true;
            }
        }
    }
}
