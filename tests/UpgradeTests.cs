/*
 * Drives the upgrade flow by clicking world positions and pressing UI paths. Opening a turret's
 * panel pauses time, and the add button opens the ammo picker. A coin or ad purchase then attaches
 * the matching attack component to the slot, fills the slot's panel and saves the choice under a
 * PlayerPrefs key. The constants build the paths for the Turret1 panel, its first-tier left slot
 * and the shared picker.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The upgrade screen buys ammo for a slot with coins or an ad and keeps it.</summary>
public class UpgradeTests
{
    const string 面板 = "Canvas/升级解锁Panel_Turret1";
    const string 一层左 = 面板 + "/基座一层Panel/左炮管Panel";
    const string 选择 = "Canvas/子弹选择Panel";

    [Fact]
    public void ClickingATurretOpensItsPanelAndPausesUntilBack()
    {
        // Clicking at (-3, 3) opens Turret1's panel. With timeScale at 0, enemy positions after
        // five more seconds must match exactly.
        Play.Start("press Canvas/开始Button\nclick -3 3");
        Assert.True(Host.Find(面板).activeSelf);
        Assert.Equal(0, Time.timeScale);
        var positions = Play.Enemies().Select(e => e.transform.position).ToArray();

        Play.Run("wait 5");
        Assert.Equal(positions, Play.Enemies().Select(e => e.transform.position));

        Play.Run("press " + 面板 + "/返回Button");
        Assert.False(Host.Find(面板).activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ClickingEmptyGroundOpensNothing()
    {
        // Neither (0, 0) nor (-3, 0) hits a turret, so none of the four panels opens and time
        // keeps running.
        Play.Start("click 0 0\nclick -3 0");

        Assert.All(Enumerable.Range(1, 4), n => Assert.False(Host.Find("Canvas/升级解锁Panel_Turret" + n).activeSelf));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void AddButtonOpensThePickerWhereAToggleNamesTheAmmoAndCoinsShowOnlyFromTwoHundred()
    {
        var shown = Play.Start($"click -3 3\npress {一层左}/添加Button\npress {选择}/聚合炮Toggle\nshow {选择}");
        Assert.Equal("Turret1", Host.Find(选择).GetComponent<BulletChange>().当前炮塔);
        Assert.Contains("NameText (0, 0, 0) \"聚合炮\"", shown);
        Assert.Contains("金币Button", shown);

        // At 199 coins the coin button must disappear. The 0.04 s wait gives the picker a chance
        // to refresh after the change.
        GameManager.Instance.当前元宝数量 = 199;
        Assert.DoesNotContain("金币Button", Play.Run($"wait 0.04\nshow {选择}"));
    }

    [Fact]
    public void CoinsBuyTheChosenAmmoForTheSlot()
    {
        var shown = Play.Start($"click -3 3\npress {一层左}/添加Button\npress {选择}/机关枪Toggle\npress {选择}/金币Button\nshow {一层左}");

        // 机关枪 costs the full 200 starting coins, leaving 0.
        Assert.Equal(0, GameManager.Instance.当前元宝数量);
        Assert.NotNull(Host.Find("Turret1/基座位置_1层/左边炮位").GetComponent<TurretAttack_JiGuanQiang>());
        // Reads each quoted text of the slot panel in order: the name, the rate, the damage per
        // bullet and the last field. Once the slot is filled, its add button is gone.
        Assert.Equal(new[] { "\"机关枪\"", "\"0.05/秒\"", "\"1.5/每发子弹\"", "\"暂无\"" }, shown.Split('\n').Where(l => l.Contains('"')).Select(l => l[l.IndexOf('"')..]));
        Assert.DoesNotContain("添加Button", shown);
        Assert.False(Host.Find(选择).activeSelf);
        Assert.Equal("机关枪", PlayerPrefs.GetString("一号塔一层左炮管"));
    }

    [Fact]
    public void AnAdGrantsTheChosenAmmoWithoutCoins()
    {
        // Clicking at (3, -3) opens Turret4's panel. The ad path prints [ad] and leaves the coins
        // at 200.
        var shown = Play.Start($"click 3 -3\npress Canvas/升级解锁Panel_Turret4/基座三层Panel/右炮管Panel/添加Button\npress {选择}/雷电激光炮Toggle\npress {选择}/广告Button");

        Assert.Contains("[ad]", shown);
        Assert.Equal(200, GameManager.Instance.当前元宝数量);
        Assert.NotNull(Host.Find("Turret4/基座位置_3层/右边炮位").GetComponent<TurretAttack_LeiDian>());
        Assert.False(Host.Find(选择).activeSelf);
    }

    [Fact]
    public void NextStartRestoresEachSlotWithOnlyItsOwnAmmo()
    {
        Play.Start();
        Play.Arm("Turret1", "一层左炮管", "机关枪");
        Play.Arm("Turret1", "一层中炮管", "聚合炮");

        // The second start keeps the save. Each slot must restore only its own attack component,
        // never both.
        var shown = Play.Start($"click -3 3\nshow {面板}/基座一层Panel", fresh: false);

        var left = Host.Find("Turret1/基座位置_1层/左边炮位");
        var middle = Host.Find("Turret1/基座位置_1层/中间炮位");
        Assert.Equal((true, false), (left.GetComponent<TurretAttack_JiGuanQiang>() != null, left.GetComponent<TurretAttack_JuHePao>() != null));
        Assert.Equal((false, true), (middle.GetComponent<TurretAttack_JiGuanQiang>() != null, middle.GetComponent<TurretAttack_JuHePao>() != null));
        // Empty quoted texts are filtered out, leaving only the two filled slots' values in panel
        // order. Exactly one add button remains in the tier panel.
        Assert.Equal(new[] { "\"机关枪\"", "\"0.05/秒\"", "\"1.5/每发子弹\"", "\"暂无\"", "\"聚合炮\"", "\"0.5/秒\"", "\"10/每发子弹\"", "\"暂无\"" },
            shown.Split('\n').Where(l => l.Contains('"') && !l.Contains("\"\"")).Select(l => l[l.IndexOf('"')..]));
        Assert.Single(shown.Split('\n'), l => l.Contains("添加Button"));
    }
}
