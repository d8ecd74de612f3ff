/*
 * Keeps a continuous beam on the parent TurretLook's target. The first frame with a target spawns
 * the beam object, a muzzle effect and a looping sound. Later frames stretch the LineRenderer from
 * muzzle to target, scroll its texture and attach a hit effect to the target. When the range list
 * is empty and there is no target, the beam parts are destroyed and the sound stops; damage is
 * left to subclasses.
 */
using UnityEngine;

public class TurretAttack_LaserBase : MonoBehaviour
{
    private Transform muzzle;
    
    
    private GameObject currentBullet;
    private GameObject currentMuzzle;
    private GameObject currentEffect;
    private LineRenderer currentLine;
    private AudioSource muzzleAudio;
    private Material material;

    protected GameObject muzzleObject;
    protected GameObject bulletObject;
    protected GameObject effectObject;
    protected AudioClip muzzleAudioClip;
    
    
    private void Awake()
    {
        muzzle = transform.Find("炮管").Find("Muzzle");
        muzzleAudio = transform.Find("炮管").Find("Muzzle").GetComponent<AudioSource>();
    }

    /// <summary>
    /// Virtual so subclasses can call base.Update and then apply their own damage.
    /// </summary>
    public virtual void Update()
    {
        //如果currentTarget目标不为空 调用方法
        if (transform.parent.GetComponent<TurretLook>().currentTarget != null)
        {
            激光塔攻击方式();
        }

        if (transform.parent.GetComponent<TurretLook>().list范围内敌人.Count <= 0 && transform.parent.GetComponent<TurretLook>().currentTarget==null)
        {
            Destroy(currentBullet);
            Destroy(currentMuzzle);
            // Destroying this component makes currentLine compare equal to null, so the next
            // target starts a fresh beam. currentEffect is parented to the enemy and disappears
            // with it.
            Destroy(currentLine);
            muzzleAudio.Stop();
        }
    }
    /// <summary>
    /// 激光塔的攻击方式
    /// </summary>
    private void 激光塔攻击方式()
    {
        //如果currentLine还是null 则创建激光
        //如果currentLine不为空 而currentEffect 为空 则克隆effect


        //设定线的起点为枪口的位置
        //设定线的末端为 中心敌人的位置
        if (currentLine != null)
        {
            currentLine.SetPosition(0, muzzle.position);
            currentLine.SetPosition(1, transform.parent.GetComponent<TurretLook>().currentTarget.position);

            //材质球贴图随时间偏移 激光就会流动
            material.SetTextureOffset("_MainTex", new Vector2(Time.time * -5f, 0));

            //如果当前特效为空 则克隆
            if (currentEffect == null)
            {
                currentEffect = Instantiate(effectObject,
                    transform.parent.GetComponent<TurretLook>().currentTarget);
            }
        }

        if (currentLine == null)
        {
            currentBullet = Instantiate(bulletObject);
            currentMuzzle = Instantiate(muzzleObject, muzzle);
            currentLine = currentBullet.GetComponent<LineRenderer>();
            //里面的数据 currentBullet 的材质球
            material = currentBullet.GetComponent<LineRenderer>().material;
            
            
            //设定音效片段
            muzzleAudio.clip = muzzleAudioClip;
            //设定每次循环都播放
            muzzleAudio.loop = true;
            //调用音效
            muzzleAudio.Play();
        }
    }
}
