/*
 * Fires projectiles at the target chosen by the parent's TurretLook. While a target exists, each
 * elapsed fire interval spawns a brief muzzle flash, a bullet carrying the target, speed and
 * damage, and the firing sound. Subclasses fill in the prefabs, clip and numbers in Start.
 */
using UnityEngine;

public class TurretAttack_BulletBase : MonoBehaviour
{
    private Transform muzzle;
    private AudioSource muzzleAudio;
    
    
    protected GameObject muzzleObject;
    protected GameObject bulletObject;
    protected AudioClip muzzleAudioClip;
    
    
    //子弹攻速
    protected float bulletSpeed;
    protected float fireNext;
    protected float fireRate;
    protected float bullet伤害;
    
    
    private void Awake()
    {
        // Needs a child named 炮管 that holds a Muzzle child with an AudioSource.
        muzzle = transform.Find("炮管").Find("Muzzle");
        muzzleAudio = transform.Find("炮管").Find("Muzzle").GetComponent<AudioSource>();
       
    }

    private void Update()
    {
        //如果currentTarget目标不为空 调用方法 普通塔的攻击方式
        if (transform.parent.GetComponent<TurretLook>().currentTarget != null)
        {
            普通炮塔攻击方式();
        }
    }
    
    /// <summary>
    /// 普通塔的攻击方式
    /// </summary>

    private void 普通炮塔攻击方式()
    {
        //当时间大于开火时间时  ，
        if (Time.time > fireNext)
        {
            //开火时间加上 射速
            fireNext =Time.time+ fireRate;

            //子弹的生成需要调用父物体身上的枪口特效 枪口特效克隆体
           GameObject muzzleClone = Instantiate(muzzleObject, muzzle);
            //销毁已经克隆的 燃烧特效
            Destroy(muzzleClone, 0.05f);

            //子弹生成 这里不需要销毁子弹 子弹的销毁逻辑在子弹里
           GameObject bulletClone = Instantiate(bulletObject, muzzle);
           //克隆出的子弹身上的targe为父亲进攻范围擦入的敌人  等于中心敌人
           bulletClone.GetComponent<BulletBase>().currentTarget = transform.parent.GetComponent<TurretLook>().currentTarget;
           //克隆出的子弹身上攻击速度等于 父物体身上的速度
           bulletClone.GetComponent<BulletBase>().bulletSpeed = bulletSpeed;
           //同上
           bulletClone.GetComponent<BulletBase>().bullet伤害 = bullet伤害;


            //设定音效片段
           muzzleAudio.clip = muzzleAudioClip;

           //调用音效
           muzzleAudio.Play();

           

        }
    }
}
