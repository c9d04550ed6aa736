/*
 * Keeps a health value for players, enemies and pickups and checks it every physics step. Below 1,
 * the tag decides what happens: "cxk" and "Boss" update the kill counters on DataSaved, "Item"
 * lowers the pickup count, and any other tag counts as the player dying, which shows the canvas,
 * sets ProjectController.isDie and removes Terrain. The object is then destroyed. While still
 * alive, "cxk" and "Boss" objects lose child parts as health falls: the left arm below 60, the
 * right arm below 40 and the head below 11.
 */
using UnityEngine;

public class HPScript : MonoBehaviour
{
    [SerializeField]
    private float hP;
    public AudioClip heroDie;
    public AudioClip cxkDie;
    public AudioClip getItem;
    bool isDestroyRightArm;
    bool isDestroyLeftArm;
    bool isDestroyHead;
    public GameObject win01Canvas;
    public float HP
    {
        get { return hP; }
        set { hP = value; }
    }
    // Start is called before the first frame update
    void Start()
    {
        // This overrides the serialized value, so every object starts at 100.
        HP = 100;
    }

    void FixedUpdate()
    {
        // The check is below 1 rather than at 0, so a fractional remainder such as 0.5 after boss
        // hits also counts as dead.
        if (hP < 1)
        {
            if (this.gameObject.tag == "cxk")
            {
                AudioSource.PlayClipAtPoint(cxkDie, this.transform.position);
                GameObject.Find("emmm").GetComponent<DataSaved>().amountOfCXK--;
                GameObject.Find("emmm").GetComponent<DataSaved>().amountSkill++;
            }
            else if (this.gameObject.tag == "Boss")
            {
                AudioSource.PlayClipAtPoint(cxkDie, this.transform.position);
                GameObject.Find("emmm").GetComponent<DataSaved>().amountOfCXK--;
                GameObject.Find("emmm").GetComponent<DataSaved>().amountSkill++;
                GameObject.Find("emmm").GetComponent<DataSaved>().amountBossExist--;
                GameObject.Find("emmm").GetComponent<DataSaved>().amountBossDie++;
            }
            else if (this.gameObject.tag == "Item")
            {
                AudioSource.PlayClipAtPoint(getItem, this.gameObject.transform.position);
                GameObject.Find("emmm").GetComponent<DataSaved>().amountOfHan--;
            }
            else
            {
                Instantiate(win01Canvas);
                GameObject.Find("ProjectController").GetComponent<ProjectController>().isDie = true;
                Destroy(GameObject.Find("Terrain"));
            }
            // Destroy waits for the end of the frame, and a slow frame runs several physics steps,
            // so the script is disabled here to count each object once.
            Destroy(this.gameObject);
            this.enabled = false;
        }
        else
        {
            if ((this.gameObject.tag == "cxk" || this.gameObject.tag == "Boss"))
            {
                if (!isDestroyLeftArm && hP < 60)
                {
                    // The object needs at least eight children, because indices 0 to 7 are read
                    // directly.
                    for (int i = 0; i < 8; i++)
                    {
                        if (this.gameObject.transform.GetChild(i).name == "LeftArm")
                        {
                            Destroy(this.gameObject.transform.GetChild(i).gameObject);
                            isDestroyLeftArm = true;
                        }
                    }
                    // Each step removes at most one part. A drop from 70 to 5 takes three steps:
                    // the left arm goes in the first, the right arm in the second, and the head in
                    // the third.
                    return;
                }
                else
                {
                    if (!isDestroyRightArm && hP < 40)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            if (this.gameObject.transform.GetChild(i).name == "RightArm")
                            {
                                Destroy(this.gameObject.transform.GetChild(i).gameObject);
                                isDestroyRightArm = true;
                                return;
                            }
                        }
                        return;
                    }
                }
                if (!isDestroyHead && hP < 11)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        if (this.gameObject.transform.GetChild(i).name == "Head")
                        {
                            Destroy(this.gameObject.transform.GetChild(i).gameObject);
                            isDestroyHead = true;
                            return;
                        }
                    }
                }
            }
        }
    }
}
