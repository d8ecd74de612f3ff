/*
 * Aims the turret at one enemy picked at random from those inside its trigger collider, and picks
 * again only once the current target is null.
 */
using System.Collections.Generic;
using UnityEngine;

public class TurretLook : MonoBehaviour
{

    //用于储存此范围内的所有transform
    public List<Transform> list范围内敌人 = new List<Transform>();

    //锁定的目标
    public Transform currentTarget;

    // Update is called once per frame
    void Update()
    {
        //移除位置，防止报错
        for (int i = list范围内敌人.Count - 1; i >= 0; i--)
        {
            // Walking backwards lets RemoveAt drop destroyed entries without skipping the next
            // one.
            if (list范围内敌人[i] == null)
            {
                list范围内敌人.RemoveAt(i);
            }
        }

        //当前范围内是否有敌人
        if (list范围内敌人.Count > 0)
        {
            //currentTarget为空的情况下，才重新随机一个敌人
            if (currentTarget == null)
            {
                currentTarget = list范围内敌人[Random.Range(0, list范围内敌人.Count)];
            }

            //防止报错
            if (currentTarget != null)
            {
                transform.LookAt(currentTarget);
            }
        }
    }

    //添加目标，可瞄准的范围就是物体的collider大小
    private void OnTriggerStay(Collider other)
    {
        // The enemy's child named HitPoint is stored rather than the enemy, and Contains stops it
        // from being added again on every physics step.
        if (!list范围内敌人.Contains(other.transform.Find("HitPoint")))
        {
            list范围内敌人.Add(other.transform.Find("HitPoint"));
        }
    }
}
