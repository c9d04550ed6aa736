/*
 * On start, reads the level time from Clock and three counts from DataSaved on the object "emmm",
 * and writes them as four labeled lines into this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResultScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Culling mask 8 is bit 3, so the added camera renders only layer 3.
        GameObject.Find("Grandfather").AddComponent<Camera>();
        GameObject.Find("Grandfather").GetComponent<Camera>().cullingMask = 8;

        //关卡时间
        float levelTime =GameObject.Find("Clock").GetComponent<Clock>().totalTime;
        
        //获取未收集的情报
        int ammountOfHan = GameObject.Find("emmm").GetComponent<DataSaved>().amountOfHan;

        //杀敌数量
        int ammountOfSkill = GameObject.Find("emmm").GetComponent<DataSaved>().amountSkill;

        //击杀Boss数量
        int ammountOfBossDie = GameObject.Find("emmm").GetComponent<DataSaved>().amountBossDie;
        

        this.gameObject.GetComponent<Text>().text
            = "时间：" + levelTime + "秒\n"
            + "未获得情报：" + ammountOfHan + "\n"
            + "杀敌数量：" + ammountOfSkill + "\n"
            + "击杀Boss数：" + ammountOfBossDie ;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

}
