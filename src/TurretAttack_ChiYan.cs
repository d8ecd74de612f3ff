/*
 * Laser turret that loads the 赤炎激光炮 resources. The base class keeps the beam drawn. This class
 * deals damage on its own timer: 2 health every 0.1 seconds, about 20 per second.
 */
using UnityEngine;

public class TurretAttack_ChiYan : TurretAttack_LaserBase
{
    private float attackRate = 0.1f;
    private float attackNext;

    void Start()
    {
        muzzleObject = Resources.Load<GameObject>("Bullets/06Bullet_赤炎激光炮/赤炎激光炮Muzzle");
        bulletObject = Resources.Load<GameObject>("Bullets/06Bullet_赤炎激光炮/赤炎激光炮Bullet");
        effectObject = Resources.Load<GameObject>("Bullets/06Bullet_赤炎激光炮/赤炎激光炮Effect");
        muzzleAudioClip = Resources.Load<AudioClip>("Bullets/06Bullet_赤炎激光炮/赤炎激光炮Audio");
    }


    public override void Update()
    {
        //继承基类的 激光塔 调用 update方法
        base.Update();

        
        //激光塔的伤害与别的不同
        if (transform.parent.GetComponent<TurretLook>().currentTarget != null && Time.time > attackNext)
        {
            // Damage goes to the EnemyBase on the target's parent, not on the target Transform
            // itself.
            transform.parent.GetComponent<TurretLook>().currentTarget.parent.GetComponent<EnemyBase>().health -= 2f;
            attackNext = Time.time + attackRate;
        }
    }
}
