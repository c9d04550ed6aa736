/*
 * While grounded, the object spins about its up axis and, once more than 0.1 s has built up, casts
 * a 6 by 6 fan of rays from a point above itself; while airborne it only sinks. A ray reaching a
 * Player-tagged object, or any collision, sets isChase, and the following Update enables
 * ChaseScript, plays findMe, destroys a child Light and disables this script.
 */
using UnityEngine;

public class RayScript : MonoBehaviour
{
    private Ray ray;
    public float rotateSpeed = 200f;//旋转的速度
    private float power = -9.8f;//重力
    /// <summary>
    /// Added in world axes, not the object's own, so the ray origin does not turn with the spin.
    /// </summary>
    Vector3 height = Vector3.up * 2 + Vector3.right * 0.3f;//射线需要有一定高度 不能贴在地面上
    CharacterController CXKCtrl;//角色控制器组件
    RaycastHit hitInfo;
    float tempTime = 0; //检测射线的计算器
    public AudioClip findMe;

    [SerializeField]
    private bool isChase;

    // Start is called before the first frame update
    void Start()
    {
        CXKCtrl= GetComponent<CharacterController>();
    }

    // Update is called once per frame
    void Update()
    {
        tempTime += Time.deltaTime;


        if (CXKCtrl.isGrounded)
        {
            // 不考虑角色（参与者）+平台 +摄像机水平运动方向
            // 角色只有一个垂直下落速度 水平速度为0 水平运动由平台完成
            // 这一段就是与平台一起进行运动的代码
            transform.Rotate(transform.up, rotateSpeed * Time.deltaTime);

            if (tempTime > 0.1f)
            {
                RayCast();
                tempTime = 0; //检测射线的计算器
            }
            

        }
        else
        {
            // Constant downward speed of 9.8 units per second, not an accelerating fall.
            CXKCtrl.Move(Vector3.up * power * Time.deltaTime);
        }


        if (isChase)
        {
            // 添加追踪脚本组件
            gameObject.GetComponent<ChaseScript>().enabled = true;

            //雄鸡报晓
            AudioSource.PlayClipAtPoint(findMe, transform.position);

            //删除检查者的光源
            Destroy(gameObject.GetComponentInChildren<Light>());

            //移除这一段检索代码（本脚本）
            gameObject.GetComponent<RayScript>().enabled = false;

        }

    }

    void RayCast()
    {
        
        //在检查区里发射射线检测范围内有否角色 (射线大小10*10*30)
        for (float i = -3f; i < 3; i++)
        {
            for (float j = -3f; j < 3; j++)
            {
                Debug.DrawRay(transform.position + height, transform.forward * 30 + transform.up * j * 10 + transform.right * i * 10, Color.red);
                //射线方法
                //Physics.Raycast(射线起始位置，射线方向，out 碰撞信息变量，射线长度)
                if (Physics.Raycast(transform.position + height, transform.forward * 30 + transform.up * j * 10 + transform.right * i * 10, out hitInfo, 30))
                {
                    if (hitInfo.transform.tag == "Player")//若射中角色
                    {
                        //追踪模式会开启
                        isChase = true;
                        // Leaves on the first Player hit, skipping the remaining rays.
                        return;
                    }

                }
            }
        }

        
    }


    //碰到
    private void OnCollisionEnter(Collision collision)
    {
        isChase = true;
    }

}
