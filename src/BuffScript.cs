using UnityEngine;

/// <summary>
/// Buff产生时间30s
/// </summary>
public class BuffScript : MonoBehaviour
{
    float time;
    public GameObject obj;
    // Start is called before the first frame update
    void Start()
    {
        time = 0;
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;
        // Every 30 seconds one obj drops at a random spot 100 units up, then the count restarts.
        if(time > 30)
        {
            Instantiate(obj, new Vector3(UnityEngine.Random.Range(1, 232), 100, UnityEngine.Random.Range(1, 232)), Quaternion.identity);
            time = 0;
        }
    }
}
