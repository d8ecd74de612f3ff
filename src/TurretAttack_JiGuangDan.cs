/*
 * Same pattern with the 激光弹 resources. Bullets fly at 50, with a 0.05 s interval and 1.5 damage.
 */
using UnityEngine;

public class TurretAttack_JiGuangDan : TurretAttack_BulletBase
{
    private void Start()
    {
        muzzleObject = Resources.Load<GameObject>("Bullets/03Bullet_激光弹/激光弹Muzzle");
        bulletObject = Resources.Load<GameObject>("Bullets/03Bullet_激光弹/激光弹Bullet");
        muzzleAudioClip =Resources.Load<AudioClip>("Bullets/03Bullet_激光弹/激光弹Audio");

        bulletSpeed = 50f;
        fireRate = 0.05f;
        bullet伤害 = 1.5f;
    }
}
