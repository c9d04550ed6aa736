/*
 * Holds the scene's shared counters for enemies, pickups, kills and bosses. Other scripts change
 * them through the object named "emmm". Every physics step it checks the win conditions and copies
 * the counters into the UI texts. Start sets the counts to 10 enemies and 5 pickups.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// 设置游戏场景中的目标变量
/// </summary>
public class DataSaved : MonoBehaviour
{
    /// <summary>
    /// cxk的剩余数量
    /// </summary>
    public int amountOfCXK;
    /// <summary>
    /// 回血道具的剩余数量
    /// </summary>
    public int amountOfHan;
    /// <summary>
    /// 用来展示杀敌数量
    /// </summary>
    public Text skilText;
    /// <summary>
    /// 用来展示CXK数量
    /// </summary>
    public Text CXKText;
    public Text ItemText;
    public Text HP;
    public Text BossExist;
    public Text BossDie;
    /// <summary>
    /// 用来计算杀敌数量
    /// </summary>
    public int amountSkill;
    public int amountBossExist;
    public int amountBossDie;
    // Start is called before the first frame update
    void Start()
    {
        
        amountOfCXK = 10;
        amountOfHan = 5;
        amountSkill = 0;
        amountBossDie = 0;
        amountBossExist = 0;
    }

    /// <summary>
    /// When amountOfHan reaches 0 the scene changes: to Win02 if amountOfCXK is also 0, otherwise
    /// to Win01.
    /// </summary>
    void FixedUpdate()
    {
        //胜利条件1
        if (amountOfHan == 0 && amountOfCXK == 0)
        {
            SceneManager.LoadScene("Win02");
        }
        //胜利条件2
        else if(amountOfHan == 0)
        {
            SceneManager.LoadScene("Win01");
        }
        CXKText.text = "剩余敌人数量: " + amountOfCXK;
        ItemText.text = "剩余道具数量: " + amountOfHan;
        skilText.text = "杀敌：" + amountSkill;
        if (GameObject.Find("ProjectController").GetComponent<ProjectController>().isDie == false)
        {
            // This is skipped once isDie is set, because HPScript destroys the dying object in the
            // same step that sets it.
            HP.text = "HP: " + GameObject.Find("Player").GetComponent<HPScript>().HP;
        }
        BossExist.text = "剩余Boss: " + amountBossExist;
        BossDie.text = "击杀Boss: " + amountBossDie;
    }
}
