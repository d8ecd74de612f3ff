/*
 * Moves a projectile toward the target that a turret gives it. On contact it takes its damage from
 * the EnemyBase it hits, leaves a short-lived hit effect and removes itself.
 */
using UnityEngine;

public class BulletBase : MonoBehaviour
{
    public Transform currentTarget;
    public GameObject effect;
    public float bulletSpeed;
    public float bullet伤害;

    

    private void Update()
    {
        //如果子弹只有传过来的目标不为空才可以调用
        if (currentTarget != null)
        {
            //子弹开始的位置运动到当前目标的位置子弹的速度
            transform.position=Vector3.MoveTowards(transform.position, currentTarget.position,Time.deltaTime * bulletSpeed);
        }

        // Runs in the same frame as the move. Once the target's object is destroyed, Unity's null
        // check on the Transform is true, so the bullet is removed rather than left flying without
        // a target.
        if(currentTarget == null)
        {
            //如果当前目标具体为 0  则销毁掉自。
            Destroy(this.gameObject);
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        other.GetComponent<EnemyBase>().health -= bullet伤害;
        
        //设置一个特效 并且需要把特效删掉 但是在删除时首先需要克隆一个 销毁掉克隆体
        GameObject effectClone=Instantiate(effect,other.transform);
        // Parenting makes the effect follow the hit object, and this line places it where the
        // bullet made contact rather than at that object's origin.
        effectClone.transform.position= transform.position;
        
        //子弹消失后 特效生成后自动爆炸 过 xx 销毁
        Destroy (effectClone, 0.5f);
        
        //删掉子弹
        Destroy (this.gameObject);
    }
}
