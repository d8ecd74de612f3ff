/*
 * Bullet turret that loads the 幽灵炮 resources, with the same speed 15, 0.5 s interval and 10 damage
 * as 聚合炮 and 流火炮.
 */
using UnityEngine;

public class TurretAttack_YouLingPao : TurretAttack_BulletBase
{
    // Start is called before the first frame update
    void Start()
    {
        muzzleObject = Resources.Load<GameObject>("Bullets/05Bullet_幽灵炮/幽灵炮Muzzle");
        bulletObject = Resources.Load<GameObject>("Bullets/05Bullet_幽灵炮/幽灵炮Bullet");
        muzzleAudioClip = Resources.Load<AudioClip>("Bullets/05Bullet_幽灵炮/幽灵炮Audio");
        
        bulletSpeed = 15f;
        fireRate = 0.5f;
        bullet伤害 = 10f;
    }
}
