/*
 * Spawns enemies at random x and z from 1 to 231: ten at start, then one each time a timer runs
 * out, with the interval set by a difficulty dropdown. Each timed spawn raises
 * DataSaved.amountOfCXK. That count picks the prefab: the regular one while it is 10 or less, the
 * dark one above 10. At the highest difficulty, enemies spawn higher up and one roll in fifty
 * gives a boss, which is also counted in amountBossExist. Spawning stops once
 * ProjectController.isDie is true.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 按难度等级生成敌人
/// </summary>
public class IntantiateCXK : MonoBehaviour
{
    public GameObject CXK;
    public GameObject CXKDark;
    public GameObject CXKLargs;
    public Dropdown zhuoPuDang;
    float instantiateTime;
    float tempTime;
    int RangeCXK;
    // Start is called before the first frame update
    void Start()
    {
        // These ten are not counted here, because DataSaved.Start sets amountOfCXK to 10 itself.
        for(int i = 0; i < 10; i++)
        {
            Instantiate(CXK, new Vector3(Random.Range(1, 232), 70, Random.Range(1, 232)), new Quaternion(0, 0, 0, 0));
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (GameObject.Find("ProjectController").GetComponent<ProjectController>().isDie == false) { 
            if (zhuoPuDang.value == 0)
            {
                // A 1000-second interval means almost nothing spawns at the lowest setting.
                instantiateTime = 1000;
            }
            else if (zhuoPuDang.value == 1)
            {
                instantiateTime = 5;
            }
            else if (zhuoPuDang.value == 2)
            {
                instantiateTime = 3;
            }
            else if (zhuoPuDang.value == 3)
            {
                instantiateTime = 1;
            }
            else if (zhuoPuDang.value == 4)
            {
                instantiateTime = 0.5f;
            }
            // tempTime keeps running when the difficulty changes, so switching from 5 to 0.5
            // seconds after 3 seconds have passed spawns on the next frame.
            tempTime = tempTime + Time.deltaTime;
            if (tempTime > instantiateTime)
            {
                // Range(0, 50) returns 0 to 49, so only the value 10 picks the boss, a
                // one-in-fifty chance.
                RangeCXK = UnityEngine.Random.Range(0, 50);
                if (zhuoPuDang.value == 4)
                {
                    if (RangeCXK != 10)
                    {
                        if (GameObject.Find("emmm").GetComponent<DataSaved>().amountOfCXK <= 10)
                        {
                            Instantiate(CXK, new Vector3(Random.Range(1, 232), 200, Random.Range(1, 232)), new Quaternion(0, 0, 0, 0));
                        }
                        else
                        {
                            Instantiate(CXKDark, new Vector3(Random.Range(1, 232), 200, Random.Range(1, 232)), new Quaternion(0, 0, 0, 0));
                        }
                    }
                    else
                    {
                        Instantiate(CXKLargs, new Vector3(Random.Range(1, 232), 200, Random.Range(1, 232)), new Quaternion(0, 0, 0, 0));
                        GameObject.Find("emmm").GetComponent<DataSaved>().amountBossExist++;
                    }
                }
                else
                {
                    if (GameObject.Find("emmm").GetComponent<DataSaved>().amountOfCXK <= 10)
                    {
                        Instantiate(CXK, new Vector3(Random.Range(1, 232), 70, Random.Range(1, 232)), new Quaternion(0, 0, 0, 0));
                    }
                    else
                    {
                        Instantiate(CXKDark, new Vector3(Random.Range(1, 232), 70, Random.Range(1, 232)), new Quaternion(0, 0, 0, 0));
                    }
                }
               
                        // This runs for every spawn, bosses included, which matches HPScript
                        // lowering amountOfCXK when a boss dies.
                        GameObject.Find("emmm").GetComponent<DataSaved>().amountOfCXK++;
                        tempTime = 0;
            }
        }
    }
}
