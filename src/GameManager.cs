/*
 * Runs the game loop. At start it loads 50 zombie prefabs, builds a 72-entry health table and
 * restores saved currency and level from PlayerPrefs. The start button launches a coroutine that
 * spawns paired enemies on the left and right routes. Each frame it saves progress, drops
 * destroyed enemies from the live list and, once spawning is over and the list is empty, advances
 * the level if at least 100 kills were counted before showing the start button again. EnemyBase
 * adds to the currency and kill count through the static Instance.
 */
using System.Collections;
using System.Collections.Generic;
using Together;
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public string 奖励广告ID;

    public BulletJieSuo bulletJieSuo;
    /// <summary>
    /// Assigned in Awake. EnemyBase reads and writes currency and kill counts through this field.
    /// </summary>
    public static GameManager Instance; // 单例（后期通过单例访问场景中的内容）

    //丧尸的资源存储的预制体
    private List<GameObject> list丧尸; 
    //一格局中的敌人
    private List<GameObject> list当前敌人 = new List<GameObject>();
    //丧尸血量
    private List<float> listEnemy血量;

    public Button button开始;
    public Button button退出;
    public Text text元宝;
    public Text text当前关卡;
    public Image image胜利;

    // 丧尸造成的血量
    private float 敌人血量;
    //玩家的元宝数量
    public int 当前元宝数量;
    //已经死亡的敌人数量
    public int 当前关卡敌人死亡数量;
    //当前关卡
    private int 当前关卡;
    //游戏是否结束
    private bool 本轮是否结束;


    private void Awake()
    {
        // 单例的创建（当 Instance 为空时通过本脚本赋值给他）
        if (Instance == null)
        {
            Instance = this;
        }// 保证此对象在全局中只要一个，如果出现第二个，直接删除掉。
        else
        {
            // Destroy is deferred, so the rest of this Awake, including SDK setup, still runs for
            // the duplicate.
            Destroy(gameObject);
        }

        InitTGSDK();
    }

    private void Start()
    {
        InitData();
    }

    private void Update()
    {
        //删除键按A键 删除所有数据
        if (Input.GetKeyDown(KeyCode.A))
        {
            PlayerPrefs.DeleteAll();	//删除所有数据
            // With no saved keys, InitData puts currency and level back to a first run's values,
            // so the save below writes those and not the deleted ones.
            InitData();
            Debug.Log("数据删除成功");
        }

        //数据存储
        text元宝.text = 当前元宝数量.ToString();

        // Saved every frame, not only when something changes, so the stored currency and level
        // always match the current ones.
        PlayerPrefs.SetInt("当前元宝数量", 当前元宝数量);
        PlayerPrefs.SetInt("当前关卡", 当前关卡);
        
        PlayerPrefs.Save();

        //动态调用的方法
        //敌人死亡后的逻辑
        敌人死亡后的逻辑();
        //判定本局是否胜利
        判定本局是否胜利();
        //判定游戏是否结束
        判定游戏是否结束();
    }

    /// <summary>
    /// 初始化资源和数据
    /// </summary>
    private void InitData()
    {
        list丧尸 = new List<GameObject>();

        for (int i = 1; i <= 50; i++)
        {
            list丧尸.Add(Resources.Load<GameObject>("Enemys/01Enemy_丧尸小怪/Prefabs/Zombie" + i));
        }

        listEnemy血量 = new List<float>();
        // Builds 72 entries with index = level − 1. Levels 1 to 35 get level × 20 (level 35 →
        // 700), and levels 36 to 72 get level × 20 + 1 (level 36 → 721, level 72 → 1441).
        for (int i = 1; i < 73; i++)
        {
            if (i <= 35)
            {
                listEnemy血量.Add(i * 20);
            }
            else if (i > 35 )
            {
                listEnemy血量.Add(i * 20 + 1);
            }
        }
        
        
        // 判断是否有数据
        if (PlayerPrefs.HasKey("当前元宝数量")) //判断是否有数据
        {
          当前元宝数量= PlayerPrefs.GetInt("当前元宝数量");

          text元宝.text = 当前元宝数量.ToString();
        }
        else
        {
            当前元宝数量 = 200;

            text元宝.text = 当前元宝数量.ToString();
        }

        if (PlayerPrefs.HasKey("当前关卡")) //判断是否有数据
        {
            当前关卡= PlayerPrefs.GetInt("当前关卡");

            text当前关卡.text = 当前关卡.ToString();
        }
        else
        {
            当前关卡 = 1;

            text当前关卡.text = 当前关卡.ToString();
        }
    }

    IEnumerator EnemyCreate()
    {
        //得到当前关卡对应的敌人血量
        敌人血量 = listEnemy血量[当前关卡 - 1];

        //随机取用对应的丧尸
        int index1 = Random.Range(0, list丧尸.Count);
        int index2 = Random.Range(0, list丧尸.Count);
        //丧尸生成
        for (int i = 0; i < 50; i++)
        {
            //敌人从左边生成
            GameObject gameObjectEnemy = Instantiate(list丧尸[index1],transform);
            gameObjectEnemy.transform.position = new Vector3(-8, 0, 0);
            
            //添加对应丧尸的脚本
            gameObjectEnemy.AddComponent<EnemyBase>();
            gameObjectEnemy.GetComponent<EnemyBase>().哪侧="Left";
            gameObjectEnemy.GetComponent<EnemyBase>().health = 敌人血量;
            gameObjectEnemy.GetComponent<EnemyBase>().speedWalk = 0.01f;
            
            GameObject gameObjectEnemy2 = Instantiate(list丧尸[index2],transform);
            gameObjectEnemy2.transform.position = new Vector3(8, 0, 0);

            gameObjectEnemy2.AddComponent<EnemyBase>();
            gameObjectEnemy2.GetComponent<EnemyBase>().哪侧="Right";
            gameObjectEnemy2.GetComponent<EnemyBase>().health =敌人血量;
            gameObjectEnemy2.GetComponent<EnemyBase>().speedWalk = 0.01f;
            
            //把两只丧尸添加到当前敌人列表中
            list当前敌人.Add(gameObjectEnemy);
            list当前敌人.Add(gameObjectEnemy2);
            
            //生成间隔
            yield return new WaitForSeconds(2f);
            
            
        }

        // Set only after the last pair, so the win check cannot close the round while enemies are
        // still due to spawn.
        本轮是否结束 = true;
    }

    /// <summary>
    /// 敌人死亡后的逻辑
    /// </summary>

    private void 敌人死亡后的逻辑()
    {
        //如果一关里的敌人还在
        for (int i = list当前敌人.Count - 1; i >= 0; i--)
        {
            //当丧尸物体变成空 的时候去掉他
            if (list当前敌人[i] == null)
            {
                list当前敌人.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// 判定本局是否胜利
    /// </summary>

    private void 判定本局是否胜利()
    {
        // Once this condition passes it stays true every frame until Button开始 clears 本轮是否结束.
        // Resetting the kill count in both branches stops the level from advancing more than once.
        if (本轮是否结束 && list当前敌人.Count <= 0)
        {
            // Only health kills are counted. If any enemy reached the route end, the total stays
            // under 100 and the same level is played again.
            if (当前关卡敌人死亡数量 >= 100)
            {
                当前关卡 += 1;

                text当前关卡.text = 当前关卡.ToString();
                当前关卡敌人死亡数量 = 0;
                button开始.gameObject.SetActive(true);
            }
            else
            {
                当前关卡敌人死亡数量= 0;
                button开始.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 判定游戏是否结束
    /// </summary>
    
    private void 判定游戏是否结束()
    {
        // Runs after the win check in the same frame, so past level 72 it hides the start button
        // that check has just shown.
        if (当前关卡 > 72)
        {
            //判断游戏是否结束  显示文字提示胜利训示
            text当前关卡.text = "胜利";
            image胜利.gameObject.SetActive(true);
            button开始.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 按钮逻辑
    /// </summary>
    public void Button开始()
    {
        // Cleared before spawning starts so the win check waits until this round's coroutine
        // finishes.
        本轮是否结束 = false;
        
        StartCoroutine("EnemyCreate");
        button开始.gameObject.SetActive(false);

    }

    // 退出游戏的逻辑
    public void Button退出()
    {
        Application.Quit();
    }
    
    /// <summary>
    /// 初始化TGSDK
    /// </summary>
    private void InitTGSDK()
    {
        奖励广告ID = "YOUR_REWARD_AD_ID";
          Together.TGSDK.Initialize("YOUR_TGSDK_APP_ID");
        Together.TGSDK.PreloadAd();
        // Registers 广告奖励 on bulletJieSuo as the handler called when an ad closes.
        Together.TGSDK.AdCloseCallback = bulletJieSuo.广告奖励;
    }
}
