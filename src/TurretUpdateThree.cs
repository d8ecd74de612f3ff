/*
 * Marks this turret as 三号塔 and makes Button炮管添加 store its object name in BulletChange.当前炮塔.
 */
using UnityEngine;
using UnityEngine.UI;

public class TurretUpdateThree : TurretUpdateBase
{

    public BulletChange bulletChange;

    void Awake()
    {
        哪个塔 = "三号塔";
    }

    public override void Button炮管添加(string name)
    {
        base.Button炮管添加(name);

        bulletChange.当前炮塔 = gameObject.name;
    }
}
