/*
 * Opens the upgrade panel for whichever of the four turrets is clicked and pauses the game by
 * setting Time.timeScale to 0. Awake keeps a single static Instance, and Update casts a ray from
 * the main camera through the mouse on each left-button press.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
    //自动获取组件
    public static UIManager Instance;

    //选用上面的枪被点击时
    private Ray ray;
    private RaycastHit rayHit;

    //升级解锁枪的Panel
    public GameObject 升级解锁Panel_Turret1;
    public GameObject 升级解锁Panel_Turret2;
    public GameObject 升级解锁Panel_Turret3;
    public GameObject 升级解锁Panel_Turret4;

    private void Awake()
    {
        // The first UIManager to wake becomes Instance, and any later one destroys its whole
        // GameObject.
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    private void Update()
    {
        //炮台点击升级选择子弹界面
        if (Input.GetMouseButtonDown(0))
        {
            // The raycast below reaches 10 units and uses mask 32, which is 1<<5, so it hits only
            // colliders on layer 5.
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            //发射ray完成点击检测
            if (Physics.Raycast(ray, out rayHit, 10, 32))
            {
                //判断是否点击到这几个枪
                if (rayHit.collider.tag == "Turret")
                {
                    if (rayHit.collider.name == "Turret1")
                    {
                        升级解锁Panel_Turret1.SetActive(true);

                        // Pausing stops time-scaled movement, but Update keeps running, so clicks
                        // are still read while the panel is open.
                        Time.timeScale = 0;
                    }

                    if (rayHit.collider.name == "Turret2")
                    {
                        升级解锁Panel_Turret2.SetActive(true);

                        Time.timeScale = 0;
                    }

                    if (rayHit.collider.name == "Turret3")
                    {
                        升级解锁Panel_Turret3.SetActive(true);

                        Time.timeScale = 0;
                    }


                    if (rayHit.collider.name == "Turret4")
                    {
                        升级解锁Panel_Turret4.SetActive(true);

                        Time.timeScale = 0;
                    }
                }
            }
        }
    }
}
