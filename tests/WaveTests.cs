/*
 * Checks wave spawning and level flow. Enemies spawn in pairs at x = -8 and x = 8 with 20 health
 * and speed 0.01, walk their routes and leave without paying. An unfinished wave repeats the
 * level, a saved level past 72 shows victory, and wave health follows the level. Saved levels are
 * written to playerprefs.txt before a non-fresh start.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Waves spawn and walk; a level repeats or ends in victory.</summary>
public class WaveTests
{
    [Fact]
    public void StartButtonSpawnsPairsTwoSecondsApartAtTheRouteStarts()
    {
        // Three seconds in, pairs spawned two seconds apart give two pairs, one at the start and
        // one at 2 s, so 4 enemies in total.
        Play.Start("press Canvas/开始Button\nwait 3");

        var enemies = Play.Enemies();
        Assert.Equal(4, enemies.Length);
        Assert.False(Host.Find("Canvas/开始Button").activeSelf);
        Assert.Equal(2, enemies.Count(e => e.哪侧 == "Left" && Vector3.Distance(e.transform.position, new Vector3(-8, 0, 0)) < 0.1f));
        Assert.Equal(2, enemies.Count(e => e.哪侧 == "Right" && Vector3.Distance(e.transform.position, new Vector3(8, 0, 0)) < 0.1f));
        Assert.All(enemies, e => Assert.Equal((20f, 0.01f), (e.health, e.speedWalk)));

        Play.Run("wait 20");

        // At about 23 seconds there are 24 enemies, which is twelve pairs spawned at 0, 2, …, 22
        // s.
        Assert.Equal(24, Play.Enemies().Length);
    }

    [Fact]
    public void EnemiesWalkToTheRouteEndAndLeaveWithNoCoinOrKill()
    {
        Play.Start("press Canvas/开始Button");
        var first = Play.Enemies();

        Play.Run("wait 20");
        // After 20 s the first pair has moved only about 0.2 units inward from x = ±8.
        Assert.InRange(first[0].transform.position.x, -7.85f, -7.75f);
        Assert.InRange(first[1].transform.position.x, 7.75f, 7.85f);

        // By 41 s the first pair has left the field. Escapes add no coins and no kills.
        Play.Run("wait 21");
        Assert.All(first, e => Assert.True(e == null));
        Assert.Equal((200, 0), (GameManager.Instance.当前元宝数量, GameManager.Instance.当前关卡敌人死亡数量));
    }

    [Fact]
    public void WaveWithFewerThanAHundredKillsRepeatsTheLevel()
    {
        // With no slot armed, nothing dies. After 145 s the wave is gone, the level stays at 1 and
        // the start button returns.
        var shown = Play.Start("press Canvas/开始Button\nwait 145\nshow Canvas");

        Assert.Empty(Play.Enemies());
        Assert.Contains("关卡Text (0, 0, 0) \"1\"", shown);
        Assert.Contains("开始Button", shown);
    }

    [Fact]
    public void SavedLevelPastSeventyTwoShowsVictory()
    {
        File.WriteAllLines("playerprefs.txt", new[] { "当前关卡\t73" });

        var shown = Play.Start("show Canvas", fresh: false);

        Assert.Contains("关卡Text (0, 0, 0) \"胜利\"", shown);
        Assert.Contains("胜利Image", shown);
        Assert.DoesNotContain("开始Button", shown);
    }

    [Fact]
    public void WaveHealthFollowsTheLevelTable()
    {
        File.WriteAllLines("playerprefs.txt", new[] { "当前关卡\t36" });

        Play.Start("press Canvas/开始Button", fresh: false);

        // At saved level 36, every spawned enemy has 721 health.
        Assert.All(Play.Enemies(), e => Assert.Equal(721f, e.health));
    }
}
