using UnityEngine;

/// <summary>
/// The player moves by how far the pointer has travelled since the press, so it doesn't snap to the
/// pointer.
/// </summary>
public class LookAtClickPoint2d : MonoBehaviour
{
    public GameObject player;

    // Variables to store information about dragging.
    private bool dragging = false;
    private Vector3 mouseStartPos;
    private Vector3 playerStartPos;

    // Update is called once per frame
    void Update()
    {
        // Any press anywhere on screen starts a drag. There is no hit test on the player.
        if (Input.GetMouseButtonDown(0))
        {   // If I press mouse button down...
            dragging = true;
            // Save where the mouse clicked on the world.
            mouseStartPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0f));
            // Save where the player transform is.
            playerStartPos = player.transform.position;
        }
        else if (Input.GetMouseButtonUp(0))
        {   // If I let go...
            dragging = false;
        }

        // For example, a press at (1,1) dragged to (3,2) moves the player by (2,1) from its
        // starting position.
        if (dragging)
        {   // If the mouse is down, move the player.
            // Get current world position of the mouse;
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0f));
            // Get the difference between this position and start.
            Vector3 mouseDiff = mousePos - mouseStartPos;
            // Move the object to the drag location.
            player.transform.position = playerStartPos + mouseDiff;
        }
    }
}
