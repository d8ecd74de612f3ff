/*
 * Heavy-shot setup using the 聚合炮 resources: one 10-damage bullet at speed 15 every 0.5 s, about 20
 * damage per second.
 */
using UnityEngine;

public class TurretAttack_JuHePao : TurretAttack_BulletBase
{
    // Start is called before the first frame update
    void Start()
    {
        muzzleObject = Resources.Load<GameObject>("Bullets/02Bullet_聚合炮/聚合炮Muzzle");
        bulletObject = Resources.Load<GameObject>("Bullets/02Bullet_聚合炮/聚合炮Bullet");
        muzzleAudioClip = Resources.Load<AudioClip>("Bullets/02Bullet_聚合炮/聚合炮Audio");
        
        bulletSpeed = 15f;
        fireRate = 0.5f;
        bullet伤害 = 10f;
    }
}
