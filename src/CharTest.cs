using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 角色基础动作
/// </summary>
public class CharTest : MonoBehaviour
{
    private CharacterController charCtrl;
    private float power = -9.8f;//重力
    public float moveSpeed = 12;//移动速度
    public float rotateSpeed = 200;//旋转速度

    public GameObject basketball;
    private int hP;


    // Start is called before the first frame update
    void Start()
    {
        charCtrl = this.GetComponent<CharacterController>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 motion = Vector3.zero;//移动量
        // Input only steers on the ground. In the air, motion holds just the gravity term, so the
        // character falls without turning or moving.
        if (charCtrl.isGrounded)
        {
            HandleMove(out motion);//移动
        }
        else
        {
            // Motion is rebuilt every frame, so the fall is a constant -9.8 * deltaTime per frame
            // and does not build up.
            motion.y += power * Time.deltaTime;//下落
        }
        charCtrl.Move(motion);//移动
    }

    /// <summary>
    /// 根据输入获取角色标准移动
    /// </summary>
    private void HandleMove(out Vector3 motion)
    {
        motion = Vector3.zero;
        float h = Input.GetAxis("Horizontal");//获得输入量A1:-1D1
        float v = Input.GetAxis("Vertical");//获得输入量W1:-1S1
        if (h != 0 || v != 0)
        {
            //绕Y轴 旋转角度 旋转速度* 帧距
            this.transform.Rotate(Vector3.up, h * rotateSpeed * Time.deltaTime);
            //角色方向移动 速度 每一帧
            motion = this.transform.forward * v * moveSpeed * Time.deltaTime;
        }
    }
    private void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // Touching an Item takes 100 from its starting 100 HP, so HPScript counts it as collected
        // on its next physics step.
        if(hit.transform.tag == "Item")
        {
            hit.transform.GetComponent<HPScript>().HP -= 100;
        }
        if (hit.transform.tag == "Buff")
        {
            this.gameObject.GetComponent<HPScript>().HP += 30;
            Destroy(hit.gameObject);
        }
    }
    private void OnCollisionEnter(Collision collision)
    {
        if(collision.transform.tag == "Item")
        {
            Destroy(collision.gameObject);
            GameObject.Find("emmm").GetComponent<DataSaved>().amountOfHan--;
        }
    }

}
