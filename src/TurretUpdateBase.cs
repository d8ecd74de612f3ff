/*
 * Builds and restores the barrel slots of one tower: nine slots, made of three 基座位置 tiers with
 * three 炮位 children each, plus a matching upgrade panel under the scene's Canvas. Start first
 * resolves every slot object, label and add button by name, then reads PlayerPrefs under the 哪个塔
 * prefix. For each slot with a saved type, it adds the matching attack component again, fills in
 * the slot's labels and hides its add button. Clicking an add button stores that slot in 当前炮管位置
 * and opens 子弹选择Panel. A later SetData call with an ammo name saves the choice for that stored
 * slot and equips it the same way. The back button hides the panel and sets the time scale to 1.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Must sit on the object whose direct children are 基座位置_1层, 基座位置_2层 and 基座位置_3层, because every
/// slot lookup starts from this transform. Each of those children needs 左边炮位, 中间炮位 and 右边炮位
/// children. Start is virtual, so a subclass that overrides it has to call base.Start, or no fields
/// get resolved and no listeners get attached.
/// </summary>
public class TurretUpdateBase : MonoBehaviour
{
    /// <summary>
    /// 升级解锁Panel_Turret is assigned in the Inspector, and only its name is used for the lookups
    /// below, so that name must match a direct child of the object named Canvas. It is also the
    /// object that ButtonBack hides. If it is left unassigned, the first UI lookup in Init控件查找
    /// throws and the rest of Start never runs.
    /// </summary>
    [Header("升级解锁相关")]
    public GameObject 升级解锁Panel_Turret;

    /// <summary>
    /// Activated by Button炮管添加 and never deactivated anywhere in this class. SetData later equips
    /// the slot that was stored in 当前炮管位置 just before this panel opened.
    /// </summary>
    public GameObject 子弹选择Panel;

    [Header("添加按钮")]
    Button buttonBack;
    /// <summary>
    /// Nine add buttons, one per slot. Each is wired in Init控件查找 to Button炮管添加 with its fixed slot
    /// string. Each is hidden once its slot holds a type, either during loading or through
    /// SetData专用.
    /// </summary>
    Button button一层左炮管添加;
    Button button一层中炮管添加;
    Button button一层右炮管添加;
    Button button二层左炮管添加;
    Button button二层中炮管添加;
    Button button二层右炮管添加;
    Button button三层左炮管添加;
    Button button三层中炮管添加;
    Button button三层右炮管添加;

    /// <summary>
    /// Each slot has four Text labels (name, rate, damage, skill) and one GameObject that receives
    /// its attack component. All of them are resolved by path in Init控件查找 rather than set in the
    /// Inspector.
    /// </summary>
    Text 一层左炮管Name;
    Text 一层左炮管攻速;
    Text 一层左炮管伤害;
    Text 一层左炮管技能;
    /// <summary>
    /// Only the three tier-one slot objects are protected, so a subclass can reach those directly
    /// but not the tier-two or tier-three ones.
    /// </summary>
    protected GameObject 左边炮位_基座位置_1层;

    Text 一层中炮管Name;
    Text 一层中炮管攻速;
    Text 一层中炮管伤害;
    Text 一层中炮管技能;
    protected GameObject 中间炮位_基座位置_1层;

    Text 一层右炮管Name;
    Text 一层右炮管攻速;
    Text 一层右炮管伤害;
    Text 一层右炮管技能;
    protected GameObject 右边炮位_基座位置_1层;

    Text 二层左炮管Name;
    Text 二层左炮管攻速;
    Text 二层左炮管伤害;
    Text 二层左炮管技能;
    /// <summary>
    /// The tier-two and tier-three slot objects are private. Only the load branches and the SetData
    /// branches of this class touch them.
    /// </summary>
    GameObject 左边炮位_基座位置_2层;

    Text 二层中炮管Name;
    Text 二层中炮管攻速;
    Text 二层中炮管伤害;
    Text 二层中炮管技能;
    GameObject 中间炮位_基座位置_2层;

    Text 二层右炮管Name;
    Text 二层右炮管攻速;
    Text 二层右炮管伤害;
    Text 二层右炮管技能;
    GameObject 右边炮位_基座位置_2层;

    Text 三层左炮管Name;
    Text 三层左炮管攻速;
    Text 三层左炮管伤害;
    Text 三层左炮管技能;
    GameObject 左边炮位_基座位置_3层;

    Text 三层中炮管Name;
    Text 三层中炮管攻速;
    Text 三层中炮管伤害;
    Text 三层中炮管技能;
    GameObject 中间炮位_基座位置_3层;

    Text 三层右炮管Name;
    Text 三层右炮管攻速;
    Text 三层右炮管伤害;
    Text 三层右炮管技能;
    GameObject 右边炮位_基座位置_3层;

    //炮塔BasePanel 
    protected string 机关枪攻速 = "0.05/秒";
    /// <summary>
    /// These rate and damage strings are display text only and are copied straight into the labels.
    /// Nothing in this class parses them, so editing one changes what the panel shows, not how any
    /// attack component behaves.
    /// </summary>
    protected string 机关枪伤害 = "1.5/每发子弹";
    protected string 聚合炮攻速 = "0.5/秒";
    protected string 聚合炮伤害 = "10/每发子弹";
    protected string 激光弹攻速 = "0.05/秒";
    protected string 激光弹伤害 = "1.5/每发子弹";
    protected string 流火炮攻速 = "0.5/秒";
    protected string 流火炮伤害 = "10/每发子弹";
    protected string 幽灵炮攻速 = "0.5/秒";
    protected string 幽灵炮伤害 = "10/每发子弹";
    /// <summary>
    /// The two beam types show "一直" as their rate.
    /// </summary>
    protected string 赤炎激光炮攻速 = "一直";
    protected string 赤炎激光炮伤害 = "20/秒";
    protected string 雷电激光炮攻速 = "一直";
    protected string 雷电激光炮伤害 = "20/秒";

    /// <summary>
    /// 哪个塔 is the prefix of every PlayerPrefs key this class reads or writes. Nothing in this class
    /// assigns it, so it must be set before Start runs for two towers to keep separate keys; towers
    /// with the same prefix share all nine keys. If it stays null, C# string concatenation treats
    /// it as empty, and the keys are the bare slot names such as 一层左炮管.
    /// </summary>
    protected string 哪个塔;
    /// <summary>
    /// 当前炮管位置 holds the slot string of the last add button clicked, one of the nine values such as
    /// 二层右炮管. SetData and SetData专用 branch on it, so Button炮管添加 must set it before SetData runs.
    /// While it is null, no slot branch matches and nothing gets equipped.
    /// </summary>
    protected string 当前炮管位置;
    /// <summary>
    /// 当前子弹类型 holds the last ammo name passed to SetData. It is written only there, and is used as
    /// the value stored under the slot's key.
    /// </summary>
    protected string 当前子弹类型;

    /// <summary>
    /// The order matters: 炮塔数据加载 writes into the labels, slot objects and buttons that Init控件查找
    /// resolves. Calling them the other way round would dereference fields that are still unset.
    /// </summary>
    public virtual void Start()
    {
        Init控件查找();
        炮塔数据加载();
    }

    /// <summary>
    /// Every object is resolved by a fixed name path, so renaming any node in the tower or panel
    /// hierarchy breaks this method. Transform.Find returns null for a missing child, and the
    /// chained Find, gameObject or GetComponent call on that null throws, which also stops the load
    /// that follows in Start.
    /// </summary>
    void Init控件查找()
    {
        // The slot objects come from this tower's own children, so each tower instance gets its
        // own nine positions even when several towers share one panel.
        左边炮位_基座位置_1层 = transform.Find("基座位置_1层").Find("左边炮位").gameObject;
        中间炮位_基座位置_1层 = transform.Find("基座位置_1层").Find("中间炮位").gameObject;
        右边炮位_基座位置_1层 = transform.Find("基座位置_1层").Find("右边炮位").gameObject;
        左边炮位_基座位置_2层 = transform.Find("基座位置_2层").Find("左边炮位").gameObject;
        中间炮位_基座位置_2层 = transform.Find("基座位置_2层").Find("中间炮位").gameObject;
        右边炮位_基座位置_2层 = transform.Find("基座位置_2层").Find("右边炮位").gameObject;
        左边炮位_基座位置_3层 = transform.Find("基座位置_3层").Find("左边炮位").gameObject;
        中间炮位_基座位置_3层 = transform.Find("基座位置_3层").Find("中间炮位").gameObject;
        右边炮位_基座位置_3层 = transform.Find("基座位置_3层").Find("右边炮位").gameObject;

        // GameObject.Find only returns an active object, so Canvas must be active when Start runs.
        // Transform.Find also reaches inactive children, which lets the upgrade panel be hidden at
        // that moment. Each label sits two levels under its slot panel, for example 左炮管Panel, then
        // 左炮管攻速, then 攻速.
        一层左炮管Name = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座一层Panel").Find("左炮管Panel").Find("左炮管Name").Find("Name").GetComponent<Text>();
        一层左炮管攻速 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座一层Panel").Find("左炮管Panel").Find("左炮管攻速").Find("攻速").GetComponent<Text>();
        一层左炮管伤害 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座一层Panel").Find("左炮管Panel").Find("左炮管伤害").Find("伤害").GetComponent<Text>();
        一层左炮管技能 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座一层Panel").Find("左炮管Panel").Find("左炮管技能").Find("技能").GetComponent<Text>();

        一层中炮管Name = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座一层Panel").Find("中炮管Panel").Find("中炮管Name").Find("Name").GetComponent<Text>();
        一层中炮管攻速 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座一层Panel").Find("中炮管Panel").Find("中炮管攻速").Find("攻速").GetComponent<Text>();
        一层中炮管伤害 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座一层Panel").Find("中炮管Panel").Find("中炮管伤害").Find("伤害").GetComponent<Text>();
        一层中炮管技能 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座一层Panel").Find("中炮管Panel").Find("中炮管技能").Find("技能").GetComponent<Text>();

        一层右炮管Name = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座一层Panel").Find("右炮管Panel").Find("右炮管Name").Find("Name").GetComponent<Text>();
        一层右炮管攻速 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座一层Panel").Find("右炮管Panel").Find("右炮管攻速").Find("攻速").GetComponent<Text>();
        一层右炮管伤害 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座一层Panel").Find("右炮管Panel").Find("右炮管伤害").Find("伤害").GetComponent<Text>();
        一层右炮管技能 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座一层Panel").Find("右炮管Panel").Find("右炮管技能").Find("技能").GetComponent<Text>();


        // Tier two repeats the tier-one paths under 基座二层Panel, with only the tier panel name
        // different. All three tier panels therefore need the same inner layout.
        二层左炮管Name = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座二层Panel").Find("左炮管Panel").Find("左炮管Name").Find("Name").GetComponent<Text>();
        二层左炮管攻速 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座二层Panel").Find("左炮管Panel").Find("左炮管攻速").Find("攻速").GetComponent<Text>();
        二层左炮管伤害 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座二层Panel").Find("左炮管Panel").Find("左炮管伤害").Find("伤害").GetComponent<Text>();
        二层左炮管技能 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座二层Panel").Find("左炮管Panel").Find("左炮管技能").Find("技能").GetComponent<Text>();

        二层中炮管Name = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座二层Panel").Find("中炮管Panel").Find("中炮管Name").Find("Name").GetComponent<Text>();
        二层中炮管攻速 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座二层Panel").Find("中炮管Panel").Find("中炮管攻速").Find("攻速").GetComponent<Text>();
        二层中炮管伤害 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座二层Panel").Find("中炮管Panel").Find("中炮管伤害").Find("伤害").GetComponent<Text>();
        二层中炮管技能 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座二层Panel").Find("中炮管Panel").Find("中炮管技能").Find("技能").GetComponent<Text>();

        二层右炮管Name = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座二层Panel").Find("右炮管Panel").Find("右炮管Name").Find("Name").GetComponent<Text>();
        二层右炮管攻速 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座二层Panel").Find("右炮管Panel").Find("右炮管攻速").Find("攻速").GetComponent<Text>();
        二层右炮管伤害 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座二层Panel").Find("右炮管Panel").Find("右炮管伤害").Find("伤害").GetComponent<Text>();
        二层右炮管技能 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座二层Panel").Find("右炮管Panel").Find("右炮管技能").Find("技能").GetComponent<Text>();


        // Tier three uses 基座三层Panel with that same inner layout of three slot panels holding four
        // labels each.
        三层左炮管Name = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座三层Panel").Find("左炮管Panel").Find("左炮管Name").Find("Name").GetComponent<Text>();
        三层左炮管攻速 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座三层Panel").Find("左炮管Panel").Find("左炮管攻速").Find("攻速").GetComponent<Text>();
        三层左炮管伤害 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座三层Panel").Find("左炮管Panel").Find("左炮管伤害").Find("伤害").GetComponent<Text>();
        三层左炮管技能 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座三层Panel").Find("左炮管Panel").Find("左炮管技能").Find("技能").GetComponent<Text>();

        三层中炮管Name = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座三层Panel").Find("中炮管Panel").Find("中炮管Name").Find("Name").GetComponent<Text>();
        三层中炮管攻速 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座三层Panel").Find("中炮管Panel").Find("中炮管攻速").Find("攻速").GetComponent<Text>();
        三层中炮管伤害 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座三层Panel").Find("中炮管Panel").Find("中炮管伤害").Find("伤害").GetComponent<Text>();
        三层中炮管技能 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座三层Panel").Find("中炮管Panel").Find("中炮管技能").Find("技能").GetComponent<Text>();

        三层右炮管Name = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座三层Panel").Find("右炮管Panel").Find("右炮管Name").Find("Name").GetComponent<Text>();
        三层右炮管攻速 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座三层Panel").Find("右炮管Panel").Find("右炮管攻速").Find("攻速").GetComponent<Text>();
        三层右炮管伤害 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座三层Panel").Find("右炮管Panel").Find("右炮管伤害").Find("伤害").GetComponent<Text>();
        三层右炮管技能 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座三层Panel").Find("右炮管Panel").Find("右炮管技能").Find("技能").GetComponent<Text>();

        //关闭界面Panel
        buttonBack = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("返回Button").GetComponent<Button>();
        //一层添加按钮
        button一层左炮管添加 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座一层Panel").Find("左炮管Panel").Find("添加Button").GetComponent<Button>();
        // Every slot panel has a child with the same name, 添加Button. Only its parent path tells
        // the nine buttons apart, so moving one under another slot panel swaps which slot it
        // opens.
        button一层中炮管添加 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座一层Panel").Find("中炮管Panel").Find("添加Button").GetComponent<Button>();
        button一层右炮管添加 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座一层Panel").Find("右炮管Panel").Find("添加Button").GetComponent<Button>();
        //二层添加按钮
        button二层左炮管添加 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座二层Panel").Find("左炮管Panel").Find("添加Button").GetComponent<Button>();
        button二层中炮管添加 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座二层Panel").Find("中炮管Panel").Find("添加Button").GetComponent<Button>();
        button二层右炮管添加 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座二层Panel").Find("右炮管Panel").Find("添加Button").GetComponent<Button>();
        //三层添加按钮
        button三层左炮管添加 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座三层Panel").Find("左炮管Panel").Find("添加Button").GetComponent<Button>();
        button三层中炮管添加 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座三层Panel").Find("中炮管Panel").Find("添加Button").GetComponent<Button>();
        button三层右炮管添加 = GameObject.Find("Canvas").transform.Find(升级解锁Panel_Turret.name).Find("基座三层Panel").Find("右炮管Panel").Find("添加Button").GetComponent<Button>();



        //关闭Panel按钮方法
        buttonBack.onClick.AddListener(ButtonBack);

        //炮管添加按钮方法
        button一层左炮管添加.onClick.AddListener(delegate ()
        {
            // Each delegate passes a fixed slot string. These are the same nine strings that
            // SetData and SetData专用 compare against and that 炮塔数据加载 appends to the key prefix, so
            // a typo in any one of them leaves that slot unable to match anywhere.
            Button炮管添加("一层左炮管");
        });
        // Listeners are added only from this method, which runs once from Start, so each button
        // gets one handler. Calling Init控件查找 again would stack a second handler on each button.
        button一层中炮管添加.onClick.AddListener(delegate ()
        {
            Button炮管添加("一层中炮管");
        });
        button一层右炮管添加.onClick.AddListener(delegate ()
        {
            Button炮管添加("一层右炮管");
        });
        button二层左炮管添加.onClick.AddListener(delegate ()
        {
            Button炮管添加("二层左炮管");
        });
        button二层中炮管添加.onClick.AddListener(delegate ()
        {
            Button炮管添加("二层中炮管");
        });
        button二层右炮管添加.onClick.AddListener(delegate ()
        {
            Button炮管添加("二层右炮管");
        });
        button三层左炮管添加.onClick.AddListener(delegate ()
        {
            Button炮管添加("三层左炮管");
        });
        button三层中炮管添加.onClick.AddListener(delegate ()
        {
            Button炮管添加("三层中炮管");
        });
        button三层右炮管添加.onClick.AddListener(delegate ()
        {
            Button炮管添加("三层右炮管");
        });


    }

    /// <summary>
    /// Restores saved slots at start. A slot is rebuilt with the ammo type saved as the value of its
    /// slot key under this tower's prefix, so each slot gets back only its own attack component and
    /// labels.
    /// </summary>
    void 炮塔数据加载()
    {
        // 1层

        if (PlayerPrefs.GetString(哪个塔 + "一层左炮管") == "机关枪")
        {
            // A key that was never written reads back as an empty string, which equals none of the
            // seven names, so that slot keeps its add button and gets no component. Each slot key
            // is compared against all seven types in turn, but a key holds one value, so at most
            // one branch fires per slot.
            左边炮位_基座位置_1层.AddComponent<TurretAttack_JiGuanQiang>();
            // The labels are filled by 炮塔数据加载专用, which only sets text. The button is hidden on the
            // next line instead, because this path does not go through 当前炮管位置 as SetData专用 does.
            炮塔数据加载专用(一层左炮管Name, 一层左炮管攻速, 一层左炮管伤害, 一层左炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            // Hiding the add button removes the UI route into the ammo picker for a slot that
            // already holds a component.
            button一层左炮管添加.gameObject.SetActive(false);

        }

        // The middle slot of tier one follows the same pattern. The key differs only by its slot
        // string, and the component goes onto 中间炮位_基座位置_1层.
        if (PlayerPrefs.GetString(哪个塔 + "一层中炮管") == "机关枪")
        {
            中间炮位_基座位置_1层.AddComponent<TurretAttack_JiGuanQiang>();
            炮塔数据加载专用(一层中炮管Name, 一层中炮管攻速, 一层中炮管伤害, 一层中炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            button一层中炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "一层右炮管") == "机关枪")
        {
            右边炮位_基座位置_1层.AddComponent<TurretAttack_JiGuanQiang>();
            炮塔数据加载专用(一层右炮管Name, 一层右炮管攻速, 一层右炮管伤害, 一层右炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            button一层右炮管添加.gameObject.SetActive(false);

        }

        //2层

        if (PlayerPrefs.GetString(哪个塔 + "二层左炮管") == "机关枪")
        {
            // Tier two uses the 基座位置_2层 objects and the 二层 labels and buttons. Each slot is
            // checked on its own, so any combination of filled and empty slots is restored as
            // saved.
            左边炮位_基座位置_2层.AddComponent<TurretAttack_JiGuanQiang>();
            炮塔数据加载专用(二层左炮管Name, 二层左炮管攻速, 二层左炮管伤害, 二层左炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            button二层左炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "二层中炮管") == "机关枪")
        {
            中间炮位_基座位置_2层.AddComponent<TurretAttack_JiGuanQiang>();
            炮塔数据加载专用(二层中炮管Name, 二层中炮管攻速, 二层中炮管伤害, 二层中炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            button二层中炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "二层右炮管") == "机关枪")
        {
            右边炮位_基座位置_2层.AddComponent<TurretAttack_JiGuanQiang>();
            炮塔数据加载专用(二层右炮管Name, 二层右炮管攻速, 二层右炮管伤害, 二层右炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            button二层右炮管添加.gameObject.SetActive(false);

        }

        //3层
        if (PlayerPrefs.GetString(哪个塔 + "三层左炮管") == "机关枪")
        {
            // For tier three, a saved 机关枪 value on the 三层左炮管 key puts TurretAttack_JiGuanQiang on
            // 左边炮位_基座位置_3层 and fills the 三层左 labels with 机关枪's strings.
            左边炮位_基座位置_3层.AddComponent<TurretAttack_JiGuanQiang>();
            炮塔数据加载专用(三层左炮管Name, 三层左炮管攻速, 三层左炮管伤害, 三层左炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            button三层左炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "三层中炮管") == "机关枪")
        {
            中间炮位_基座位置_3层.AddComponent<TurretAttack_JiGuanQiang>();
            炮塔数据加载专用(三层中炮管Name, 三层中炮管攻速, 三层中炮管伤害, 三层中炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            button三层中炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "三层右炮管") == "机关枪")
        {
            右边炮位_基座位置_3层.AddComponent<TurretAttack_JiGuanQiang>();
            炮塔数据加载专用(三层右炮管Name, 三层右炮管攻速, 三层右炮管伤害, 三层右炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            button三层右炮管添加.gameObject.SetActive(false);
        }
        // 聚合

        if (PlayerPrefs.GetString(哪个塔 + "一层左炮管") == "聚合炮")
        {
            // The type blocks run one after another over all nine slots. Their order has no
            // effect, since each slot matches at most one type.
            左边炮位_基座位置_1层.AddComponent<TurretAttack_JuHePao>();
            炮塔数据加载专用(一层左炮管Name, 一层左炮管攻速, 一层左炮管伤害, 一层左炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            button一层左炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "一层中炮管") == "聚合炮")
        {
            中间炮位_基座位置_1层.AddComponent<TurretAttack_JuHePao>();
            炮塔数据加载专用(一层中炮管Name, 一层中炮管攻速, 一层中炮管伤害, 一层中炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            button一层中炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "一层右炮管") == "聚合炮")
        {
            右边炮位_基座位置_1层.AddComponent<TurretAttack_JuHePao>();
            炮塔数据加载专用(一层右炮管Name, 一层右炮管攻速, 一层右炮管伤害, 一层右炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            button一层右炮管添加.gameObject.SetActive(false);

        }

        //2层

        if (PlayerPrefs.GetString(哪个塔 + "二层左炮管") == "聚合炮")
        {
            左边炮位_基座位置_2层.AddComponent<TurretAttack_JuHePao>();
            炮塔数据加载专用(二层左炮管Name, 二层左炮管攻速, 二层左炮管伤害, 二层左炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            button二层左炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "二层中炮管") == "聚合炮")
        {
            中间炮位_基座位置_2层.AddComponent<TurretAttack_JuHePao>();
            炮塔数据加载专用(二层中炮管Name, 二层中炮管攻速, 二层中炮管伤害, 二层中炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            button二层中炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "二层右炮管") == "聚合炮")
        {
            右边炮位_基座位置_2层.AddComponent<TurretAttack_JuHePao>();
            炮塔数据加载专用(二层右炮管Name, 二层右炮管攻速, 二层右炮管伤害, 二层右炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            button二层右炮管添加.gameObject.SetActive(false);

        }
        //3层

        if (PlayerPrefs.GetString(哪个塔 + "三层左炮管") == "聚合炮")
        {
            左边炮位_基座位置_3层.AddComponent<TurretAttack_JuHePao>();
            炮塔数据加载专用(三层左炮管Name, 三层左炮管攻速, 三层左炮管伤害, 三层左炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            button三层左炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "三层中炮管") == "聚合炮")
        {
            中间炮位_基座位置_3层.AddComponent<TurretAttack_JuHePao>();
            炮塔数据加载专用(三层中炮管Name, 三层中炮管攻速, 三层中炮管伤害, 三层中炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            button三层中炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "三层右炮管") == "聚合炮")
        {
            右边炮位_基座位置_3层.AddComponent<TurretAttack_JuHePao>();
            炮塔数据加载专用(三层右炮管Name, 三层右炮管攻速, 三层右炮管伤害, 三层右炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            button三层右炮管添加.gameObject.SetActive(false);
        }
        //激光弹

        if (PlayerPrefs.GetString(哪个塔 + "一层左炮管") == "激光弹")
        {
            // 激光弹 shows the same default rate and damage text as 机关枪, but is restored with its own
            // component, TurretAttack_JiGuangDan.
            左边炮位_基座位置_1层.AddComponent<TurretAttack_JiGuangDan>();
            炮塔数据加载专用(一层左炮管Name, 一层左炮管攻速, 一层左炮管伤害, 一层左炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            button一层左炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "一层中炮管") == "激光弹")
        {
            中间炮位_基座位置_1层.AddComponent<TurretAttack_JiGuangDan>();
            炮塔数据加载专用(一层中炮管Name, 一层中炮管攻速, 一层中炮管伤害, 一层中炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            button一层中炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "一层右炮管") == "激光弹")
        {
            右边炮位_基座位置_1层.AddComponent<TurretAttack_JiGuangDan>();
            炮塔数据加载专用(一层右炮管Name, 一层右炮管攻速, 一层右炮管伤害, 一层右炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            button一层右炮管添加.gameObject.SetActive(false);

        }

        //2层

        if (PlayerPrefs.GetString(哪个塔 + "二层左炮管") == "激光弹")
        {
            左边炮位_基座位置_2层.AddComponent<TurretAttack_JiGuangDan>();
            炮塔数据加载专用(二层左炮管Name, 二层左炮管攻速, 二层左炮管伤害, 二层左炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            button二层左炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "二层中炮管") == "激光弹")
        {
            中间炮位_基座位置_2层.AddComponent<TurretAttack_JiGuangDan>();
            炮塔数据加载专用(二层中炮管Name, 二层中炮管攻速, 二层中炮管伤害, 二层中炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            button二层中炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "二层右炮管") == "激光弹")
        {
            右边炮位_基座位置_2层.AddComponent<TurretAttack_JiGuangDan>();
            炮塔数据加载专用(二层右炮管Name, 二层右炮管攻速, 二层右炮管伤害, 二层右炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            button二层右炮管添加.gameObject.SetActive(false);

        }

        //3层

        if (PlayerPrefs.GetString(哪个塔 + "三层左炮管") == "激光弹")
        {
            左边炮位_基座位置_3层.AddComponent<TurretAttack_JiGuangDan>();
            炮塔数据加载专用(三层左炮管Name, 三层左炮管攻速, 三层左炮管伤害, 三层左炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            button三层左炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "三层中炮管") == "激光弹")
        {
            中间炮位_基座位置_3层.AddComponent<TurretAttack_JiGuangDan>();
            炮塔数据加载专用(三层中炮管Name, 三层中炮管攻速, 三层中炮管伤害, 三层中炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            button三层中炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "三层右炮管") == "激光弹")
        {
            右边炮位_基座位置_3层.AddComponent<TurretAttack_JiGuangDan>();
            炮塔数据加载专用(三层右炮管Name, 三层右炮管攻速, 三层右炮管伤害, 三层右炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            button三层右炮管添加.gameObject.SetActive(false);
        }

        //流火炮
        if (PlayerPrefs.GetString(哪个塔 + "一层左炮管") == "流火炮")
        {
            // By default 流火炮 shows the same rate and damage text as 聚合炮. Only the component type
            // and the name label tell them apart on screen.
            左边炮位_基座位置_1层.AddComponent<TurretAttack_LiuHuoPao>();
            炮塔数据加载专用(一层左炮管Name, 一层左炮管攻速, 一层左炮管伤害, 一层左炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            button一层左炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "一层中炮管") == "流火炮")
        {
            中间炮位_基座位置_1层.AddComponent<TurretAttack_LiuHuoPao>();
            炮塔数据加载专用(一层中炮管Name, 一层中炮管攻速, 一层中炮管伤害, 一层中炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            button一层中炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "一层右炮管") == "流火炮")
        {
            右边炮位_基座位置_1层.AddComponent<TurretAttack_LiuHuoPao>();
            炮塔数据加载专用(一层右炮管Name, 一层右炮管攻速, 一层右炮管伤害, 一层右炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            button一层右炮管添加.gameObject.SetActive(false);

        }

        //2层

        if (PlayerPrefs.GetString(哪个塔 + "二层左炮管") == "流火炮")
        {
            左边炮位_基座位置_2层.AddComponent<TurretAttack_LiuHuoPao>();
            炮塔数据加载专用(二层左炮管Name, 二层左炮管攻速, 二层左炮管伤害, 二层左炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            button二层左炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "二层中炮管") == "流火炮")
        {
            中间炮位_基座位置_2层.AddComponent<TurretAttack_LiuHuoPao>();
            炮塔数据加载专用(二层中炮管Name, 二层中炮管攻速, 二层中炮管伤害, 二层中炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            button二层中炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "二层右炮管") == "流火炮")
        {
            右边炮位_基座位置_2层.AddComponent<TurretAttack_LiuHuoPao>();
            炮塔数据加载专用(二层右炮管Name, 二层右炮管攻速, 二层右炮管伤害, 二层右炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            button二层右炮管添加.gameObject.SetActive(false);

        }

        //3层
        if (PlayerPrefs.GetString(哪个塔 + "三层左炮管") == "流火炮")
        {
            左边炮位_基座位置_3层.AddComponent<TurretAttack_LiuHuoPao>();
            炮塔数据加载专用(三层左炮管Name, 三层左炮管攻速, 三层左炮管伤害, 三层左炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            button三层左炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "三层中炮管") == "流火炮")
        {
            中间炮位_基座位置_3层.AddComponent<TurretAttack_LiuHuoPao>();
            炮塔数据加载专用(三层中炮管Name, 三层中炮管攻速, 三层中炮管伤害, 三层中炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            button三层中炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "三层右炮管") == "流火炮")
        {
            右边炮位_基座位置_3层.AddComponent<TurretAttack_LiuHuoPao>();
            炮塔数据加载专用(三层右炮管Name, 三层右炮管攻速, 三层右炮管伤害, 三层右炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            button三层右炮管添加.gameObject.SetActive(false);
        }

        //幽灵炮

        if (PlayerPrefs.GetString(哪个塔 + "一层左炮管") == "幽灵炮")
        {
            // 幽灵炮 slots get TurretAttack_YouLingPao. Their labels use the 幽灵炮 strings, which by
            // default also match 聚合炮's.
            左边炮位_基座位置_1层.AddComponent<TurretAttack_YouLingPao>();
            炮塔数据加载专用(一层左炮管Name, 一层左炮管攻速, 一层左炮管伤害, 一层左炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            button一层左炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "一层中炮管") == "幽灵炮")
        {
            中间炮位_基座位置_1层.AddComponent<TurretAttack_YouLingPao>();
            炮塔数据加载专用(一层中炮管Name, 一层中炮管攻速, 一层中炮管伤害, 一层中炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            button一层中炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "一层右炮管") == "幽灵炮")
        {
            右边炮位_基座位置_1层.AddComponent<TurretAttack_YouLingPao>();
            炮塔数据加载专用(一层右炮管Name, 一层右炮管攻速, 一层右炮管伤害, 一层右炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            button一层右炮管添加.gameObject.SetActive(false);

        }

        //2层

        if (PlayerPrefs.GetString(哪个塔 + "二层左炮管") == "幽灵炮")
        {
            左边炮位_基座位置_2层.AddComponent<TurretAttack_YouLingPao>();
            炮塔数据加载专用(二层左炮管Name, 二层左炮管攻速, 二层左炮管伤害, 二层左炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            button二层左炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "二层中炮管") == "幽灵炮")
        {
            中间炮位_基座位置_2层.AddComponent<TurretAttack_YouLingPao>();
            炮塔数据加载专用(二层中炮管Name, 二层中炮管攻速, 二层中炮管伤害, 二层中炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            button二层中炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "二层右炮管") == "幽灵炮")
        {
            右边炮位_基座位置_2层.AddComponent<TurretAttack_YouLingPao>();
            炮塔数据加载专用(二层右炮管Name, 二层右炮管攻速, 二层右炮管伤害, 二层右炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            button二层右炮管添加.gameObject.SetActive(false);

        }

        //3层
        if (PlayerPrefs.GetString(哪个塔 + "三层左炮管") == "幽灵炮")
        {
            左边炮位_基座位置_3层.AddComponent<TurretAttack_YouLingPao>();
            炮塔数据加载专用(三层左炮管Name, 三层左炮管攻速, 三层左炮管伤害, 三层左炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            button三层左炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "三层中炮管") == "幽灵炮")
        {
            中间炮位_基座位置_3层.AddComponent<TurretAttack_YouLingPao>();
            炮塔数据加载专用(三层中炮管Name, 三层中炮管攻速, 三层中炮管伤害, 三层中炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            button三层中炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "三层右炮管") == "幽灵炮")
        {
            右边炮位_基座位置_3层.AddComponent<TurretAttack_YouLingPao>();
            炮塔数据加载专用(三层右炮管Name, 三层右炮管攻速, 三层右炮管伤害, 三层右炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            button三层右炮管添加.gameObject.SetActive(false);
        }

        // 赤炎激光炮

        if (PlayerPrefs.GetString(哪个塔 + "一层左炮管") == "赤炎激光炮")
        {
            // This branch only fires when the saved value is the exact text 赤炎激光炮, the same string
            // SetData stores for this type. The rate label receives 赤炎激光炮攻速.
            左边炮位_基座位置_1层.AddComponent<TurretAttack_ChiYan>();
            炮塔数据加载专用(一层左炮管Name, 一层左炮管攻速, 一层左炮管伤害, 一层左炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            button一层左炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "一层中炮管") == "赤炎激光炮")
        {
            中间炮位_基座位置_1层.AddComponent<TurretAttack_ChiYan>();
            炮塔数据加载专用(一层中炮管Name, 一层中炮管攻速, 一层中炮管伤害, 一层中炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            button一层中炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "一层右炮管") == "赤炎激光炮")
        {
            右边炮位_基座位置_1层.AddComponent<TurretAttack_ChiYan>();
            炮塔数据加载专用(一层右炮管Name, 一层右炮管攻速, 一层右炮管伤害, 一层右炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            button一层右炮管添加.gameObject.SetActive(false);

        }

        //2层

        if (PlayerPrefs.GetString(哪个塔 + "二层左炮管") == "赤炎激光炮")
        {
            左边炮位_基座位置_2层.AddComponent<TurretAttack_ChiYan>();
            炮塔数据加载专用(二层左炮管Name, 二层左炮管攻速, 二层左炮管伤害, 二层左炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            button二层左炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "二层中炮管") == "赤炎激光炮")
        {
            中间炮位_基座位置_2层.AddComponent<TurretAttack_ChiYan>();
            炮塔数据加载专用(二层中炮管Name, 二层中炮管攻速, 二层中炮管伤害, 二层中炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            button二层中炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "二层右炮管") == "赤炎激光炮")
        {
            右边炮位_基座位置_2层.AddComponent<TurretAttack_ChiYan>();
            炮塔数据加载专用(二层右炮管Name, 二层右炮管攻速, 二层右炮管伤害, 二层右炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            button二层右炮管添加.gameObject.SetActive(false);

        }

        //3层
        if (PlayerPrefs.GetString(哪个塔 + "三层左炮管") == "赤炎激光炮")
        {
            左边炮位_基座位置_3层.AddComponent<TurretAttack_ChiYan>();
            炮塔数据加载专用(三层左炮管Name, 三层左炮管攻速, 三层左炮管伤害, 三层左炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            button三层左炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "三层中炮管") == "赤炎激光炮")
        {
            中间炮位_基座位置_3层.AddComponent<TurretAttack_ChiYan>();
            炮塔数据加载专用(三层中炮管Name, 三层中炮管攻速, 三层中炮管伤害, 三层中炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            button三层中炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "三层右炮管") == "赤炎激光炮")
        {
            右边炮位_基座位置_3层.AddComponent<TurretAttack_ChiYan>();
            炮塔数据加载专用(三层右炮管Name, 三层右炮管攻速, 三层右炮管伤害, 三层右炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            button三层右炮管添加.gameObject.SetActive(false);
        }

        // 雷电激光炮

        if (PlayerPrefs.GetString(哪个塔 + "一层左炮管") == "雷电激光炮")
        {
            // This is the last type block. A saved string outside these seven names, for example
            // one written under an older type name, leaves its slot empty with its add button
            // still showing.
            左边炮位_基座位置_1层.AddComponent<TurretAttack_LeiDian>();
            炮塔数据加载专用(一层左炮管Name, 一层左炮管攻速, 一层左炮管伤害, 一层左炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            button一层左炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "一层中炮管") == "雷电激光炮")
        {
            中间炮位_基座位置_1层.AddComponent<TurretAttack_LeiDian>();
            炮塔数据加载专用(一层中炮管Name, 一层中炮管攻速, 一层中炮管伤害, 一层中炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            button一层中炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "一层右炮管") == "雷电激光炮")
        {
            右边炮位_基座位置_1层.AddComponent<TurretAttack_LeiDian>();
            炮塔数据加载专用(一层右炮管Name, 一层右炮管攻速, 一层右炮管伤害, 一层右炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            button一层右炮管添加.gameObject.SetActive(false);

        }

        //2层

        if (PlayerPrefs.GetString(哪个塔 + "二层左炮管") == "雷电激光炮")
        {
            左边炮位_基座位置_2层.AddComponent<TurretAttack_LeiDian>();
            炮塔数据加载专用(二层左炮管Name, 二层左炮管攻速, 二层左炮管伤害, 二层左炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            button二层左炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "二层中炮管") == "雷电激光炮")
        {
            中间炮位_基座位置_2层.AddComponent<TurretAttack_LeiDian>();
            炮塔数据加载专用(二层中炮管Name, 二层中炮管攻速, 二层中炮管伤害, 二层中炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            button二层中炮管添加.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(哪个塔 + "二层右炮管") == "雷电激光炮")
        {
            右边炮位_基座位置_2层.AddComponent<TurretAttack_LeiDian>();
            炮塔数据加载专用(二层右炮管Name, 二层右炮管攻速, 二层右炮管伤害, 二层右炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            button二层右炮管添加.gameObject.SetActive(false);

        }

        //3层
        if (PlayerPrefs.GetString(哪个塔 + "三层左炮管") == "雷电激光炮")
        {
            左边炮位_基座位置_3层.AddComponent<TurretAttack_LeiDian>();
            炮塔数据加载专用(三层左炮管Name, 三层左炮管攻速, 三层左炮管伤害, 三层左炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            button三层左炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "三层中炮管") == "雷电激光炮")
        {
            中间炮位_基座位置_3层.AddComponent<TurretAttack_LeiDian>();
            炮塔数据加载专用(三层中炮管Name, 三层中炮管攻速, 三层中炮管伤害, 三层中炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            button三层中炮管添加.gameObject.SetActive(false);

        }

        if (PlayerPrefs.GetString(哪个塔 + "三层右炮管") == "雷电激光炮")
        {
            右边炮位_基座位置_3层.AddComponent<TurretAttack_LeiDian>();
            炮塔数据加载专用(三层右炮管Name, 三层右炮管攻速, 三层右炮管伤害, 三层右炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            button三层右炮管添加.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Writes the four label texts and nothing else. The caller handles the component and the add
    /// button. Its text writes are the same as SetData专用's, which also hides the button chosen by
    /// 当前炮管位置.
    /// </summary>
    void 炮塔数据加载专用(Text 炮管, Text 炮管攻速, Text 炮管伤害, Text 炮管技能, string bulletName, string 攻速, string 伤害, string 技能)
    {
        // The name label gets the type string itself, so it shows exactly the value that is stored
        // in PlayerPrefs for that slot.
        炮管.text = bulletName;
        炮管攻速.text = 攻速;
        炮管伤害.text = 伤害;
        炮管技能.text = 技能;
    }

    /// <summary>
    /// Equips the slot stored in 当前炮管位置 with the named type. It saves the choice first, then adds
    /// the component and updates the labels. The name must exactly equal one of the seven type
    /// strings, because 炮塔数据加载 compares against those same literals on the next start.
    /// </summary>
    public void SetData(string name)
    {
        // The field is set before the write below, which reads it as the value to store.
        当前子弹类型 = name;
        // Stores the ammo type as the value of the slot's key. For example, with 哪个塔 "A" and the
        // middle slot of tier one given 聚合炮, the key "A一层中炮管" holds "聚合炮".
        PlayerPrefs.SetString(哪个塔 + 当前炮管位置, 当前子弹类型);
        // Saving right away means the choice persists even if the game does not exit normally.
        PlayerPrefs.Save();

        // A name that matches none of the seven types still writes the key above, but adds no
        // component and changes no labels.
        if (name == "机关枪")
        {
            // Only the branch whose slot string equals 当前炮管位置 runs. If that field was never set,
            // nothing here matches, and only the PlayerPrefs write above has happened.
            if (当前炮管位置 == "一层左炮管")
            {
                // AddComponent attaches a new instance on each call. Calling SetData twice for one
                // slot, say with 机关枪 and then 聚合炮, leaves both components on the object for this
                // session, while the saved key holds only 聚合炮 for the next load.
                左边炮位_基座位置_1层.AddComponent<TurretAttack_JiGuanQiang>();
                // This uses SetData专用 rather than 炮塔数据加载专用 because SetData专用 also hides the add
                // button of 当前炮管位置, closing that slot to further picks.
                SetData专用(一层左炮管Name, 一层左炮管攻速, 一层左炮管伤害, 一层左炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            }
            if (当前炮管位置 == "一层中炮管")
            {
                中间炮位_基座位置_1层.AddComponent<TurretAttack_JiGuanQiang>();
                SetData专用(一层中炮管Name, 一层中炮管攻速, 一层中炮管伤害, 一层中炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            }
            if (当前炮管位置 == "一层右炮管")
            {
                右边炮位_基座位置_1层.AddComponent<TurretAttack_JiGuanQiang>();
                SetData专用(一层右炮管Name, 一层右炮管攻速, 一层右炮管伤害, 一层右炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            }
            if (当前炮管位置 == "二层左炮管")
            {
                左边炮位_基座位置_2层.AddComponent<TurretAttack_JiGuanQiang>();
                SetData专用(二层左炮管Name, 二层左炮管攻速, 二层左炮管伤害, 二层左炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            }
            if (当前炮管位置 == "二层中炮管")
            {
                中间炮位_基座位置_2层.AddComponent<TurretAttack_JiGuanQiang>();
                SetData专用(二层中炮管Name, 二层中炮管攻速, 二层中炮管伤害, 二层中炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            }
            if (当前炮管位置 == "二层右炮管")
            {
                右边炮位_基座位置_2层.AddComponent<TurretAttack_JiGuanQiang>();
                SetData专用(二层右炮管Name, 二层右炮管攻速, 二层右炮管伤害, 二层右炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            }
            if (当前炮管位置 == "三层左炮管")
            {
                左边炮位_基座位置_3层.AddComponent<TurretAttack_JiGuanQiang>();
                SetData专用(三层左炮管Name, 三层左炮管攻速, 三层左炮管伤害, 三层左炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            }
            if (当前炮管位置 == "三层中炮管")
            {
                中间炮位_基座位置_3层.AddComponent<TurretAttack_JiGuanQiang>();
                SetData专用(三层中炮管Name, 三层中炮管攻速, 三层中炮管伤害, 三层中炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            }
            if (当前炮管位置 == "三层右炮管")
            {
                右边炮位_基座位置_3层.AddComponent<TurretAttack_JiGuanQiang>();
                SetData专用(三层右炮管Name, 三层右炮管攻速, 三层右炮管伤害, 三层右炮管技能, "机关枪", 机关枪攻速, 机关枪伤害, "暂无");
            }
        }


        // Each type block is a separate if. The seven names are distinct, so at most one block
        // runs per call.
        if (name == "聚合炮")
        {
            if (当前炮管位置 == "一层左炮管")
            {
                左边炮位_基座位置_1层.AddComponent<TurretAttack_JuHePao>();
                SetData专用(一层左炮管Name, 一层左炮管攻速, 一层左炮管伤害, 一层左炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            }
            if (当前炮管位置 == "一层中炮管")
            {
                中间炮位_基座位置_1层.AddComponent<TurretAttack_JuHePao>();
                SetData专用(一层中炮管Name, 一层中炮管攻速, 一层中炮管伤害, 一层中炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            }
            if (当前炮管位置 == "一层右炮管")
            {
                右边炮位_基座位置_1层.AddComponent<TurretAttack_JuHePao>();
                SetData专用(一层右炮管Name, 一层右炮管攻速, 一层右炮管伤害, 一层右炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            }
            if (当前炮管位置 == "二层左炮管")
            {
                左边炮位_基座位置_2层.AddComponent<TurretAttack_JuHePao>();
                SetData专用(二层左炮管Name, 二层左炮管攻速, 二层左炮管伤害, 二层左炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            }
            if (当前炮管位置 == "二层中炮管")
            {
                中间炮位_基座位置_2层.AddComponent<TurretAttack_JuHePao>();
                SetData专用(二层中炮管Name, 二层中炮管攻速, 二层中炮管伤害, 二层中炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            }
            if (当前炮管位置 == "二层右炮管")
            {
                右边炮位_基座位置_2层.AddComponent<TurretAttack_JuHePao>();
                SetData专用(二层右炮管Name, 二层右炮管攻速, 二层右炮管伤害, 二层右炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            }
            if (当前炮管位置 == "三层左炮管")
            {
                左边炮位_基座位置_3层.AddComponent<TurretAttack_JuHePao>();
                SetData专用(三层左炮管Name, 三层左炮管攻速, 三层左炮管伤害, 三层左炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            }
            if (当前炮管位置 == "三层中炮管")
            {
                中间炮位_基座位置_3层.AddComponent<TurretAttack_JuHePao>();
                SetData专用(三层中炮管Name, 三层中炮管攻速, 三层中炮管伤害, 三层中炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            }
            if (当前炮管位置 == "三层右炮管")
            {
                右边炮位_基座位置_3层.AddComponent<TurretAttack_JuHePao>();
                SetData专用(三层右炮管Name, 三层右炮管攻速, 三层右炮管伤害, 三层右炮管技能, "聚合炮", 聚合炮攻速, 聚合炮伤害, "暂无");
            }
        }


        // This is the same nine-way slot dispatch, with TurretAttack_JiGuangDan. Adding a new slot
        // means adding a branch to every type block here and in 炮塔数据加载.
        if (name == "激光弹")
        {
            if (当前炮管位置 == "一层左炮管")
            {
                左边炮位_基座位置_1层.AddComponent<TurretAttack_JiGuangDan>();
                SetData专用(一层左炮管Name, 一层左炮管攻速, 一层左炮管伤害, 一层左炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            }
            if (当前炮管位置 == "一层中炮管")
            {
                中间炮位_基座位置_1层.AddComponent<TurretAttack_JiGuangDan>();
                SetData专用(一层中炮管Name, 一层中炮管攻速, 一层中炮管伤害, 一层中炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            }
            if (当前炮管位置 == "一层右炮管")
            {
                右边炮位_基座位置_1层.AddComponent<TurretAttack_JiGuangDan>();
                SetData专用(一层右炮管Name, 一层右炮管攻速, 一层右炮管伤害, 一层右炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            }
            if (当前炮管位置 == "二层左炮管")
            {
                左边炮位_基座位置_2层.AddComponent<TurretAttack_JiGuangDan>();
                SetData专用(二层左炮管Name, 二层左炮管攻速, 二层左炮管伤害, 二层左炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            }
            if (当前炮管位置 == "二层中炮管")
            {
                中间炮位_基座位置_2层.AddComponent<TurretAttack_JiGuangDan>();
                SetData专用(二层中炮管Name, 二层中炮管攻速, 二层中炮管伤害, 二层中炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            }
            if (当前炮管位置 == "二层右炮管")
            {
                右边炮位_基座位置_2层.AddComponent<TurretAttack_JiGuangDan>();
                SetData专用(二层右炮管Name, 二层右炮管攻速, 二层右炮管伤害, 二层右炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            }
            if (当前炮管位置 == "三层左炮管")
            {
                左边炮位_基座位置_3层.AddComponent<TurretAttack_JiGuangDan>();
                SetData专用(三层左炮管Name, 三层左炮管攻速, 三层左炮管伤害, 三层左炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            }
            if (当前炮管位置 == "三层中炮管")
            {
                中间炮位_基座位置_3层.AddComponent<TurretAttack_JiGuangDan>();
                SetData专用(三层中炮管Name, 三层中炮管攻速, 三层中炮管伤害, 三层中炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            }
            if (当前炮管位置 == "三层右炮管")
            {
                右边炮位_基座位置_3层.AddComponent<TurretAttack_JiGuangDan>();
                SetData专用(三层右炮管Name, 三层右炮管攻速, 三层右炮管伤害, 三层右炮管技能, "激光弹", 激光弹攻速, 激光弹伤害, "暂无");
            }
        }


        // TurretAttack_LiuHuoPao. The labels use 流火炮's strings, which by default match 聚合炮's.
        if (name == "流火炮")
        {
            if (当前炮管位置 == "一层左炮管")
            {
                左边炮位_基座位置_1层.AddComponent<TurretAttack_LiuHuoPao>();
                SetData专用(一层左炮管Name, 一层左炮管攻速, 一层左炮管伤害, 一层左炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            }
            if (当前炮管位置 == "一层中炮管")
            {
                中间炮位_基座位置_1层.AddComponent<TurretAttack_LiuHuoPao>();
                SetData专用(一层中炮管Name, 一层中炮管攻速, 一层中炮管伤害, 一层中炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            }
            if (当前炮管位置 == "一层右炮管")
            {
                右边炮位_基座位置_1层.AddComponent<TurretAttack_LiuHuoPao>();
                SetData专用(一层右炮管Name, 一层右炮管攻速, 一层右炮管伤害, 一层右炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            }
            if (当前炮管位置 == "二层左炮管")
            {
                左边炮位_基座位置_2层.AddComponent<TurretAttack_LiuHuoPao>();
                SetData专用(二层左炮管Name, 二层左炮管攻速, 二层左炮管伤害, 二层左炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            }
            if (当前炮管位置 == "二层中炮管")
            {
                中间炮位_基座位置_2层.AddComponent<TurretAttack_LiuHuoPao>();
                SetData专用(二层中炮管Name, 二层中炮管攻速, 二层中炮管伤害, 二层中炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            }
            if (当前炮管位置 == "二层右炮管")
            {
                右边炮位_基座位置_2层.AddComponent<TurretAttack_LiuHuoPao>();
                SetData专用(二层右炮管Name, 二层右炮管攻速, 二层右炮管伤害, 二层右炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            }
            if (当前炮管位置 == "三层左炮管")
            {
                左边炮位_基座位置_3层.AddComponent<TurretAttack_LiuHuoPao>();
                SetData专用(三层左炮管Name, 三层左炮管攻速, 三层左炮管伤害, 三层左炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            }
            if (当前炮管位置 == "三层中炮管")
            {
                中间炮位_基座位置_3层.AddComponent<TurretAttack_LiuHuoPao>();
                SetData专用(三层中炮管Name, 三层中炮管攻速, 三层中炮管伤害, 三层中炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            }
            if (当前炮管位置 == "三层右炮管")
            {
                右边炮位_基座位置_3层.AddComponent<TurretAttack_LiuHuoPao>();
                SetData专用(三层右炮管Name, 三层右炮管攻速, 三层右炮管伤害, 三层右炮管技能, "流火炮", 流火炮攻速, 流火炮伤害, "暂无");
            }
        }


        // TurretAttack_YouLingPao goes onto whichever of the nine slot objects 当前炮管位置 names.
        if (name == "幽灵炮")
        {
            if (当前炮管位置 == "一层左炮管")
            {
                左边炮位_基座位置_1层.AddComponent<TurretAttack_YouLingPao>();
                SetData专用(一层左炮管Name, 一层左炮管攻速, 一层左炮管伤害, 一层左炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            }
            if (当前炮管位置 == "一层中炮管")
            {
                中间炮位_基座位置_1层.AddComponent<TurretAttack_YouLingPao>();
                SetData专用(一层中炮管Name, 一层中炮管攻速, 一层中炮管伤害, 一层中炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            }
            if (当前炮管位置 == "一层右炮管")
            {
                右边炮位_基座位置_1层.AddComponent<TurretAttack_YouLingPao>();
                SetData专用(一层右炮管Name, 一层右炮管攻速, 一层右炮管伤害, 一层右炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            }
            if (当前炮管位置 == "二层左炮管")
            {
                左边炮位_基座位置_2层.AddComponent<TurretAttack_YouLingPao>();
                SetData专用(二层左炮管Name, 二层左炮管攻速, 二层左炮管伤害, 二层左炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            }
            if (当前炮管位置 == "二层中炮管")
            {
                中间炮位_基座位置_2层.AddComponent<TurretAttack_YouLingPao>();
                SetData专用(二层中炮管Name, 二层中炮管攻速, 二层中炮管伤害, 二层中炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            }
            if (当前炮管位置 == "二层右炮管")
            {
                右边炮位_基座位置_2层.AddComponent<TurretAttack_YouLingPao>();
                SetData专用(二层右炮管Name, 二层右炮管攻速, 二层右炮管伤害, 二层右炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            }
            if (当前炮管位置 == "三层左炮管")
            {
                左边炮位_基座位置_3层.AddComponent<TurretAttack_YouLingPao>();
                SetData专用(三层左炮管Name, 三层左炮管攻速, 三层左炮管伤害, 三层左炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            }
            if (当前炮管位置 == "三层中炮管")
            {
                中间炮位_基座位置_3层.AddComponent<TurretAttack_YouLingPao>();
                SetData专用(三层中炮管Name, 三层中炮管攻速, 三层中炮管伤害, 三层中炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            }
            if (当前炮管位置 == "三层右炮管")
            {
                右边炮位_基座位置_3层.AddComponent<TurretAttack_YouLingPao>();
                SetData专用(三层右炮管Name, 三层右炮管攻速, 三层右炮管伤害, 三层右炮管技能, "幽灵炮", 幽灵炮攻速, 幽灵炮伤害, "暂无");
            }
        }


        // Beam type TurretAttack_ChiYan. Its rate label gets 赤炎激光炮攻速 and its damage label gets
        // 赤炎激光炮伤害.
        if (name == "赤炎激光炮")
        {
            if (当前炮管位置 == "一层左炮管")
            {
                左边炮位_基座位置_1层.AddComponent<TurretAttack_ChiYan>();
                SetData专用(一层左炮管Name, 一层左炮管攻速, 一层左炮管伤害, 一层左炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            }
            if (当前炮管位置 == "一层中炮管")
            {
                中间炮位_基座位置_1层.AddComponent<TurretAttack_ChiYan>();
                SetData专用(一层中炮管Name, 一层中炮管攻速, 一层中炮管伤害, 一层中炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            }
            if (当前炮管位置 == "一层右炮管")
            {
                右边炮位_基座位置_1层.AddComponent<TurretAttack_ChiYan>();
                SetData专用(一层右炮管Name, 一层右炮管攻速, 一层右炮管伤害, 一层右炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            }
            if (当前炮管位置 == "二层左炮管")
            {
                左边炮位_基座位置_2层.AddComponent<TurretAttack_ChiYan>();
                SetData专用(二层左炮管Name, 二层左炮管攻速, 二层左炮管伤害, 二层左炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            }
            if (当前炮管位置 == "二层中炮管")
            {
                中间炮位_基座位置_2层.AddComponent<TurretAttack_ChiYan>();
                SetData专用(二层中炮管Name, 二层中炮管攻速, 二层中炮管伤害, 二层中炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            }
            if (当前炮管位置 == "二层右炮管")
            {
                右边炮位_基座位置_2层.AddComponent<TurretAttack_ChiYan>();
                SetData专用(二层右炮管Name, 二层右炮管攻速, 二层右炮管伤害, 二层右炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            }
            if (当前炮管位置 == "三层左炮管")
            {
                左边炮位_基座位置_3层.AddComponent<TurretAttack_ChiYan>();
                SetData专用(三层左炮管Name, 三层左炮管攻速, 三层左炮管伤害, 三层左炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            }
            if (当前炮管位置 == "三层中炮管")
            {
                中间炮位_基座位置_3层.AddComponent<TurretAttack_ChiYan>();
                SetData专用(三层中炮管Name, 三层中炮管攻速, 三层中炮管伤害, 三层中炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            }
            if (当前炮管位置 == "三层右炮管")
            {
                右边炮位_基座位置_3层.AddComponent<TurretAttack_ChiYan>();
                SetData专用(三层右炮管Name, 三层右炮管攻速, 三层右炮管伤害, 三层右炮管技能, "赤炎激光炮", 赤炎激光炮攻速, 赤炎激光炮伤害, "暂无");
            }
        }


        // TurretAttack_LeiDian is the last of the seven type blocks, mirroring the 雷电激光炮 branches
        // in 炮塔数据加载.
        if (name == "雷电激光炮")
        {
            if (当前炮管位置 == "一层左炮管")
            {
                左边炮位_基座位置_1层.AddComponent<TurretAttack_LeiDian>();
                SetData专用(一层左炮管Name, 一层左炮管攻速, 一层左炮管伤害, 一层左炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            }
            if (当前炮管位置 == "一层中炮管")
            {
                中间炮位_基座位置_1层.AddComponent<TurretAttack_LeiDian>();
                SetData专用(一层中炮管Name, 一层中炮管攻速, 一层中炮管伤害, 一层中炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            }
            if (当前炮管位置 == "一层右炮管")
            {
                右边炮位_基座位置_1层.AddComponent<TurretAttack_LeiDian>();
                SetData专用(一层右炮管Name, 一层右炮管攻速, 一层右炮管伤害, 一层右炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            }
            if (当前炮管位置 == "二层左炮管")
            {
                左边炮位_基座位置_2层.AddComponent<TurretAttack_LeiDian>();
                SetData专用(二层左炮管Name, 二层左炮管攻速, 二层左炮管伤害, 二层左炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            }
            if (当前炮管位置 == "二层中炮管")
            {
                中间炮位_基座位置_2层.AddComponent<TurretAttack_LeiDian>();
                SetData专用(二层中炮管Name, 二层中炮管攻速, 二层中炮管伤害, 二层中炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            }
            if (当前炮管位置 == "二层右炮管")
            {
                右边炮位_基座位置_2层.AddComponent<TurretAttack_LeiDian>();
                SetData专用(二层右炮管Name, 二层右炮管攻速, 二层右炮管伤害, 二层右炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            }
            if (当前炮管位置 == "三层左炮管")
            {
                左边炮位_基座位置_3层.AddComponent<TurretAttack_LeiDian>();
                SetData专用(三层左炮管Name, 三层左炮管攻速, 三层左炮管伤害, 三层左炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            }
            if (当前炮管位置 == "三层中炮管")
            {
                中间炮位_基座位置_3层.AddComponent<TurretAttack_LeiDian>();
                SetData专用(三层中炮管Name, 三层中炮管攻速, 三层中炮管伤害, 三层中炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            }
            if (当前炮管位置 == "三层右炮管")
            {
                右边炮位_基座位置_3层.AddComponent<TurretAttack_LeiDian>();
                SetData专用(三层右炮管Name, 三层右炮管攻速, 三层右炮管伤害, 三层右炮管技能, "雷电激光炮", 雷电激光炮攻速, 雷电激光炮伤害, "暂无");
            }
        }

    }

    /// <summary>
    /// Sets the four labels, then hides the add button that matches 当前炮管位置. The button is chosen
    /// from that field, not from the Text arguments, so callers must pass the labels of the same
    /// slot the field names. Otherwise one slot's labels change while another slot's button
    /// disappears.
    /// </summary>
    void SetData专用(Text 炮管, Text 炮管攻速, Text 炮管伤害, Text 炮管技能, string bulletName, string 攻速, string 伤害, string 技能)
    {
        // The name label shows the ammo name, which is the same string SetData stored for the
        // slot.
        炮管.text = bulletName;
        炮管攻速.text = 攻速;
        炮管伤害.text = 伤害;
        炮管技能.text = 技能;

        // At most one of these nine comparisons holds. An unrecognised slot string hides no
        // button, although the labels above have already been written.
        if (当前炮管位置 == "一层左炮管")
        {
            button一层左炮管添加.gameObject.SetActive(false);
        }
        if (当前炮管位置 == "一层中炮管")
        {
            button一层中炮管添加.gameObject.SetActive(false);
        }
        if (当前炮管位置 == "一层右炮管")
        {
            button一层右炮管添加.gameObject.SetActive(false);
        }
        if (当前炮管位置 == "二层左炮管")
        {
            button二层左炮管添加.gameObject.SetActive(false);
        }
        if (当前炮管位置 == "二层中炮管")
        {
            button二层中炮管添加.gameObject.SetActive(false);
        }
        if (当前炮管位置 == "二层右炮管")
        {
            button二层右炮管添加.gameObject.SetActive(false);
        }
        if (当前炮管位置 == "三层左炮管")
        {
            button三层左炮管添加.gameObject.SetActive(false);
        }
        if (当前炮管位置 == "三层中炮管")
        {
            button三层中炮管添加.gameObject.SetActive(false);
        }
        if (当前炮管位置 == "三层右炮管")
        {
            button三层右炮管添加.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Virtual click handler for the nine add buttons. It remembers which slot was clicked and
    /// opens 子弹选择Panel; no component or PlayerPrefs change happens until SetData. An override that
    /// skips the base call leaves 当前炮管位置 unchanged, so SetData would equip whichever slot was
    /// stored before.
    /// </summary>
    public virtual void Button炮管添加(string name)
    {

        // Clicking a second add button before choosing ammo overwrites this value, so the next
        // SetData equips the slot clicked last.
        当前炮管位置 = name;
        // The picker panel stays open until something else deactivates it, because neither SetData
        // nor ButtonBack touches it.
        子弹选择Panel.SetActive(true);


    }

    /// <summary>
    /// Click handler for 返回Button, attached in Init控件查找.
    /// </summary>
    void ButtonBack()
    {
        // A time scale of 1 runs game time at normal speed again, whatever value it had while the
        // panel was open.
        Time.timeScale = 1;
        // Only the upgrade panel is hidden. 子弹选择Panel keeps whatever active state it had, and slot
        // state, labels and saved keys are left as they are.
        升级解锁Panel_Turret.SetActive(false);
    }
}
