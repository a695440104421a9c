using UnityEngine;

public class TimeEvent : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The puzzle succeeds automatically 10 seconds after this object starts.
        Invoke("funcaoAexecutar", 10f);
    }
    void funcaoAexecutar()
    {
        GameQuizManager.instance.GoSuccess();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
