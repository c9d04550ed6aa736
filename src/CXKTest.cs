using UnityEngine;

/// <summary>
/// 角色基础动作
/// </summary>
public class CXKTest : MonoBehaviour
{
    private CharacterController charCtrl;
    private float power = -9.8f;//重力
    public float moveSpeed = 25;//移动速度
    private float rotateSpeed = 100;//旋转速度
    /// <summary>
    /// 判断是不是发现了主角
    /// </summary>
    public bool isFind;

    // Start is called before the first frame update
    void Start()
    {
        charCtrl = this.GetComponent<CharacterController>();
    }
    // Update is called once per frame
    void Update()
    {
        Vector3 motion = Vector3.zero;//移动量
        // The move is always zero, so this character never travels.
        charCtrl.Move(motion);//移动
    }
}
