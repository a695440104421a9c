using UnityEngine;

/// <summary>
/// This behaviour does nothing: Start and Update are empty.
/// </summary>
public class ContadorEsferas : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
