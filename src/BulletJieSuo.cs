/*
 * Shows the chosen bullet name and applies it to one of four turrets, paid for either with 200 of
 * the counted currency or with a finished rewarded ad. SetData from BulletChange fills textName.
 * Both payment paths compare BulletChange.当前炮塔 with Turret1 to Turret4, call the matching turret's
 * SetData with textName, and close 子弹选择Panel_1.
 */
using UnityEngine;
using UnityEngine.UI;

public class BulletJieSuo : MonoBehaviour
{

    public BulletChange bulletChange;

    //4个炮台
    public GameObject turret1;

    public GameObject turret2;

    public GameObject turret3;

    public GameObject turret4;

    public GameObject 子弹选择Panel_1;

    //当前元宝数量
    public Text text元宝;

    //选中的子弹名称
    public Text textName;

    public Button button金币;

    public Button button广告;

    // Start is called before the first frame update
    void Start()
    {
        button金币.onClick.AddListener(Button金币);
        button广告.onClick.AddListener(Button广告);
    }

    private void Update()
    {
        // Runs every frame on the label text, so the coin button shows only while the displayed
        // count is at least 200: 199 hides it and 200 shows it.
        if (int.Parse(text元宝.text) < 200)
        {
            button金币.gameObject.SetActive(false);
        }
        else
        {
            button金币.gameObject.SetActive(true);
        }
    }

    void Button金币()
    {
        //当前元宝数量
        GameManager.Instance.当前元宝数量 = GameManager.Instance.当前元宝数量 - 200;

        // The turret is picked by the object name that the last TurretUpdate Button炮管添加 call
        // stored in 当前炮塔, and only the matching branch applies the bullet and hides the panel.
        if (bulletChange.当前炮塔 == "Turret1")
        {
            turret1.GetComponent<TurretUpdateOne>().SetData(textName.text);

            子弹选择Panel_1.SetActive(false);
        }

        if (bulletChange.当前炮塔 == "Turret2")
        {
            turret2.GetComponent<TurretUpdateTwo>().SetData(textName.text);

            子弹选择Panel_1.SetActive(false);
        }


        if (bulletChange.当前炮塔 == "Turret3")
        {
            turret3.GetComponent<TurretUpdateThree>().SetData(textName.text);

            子弹选择Panel_1.SetActive(false);
        }

        if (bulletChange.当前炮塔 == "Turret4")
        {
            turret4.GetComponent<TurretUpdateFour>().SetData(textName.text);

            子弹选择Panel_1.SetActive(false);
        }

    }

    //传递信息
    public void SetData(string nameBullet)
    {
        textName.text = nameBullet;
    }

    void Button广告()
    {
        // If no ad is ready, the press does nothing. The upgrade is not applied here; 广告奖励 applies
        // it only for 奖励广告ID with isLook true.
        if (Together.TGSDK.CouldShowAd(GameManager.Instance.奖励广告ID))
        {
            Together.TGSDK.ShowAd(GameManager.Instance.奖励广告ID);
        }

    }

    //广告奖励
    public void 广告奖励(string id, string name, bool isLook)
    {
        //判断广告是否看完
        if (id == GameManager.Instance.奖励广告ID && isLook)
        {
            //判断当前选择子弹时，对应的炮塔
            if (bulletChange.当前炮塔 == "Turret1")
            {
                turret1.GetComponent<TurretUpdateOne>().SetData(textName.text);

                子弹选择Panel_1.SetActive(false);
            }

            if (bulletChange.当前炮塔 == "Turret2")
            {
                turret2.GetComponent<TurretUpdateTwo>().SetData(textName.text);

                子弹选择Panel_1.SetActive(false);
            }


            if (bulletChange.当前炮塔 == "Turret3")
            {
                turret3.GetComponent<TurretUpdateThree>().SetData(textName.text);

                子弹选择Panel_1.SetActive(false);
            }

            if (bulletChange.当前炮塔 == "Turret4")
            {
                turret4.GetComponent<TurretUpdateFour>().SetData(textName.text);

                子弹选择Panel_1.SetActive(false);
            }
        }
    }
}
