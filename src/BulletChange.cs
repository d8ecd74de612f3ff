/*
 * Turns seven weapon toggles into a bullet name handed to BulletJieSuo, and holds 当前炮塔, the turret
 * name that the TurretUpdate classes write and BulletJieSuo reads. Each handler forwards a fixed
 * string, which BulletJieSuo shows and later passes to a turret's SetData.
 */
using UnityEngine;
using UnityEngine.UI;

public class BulletChange : MonoBehaviour
{

    public BulletJieSuo bulletJieSuo;

    //机关枪Toggle
    public Toggle toggle机关枪;

    //聚合炮Toggle
    public Toggle toggle聚合炮;

    //激光炮Toggle
    public Toggle toggle激光弹;

    //流火炮Toggle
    public Toggle toggle流火炮;

    //幽灵炮Toggle
    public Toggle toggle幽灵炮;

    //赤炎激光炮
    public Toggle toggle赤炎激光炮;

    //雷电激光炮
    public Toggle toggle雷电激光炮;

    //挂载新武器的目标炮台
    public string 当前炮塔;

    // Start is called before the first frame update
    void Start()
    {
        // Listeners are added in Start, so toggle changes made before the first frame are not
        // forwarded.
        toggle机关枪.onValueChanged.AddListener(Toggle机关枪);
        toggle聚合炮.onValueChanged.AddListener(Toggle聚合炮);
        toggle激光弹.onValueChanged.AddListener(Toggle激光弹);
        toggle流火炮.onValueChanged.AddListener(Toggle流火炮);
        toggle幽灵炮.onValueChanged.AddListener(Toggle幽灵炮);
        toggle赤炎激光炮.onValueChanged.AddListener(Toggle赤炎激光炮);
        toggle雷电激光炮.onValueChanged.AddListener(Toggle雷电激光炮);
    }

    void Toggle机关枪(bool boo)
    {
        // Only the switch to on forwards a name; the off event of the toggle being left is
        // ignored, so the last toggle turned on decides textName.
        if (boo)
        {
            bulletJieSuo.SetData("机关枪");
        }
    }

    void Toggle聚合炮(bool boo)
    {
        if (boo)
        {
            bulletJieSuo.SetData("聚合炮");
        }
    }

    void Toggle激光弹(bool boo)
    {
        if (boo)
        {
            bulletJieSuo.SetData("激光弹");
        }
    }

    void Toggle流火炮(bool boo)
    {
        if (boo)
        {
            bulletJieSuo.SetData("流火炮");
        }
    }

    void Toggle幽灵炮(bool boo)
    {
        if (boo)
        {
            bulletJieSuo.SetData("幽灵炮");
        }
    }

    void Toggle赤炎激光炮(bool boo)
    {
        if (boo)
        {
            bulletJieSuo.SetData("赤炎激光炮");
        }
    }

    void Toggle雷电激光炮(bool boo)
    {
        if (boo)
        {
            bulletJieSuo.SetData("雷电激光炮");
        }
    }
}
