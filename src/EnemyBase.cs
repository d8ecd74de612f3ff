/*
 * Moves a spawned enemy forward each frame while it turns toward its current waypoint, and
 * switches to the next waypoint once within 0.1 units. Reaching the last waypoint or dropping to
 * zero health destroys it. Awake finds the waypoints under two scene objects by name. GameManager
 * sets 哪侧, health and speedWalk only after AddComponent has already run Awake, so those fields are
 * first read in Update.
 */
using UnityEngine;

/// <summary>
/// Walks one of two routes of waypoints, chosen by 哪侧, and pays out currency when its health
/// drops to zero.
/// </summary>
public class EnemyBase : MonoBehaviour
{
    //找到传传过来的路线上的点 transform
    private Transform[] array路线左侧;
    private Transform[] array路线右侧;

    //索引
    private int index左侧 = 0;
    private int index右侧 = 0;

    //对应的路线上的点
    private Transform currentTarget左侧;
    private Transform currentTarget右侧;

    //丧尸的速度
    public float speedWalk;
    //判断丧尸是从左侧出现还是右侧出现
    public string 哪侧;
    //血量
    public float health;

    
    
    private void Awake()
    {
        //路线上的点为 Enemy路线左侧/Enemy路线右侧 下的子物体
        array路线左侧 = GameObject.Find("Enemy路线左侧").transform.GetComponentsInChildren<Transform>();
        array路线右侧 = GameObject.Find("Enemy路线右侧").transform.GetComponentsInChildren<Transform>();

        //根据索引得到路线上的第一个点
        currentTarget左侧 = array路线左侧[index左侧];
        currentTarget右侧 = array路线右侧[index右侧];
    }

    private void Update()
    {
        // Health is checked before moving. Only a kill here pays one 元宝 and counts a death; an
        // enemy removed at the route end pays nothing. Destroy is deferred to the end of the
        // frame, so Move still runs once more.
        if (health <= 0)
        {
            GameManager.Instance.当前元宝数量 += 1;
            GameManager.Instance.当前关卡敌人死亡数量 += 1;
            Destroy(this.gameObject);
        }

        Move();
    }

    private void Move()
    {
        //自身向前移动
        transform.Translate(0, 0, speedWalk*Time.deltaTime);

        // The comparison is exact: any 哪侧 value other than "Left" or "Right" makes the enemy walk
        // straight ahead and never turn.
        if (哪侧 == "Left")
        {
            //面对前面的物体
            transform.LookAt(currentTarget左侧);
            //if距离小于0.1时 索引自增 currenttarget到新
            //if 索引等于左侧大小时 销毁
            if (Vector3.Distance(transform.position, currentTarget左侧.position) < 0.1f)
            {
                // Example: a route root with four child points gives five entries, and the enemy
                // is destroyed when it reaches index 4.
                if (index左侧 == array路线左侧.Length - 1)
                {
                    Destroy(this.gameObject);
                }
                else
                {
                    index左侧 += 1;
                    currentTarget左侧 = array路线左侧[index左侧];
                }
            }
        }

        if (哪侧 == "Right")
        {
            transform.LookAt(currentTarget右侧);
            
            if (Vector3.Distance(transform.position, currentTarget右侧.position) < 0.1f)
            {
                if (index右侧 == array路线右侧.Length - 1)
                {
                    Destroy(this.gameObject);
                }
                else
                {
                    index右侧 += 1;
                    currentTarget右侧 = array路线右侧[index右侧];
                }
            }
        }
    }
}
