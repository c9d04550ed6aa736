/*
 * Moves an enemy toward the object named Player with a CharacterController, turns it to face the
 * player, and lowers the player's HPScript health while it is close, and balls hitting the enemy
 * lower its own health. The tag picks the variant: "cxk" enemies speed up with the Slider value
 * and hurt within 2 units, and "Boss" enemies start 10 faster and hurt within 20 units. Nothing
 * moves once ProjectController.isDie is true.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 追踪主角，主要是Player位置传过来
/// </summary>
public class ChaseScript : MonoBehaviour
{
    CharacterController CXKCtrl;
    public GameObject player;
    private float power = -9.8f;//重力
    public float moveSpeed = 15;//移动速度
    public float rotateSpeed = 200;//旋转速度
    Vector3 distance;
    Vector3 distanceUnit;
    Vector3 Vmotion;
    public AudioClip hurtCXK;
    public AudioClip hurtHero;
    public Slider slider;
    float sliderValue;
    float acceleration;
    // Start is called before the first frame update
    void Start()
    {
        if(this.gameObject.tag == "Boss")
        {
            moveSpeed += 10;
        }
        CXKCtrl = GetComponent<CharacterController>();
        player = GameObject.Find("Player");
        slider = GameObject.Find("Slider").GetComponent<Slider>();
    }

    // Update is called once per frame
    void Update()
    {
        if (GameObject.Find("ProjectController").GetComponent<ProjectController>().isDie == false) {
            sliderValue = GameObject.Find("Slider").GetComponent<Slider>().value;
            // acceleration keeps growing every frame and is added to moveSpeed until it reaches
            // the 30 * slider cap, so the speed climbs faster over time: with slider 1, the first
            // frames add 0.01, then 0.02, then 0.03.
            acceleration += sliderValue * 0.01f;
            if (this.gameObject.tag == "cxk" && moveSpeed < 30 * sliderValue)
            {
                moveSpeed += acceleration;
            }
            Vmotion = Vector3.zero;//移动量
            if (CXKCtrl.isGrounded)
            {
                distance = player.transform.position - CXKCtrl.transform.position;
                distanceUnit = distance / (distance.magnitude);
                // The step is per frame and not scaled by Time.deltaTime, so moveSpeed 15 moves
                // 0.15 units each frame.
                Vmotion += distanceUnit * moveSpeed / 100;
                this.transform.LookAt(player.transform);
                if (this.gameObject.tag == "cxk")
                {
                    if (distance.magnitude < 2)
                    {
                        // This runs every frame while in range, so contact drains 1 HP per frame.
                        player.GetComponent<HPScript>().HP -= 1;
                        AudioSource.PlayClipAtPoint(hurtHero, this.transform.position);
                    }

                }
                else if (this.gameObject.tag == "Boss")
                {
                    if (distance.magnitude < 20)
                    {
                        player.GetComponent<HPScript>().HP -= 2;
                        AudioSource.PlayClipAtPoint(hurtHero, this.transform.position);
                    }
                }
            }
            else
            {
                // Vmotion is reset each frame, so a falling enemy moves down by one gravity step
                // per frame instead of speeding up.
                Vmotion.y += power * Time.deltaTime;//下落
            }
            CXKCtrl.Move(Vmotion);//移动
        }
    }
    private void OnCollisionEnter(Collision hit)
    {
        if (hit.gameObject.tag == "ball")
        {
            if (this.gameObject.tag == "cxk") {
                this.gameObject.GetComponent<HPScript>().HP -= 15;
                AudioSource.PlayClipAtPoint(hurtCXK, this.transform.position);
            }
            else
            {
                // Against 100 HP and the death check below 1, a "cxk" enemy dies on the 7th ball
                // hit, while a Boss needs 199 hits.
                this.gameObject.GetComponent<HPScript>().HP -= 0.5f;
            }
        }
    }

}
