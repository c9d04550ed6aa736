using UnityEngine;
using UnityEngine.UI;
public class Clock : MonoBehaviour
{
    public float totalTime;
    int minutes;//分钟
    int seconds;//秒
    public Text clock;
    private int hP;
    

    // Start is called before the first frame update
    void Start()
    {
        totalTime = 0;
        minutes = 0;
        seconds = 0;
    }

    // Update is called once per frame
    void Update()
    {
        totalTime += Time.deltaTime;
        // The cast truncates first, so 125.7 s shows minutes 2 and seconds 5.
        minutes = (int)totalTime / 60;
        seconds = (int)(totalTime - minutes * 60);
        clock.text = "总时间：" + minutes + " : " + seconds;
    }
}
