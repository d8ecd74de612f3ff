/*
 * Machine-gun setup for the bullet base, using the 机关枪 resources. It fires 1.5-damage bullets at
 * speed 30 every 0.05 s, about 30 damage per second.
 */
using UnityEngine;

public class TurretAttack_JiGuanQiang : TurretAttack_BulletBase
{
    private void Start()
    {
        //固定共用属性 在这里完成修改赋值 给基类的属性 
        muzzleObject = Resources.Load<GameObject>("Bullets/01Bullet_机关枪/机关枪Muzzle");
        bulletObject = Resources.Load<GameObject>("Bullets/01Bullet_机关枪/机关枪Bullet");
        muzzleAudioClip = Resources.Load<AudioClip>("Bullets/01Bullet_机关枪/机关枪Audio");
        
        //独有属性
        bulletSpeed = 30f;
        fireRate = 0.05f;
        bullet伤害 = 1.5f;
        
    }
}
