using UnityEngine;

public class ProjectController : MonoBehaviour
{
    /// <summary>
    /// This is set true on player death. Chasing, spawning and the HP readout halt while it is
    /// true.
    /// </summary>
    public bool isDie;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
