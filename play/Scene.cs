using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does what the Unity editor's scene file does: creates every object the scripts look up by name,
/// wires their fields as the Inspector would, and registers the prefabs under Resources paths.
/// Art is not here: every model, sound and texture is a blank placeholder.
/// </summary>
public static class Scene
{
    // The ammo kinds in the order of their Resources folders (01Bullet_机关枪 ... 07Bullet_雷电激光炮).
    static readonly string[] 子弹种类 = { "机关枪", "聚合炮", "激光弹", "流火炮", "幽灵炮", "赤炎激光炮", "雷电激光炮" };
    static readonly string[] 层 = { "一", "二", "三" };
    static readonly string[] 炮位 = { "左边炮位", "中间炮位", "右边炮位" };
    static readonly string[] 炮管 = { "左", "中", "右" };

    public static void Build()
    {
        RegisterPrefabs();

        var camera = Make("Main Camera", null, 0, 5, 0);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();

        var canvas = Make("Canvas");
        var text元宝 = Make<Text>("元宝Text", canvas);
        text元宝.text = "0";
        var text关卡 = Make<Text>("关卡Text", canvas);
        var button开始 = Make<Button>("开始Button", canvas);
        var button退出 = Make<Button>("退出Button", canvas);
        var image胜利 = Make<Image>("胜利Image", canvas);
        image胜利.gameObject.SetActive(false);
        var slider = Make<Slider>("音量Slider", canvas);

        var panels = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            panels[i] = MakePanel(canvas, i + 1);
        }

        // The ammo picker: its scripts start when it first opens.
        var picker = Make("子弹选择Panel", canvas);
        picker.SetActive(false);
        var bulletChange = picker.AddComponent<BulletChange>();
        var bulletJieSuo = picker.AddComponent<BulletJieSuo>();
        var toggles = new Dictionary<string, Toggle>();
        foreach (var kind in 子弹种类)
        {
            toggles[kind] = Make<Toggle>(kind + "Toggle", picker);
        }
        bulletChange.bulletJieSuo = bulletJieSuo;
        bulletChange.toggle机关枪 = toggles["机关枪"];
        bulletChange.toggle聚合炮 = toggles["聚合炮"];
        bulletChange.toggle激光弹 = toggles["激光弹"];
        bulletChange.toggle流火炮 = toggles["流火炮"];
        bulletChange.toggle幽灵炮 = toggles["幽灵炮"];
        bulletChange.toggle赤炎激光炮 = toggles["赤炎激光炮"];
        bulletChange.toggle雷电激光炮 = toggles["雷电激光炮"];
        bulletJieSuo.bulletChange = bulletChange;
        bulletJieSuo.子弹选择Panel_1 = picker;
        bulletJieSuo.text元宝 = text元宝;
        bulletJieSuo.textName = Make<Text>("NameText", picker);
        bulletJieSuo.button金币 = Make<Button>("金币Button", picker);
        bulletJieSuo.button广告 = Make<Button>("广告Button", picker);

        var audioManager = Make("AudioManager").AddComponent<AudioManager>();
        audioManager.slider = slider;

        var turrets = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            turrets[i] = MakeTurret(i + 1, i % 2 == 0 ? -3 : 3, i < 2 ? 3 : -3, panels[i], picker, bulletChange, audioManager.listAudio);
        }
        bulletJieSuo.turret1 = turrets[0];
        bulletJieSuo.turret2 = turrets[1];
        bulletJieSuo.turret3 = turrets[2];
        bulletJieSuo.turret4 = turrets[3];

        // Enemies spawn at each route's start and walk to its one waypoint.
        Make("路点", Make("Enemy路线左侧", null, -8, 0, 0), -7.5f, 0, 0);
        Make("路点", Make("Enemy路线右侧", null, 8, 0, 0), 7.5f, 0, 0);

        // GameManager's Awake hands bulletJieSuo to the ad SDK, so it is wired before it wakes.
        var gameManagerObject = Make("GameManager");
        gameManagerObject.SetActive(false);
        var gameManager = gameManagerObject.AddComponent<GameManager>();
        gameManager.bulletJieSuo = bulletJieSuo;
        gameManager.button开始 = button开始;
        gameManager.button退出 = button退出;
        gameManager.text元宝 = text元宝;
        gameManager.text当前关卡 = text关卡;
        gameManager.image胜利 = image胜利;
        button开始.onClick.AddListener(gameManager.Button开始);
        button退出.onClick.AddListener(gameManager.Button退出);
        gameManagerObject.SetActive(true);

        var uiManager = Make("UIManager").AddComponent<UIManager>();
        uiManager.升级解锁Panel_Turret1 = panels[0];
        uiManager.升级解锁Panel_Turret2 = panels[1];
        uiManager.升级解锁Panel_Turret3 = panels[2];
        uiManager.升级解锁Panel_Turret4 = panels[3];
    }

    /// <summary>升级解锁Panel_TurretN: a back button and three tiers of three slots, each with four labels and an add button.</summary>
    static GameObject MakePanel(GameObject canvas, int n)
    {
        var panel = Make("升级解锁Panel_Turret" + n, canvas);
        panel.SetActive(false);
        Make<Button>("返回Button", panel);
        foreach (var tier in 层)
        {
            var tierPanel = Make("基座" + tier + "层Panel", panel);
            foreach (var side in 炮管)
            {
                var slot = Make(side + "炮管Panel", tierPanel);
                foreach (var label in new[] { "Name", "攻速", "伤害", "技能" })
                {
                    Make<Text>(label, Make(side + "炮管" + label, slot));
                }
                Make<Button>("添加Button", slot);
            }
        }
        return panel;
    }

    /// <summary>
    /// TurretN, clicked on layer 5, with three tiers that aim (TurretLook, a trigger that reaches both
    /// spawn points) and three slots a tier, each with a barrel and a sounding muzzle.
    /// </summary>
    static GameObject MakeTurret(int n, float x, float z, GameObject panel, GameObject picker, BulletChange bulletChange, List<AudioSource> listAudio)
    {
        var turret = Make("Turret" + n, null, x, 0, z);
        turret.tag = "Turret";
        turret.layer = 5;
        turret.AddComponent<SphereCollider>().radius = 1;
        for (int tier = 1; tier <= 3; tier++)
        {
            var look = Make("基座位置_" + tier + "层", turret, x, tier * 0.5f, z);
            look.AddComponent<TurretLook>();
            var range = look.AddComponent<SphereCollider>();
            range.radius = 12;
            range.isTrigger = true;
            for (int side = 0; side < 3; side++)
            {
                var slot = Make(炮位[side], look, x + (side - 1) * 0.5f, tier * 0.5f, z);
                var muzzle = Make("Muzzle", Make("炮管", slot, x + (side - 1) * 0.5f, tier * 0.5f, z), x + (side - 1) * 0.5f, tier * 0.5f, z + 0.5f);
                listAudio.Add(muzzle.AddComponent<AudioSource>());
            }
        }

        // Each turret's own script declares its bulletChange field.
        TurretUpdateBase update;
        switch (n)
        {
            case 1:
                var one = turret.AddComponent<TurretUpdateOne>();
                one.bulletChange = bulletChange;
                update = one;
                break;
            case 2:
                var two = turret.AddComponent<TurretUpdateTwo>();
                two.bulletChange = bulletChange;
                update = two;
                break;
            case 3:
                var three = turret.AddComponent<TurretUpdateThree>();
                three.bulletChange = bulletChange;
                update = three;
                break;
            default:
                var four = turret.AddComponent<TurretUpdateFour>();
                four.bulletChange = bulletChange;
                update = four;
                break;
        }
        update.升级解锁Panel_Turret = panel;
        update.子弹选择Panel = picker;
        return turret;
    }

    /// <summary>
    /// Zombie1..50 (a collider, a Rigidbody and a HitPoint inside) and, for each ammo kind, its muzzle
    /// flash, hit effect, sound and bullet: a flying trigger for the five bullet kinds, a line for the
    /// two beams.
    /// </summary>
    static void RegisterPrefabs()
    {
        for (int i = 1; i <= 50; i++)
        {
            var zombie = new GameObject("Zombie" + i);
            zombie.AddComponent<SphereCollider>().radius = 0.5f;
            zombie.AddComponent<Rigidbody>();
            Make("HitPoint", zombie, 0, 0.3f, 0);
            Host.Register("Enemys/01Enemy_丧尸小怪/Prefabs/Zombie" + i, zombie);
        }

        for (int i = 0; i < 子弹种类.Length; i++)
        {
            string kind = 子弹种类[i];
            string path = "Bullets/0" + (i + 1) + "Bullet_" + kind + "/" + kind;
            var effect = new GameObject(kind + "Effect");
            effect.AddComponent<EffectBase>();
            Host.Register(path + "Effect", effect);
            Host.Register(path + "Muzzle", new GameObject(kind + "Muzzle"));
            Host.Register(path + "Audio", new AudioClip(kind + "Audio"));

            var bullet = new GameObject(kind + "Bullet");
            if (i < 5)
            {
                bullet.AddComponent<BulletBase>().effect = effect;
                var collider = bullet.AddComponent<SphereCollider>();
                collider.radius = 0.2f;
                collider.isTrigger = true;
            }
            else
            {
                bullet.AddComponent<LineRenderer>();
            }
            Host.Register(path + "Bullet", bullet);
        }
    }

    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(name);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    static T Make<T>(string name, GameObject parent) where T : Component, new()
    {
        return Make(name, parent).AddComponent<T>();
    }
}
