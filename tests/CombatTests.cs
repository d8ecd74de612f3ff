/*
 * Drives the game through Play and Host to check turret combat from end to end: which enemies a
 * turret tracks and turns toward, how each ammo kind fires, hits and clears its objects, what
 * damage a hit deals, how the beam ticks, and that a cleared wave advances the level and pays
 * coins. Every test begins with Play.Start, which resets the shared static state. Most tests then
 * arm a slot with Play.Arm before pressing the start button, so the slot is armed before the wave
 * begins.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Armed turrets find, shoot and kill enemies; kills pay coins.</summary>
public class CombatTests
{
    /// <summary>
    /// Path of Turret1's first-tier mount. The slot and muzzle paths in the armed tests start from
    /// it.
    /// </summary>
    const string 一层 = "Turret1/基座位置_1层";

    [Fact]
    public void EachTierTargetsAnEnemyInRangeKeepsItUntilGoneAndTurnsToIt()
    {
        // No slot is armed here, so targeting is checked without any ammo. One second after the
        // start press, the enemies already spawned must be on the field.
        Play.Start("press Canvas/开始Button\nwait 1");
        var look = Host.Find("Turret1/基座位置_2层").GetComponent<TurretLook>();
        var hitPoints = Play.Enemies().Select(e => e.transform.Find("HitPoint")).ToArray();
        var target = look.currentTarget;
        // Both sides are ordered by x, so the lists are compared as sets and their order does not
        // matter. Every enemy present at this moment must be in the second tier's range.
        Assert.Equal(hitPoints.OrderBy(h => h.position.x), look.list范围内敌人.OrderBy(h => h.position.x));
        Assert.Contains(target, hitPoints);

        var muzzle = Host.Find("Turret1/基座位置_2层/中间炮位/炮管/Muzzle").transform;
        // Turning is checked indirectly: the muzzle must be more than 0.45 units closer to the
        // target than the mount's origin is.
        Assert.True(Vector3.Distance(muzzle.position, target.position) < Vector3.Distance(look.transform.position, target.position) - 0.45f);

        Play.Run("wait 0.5");
        // Over half a second, the turret must keep the same target rather than switch to another
        // enemy in range.
        Assert.Same(target, look.currentTarget);

        // Destroying the HitPoint's parent removes the whole enemy. Within 0.1 s the turret must
        // pick one of the remaining HitPoints.
        UnityEngine.Object.Destroy(target.parent.gameObject);
        Play.Run("wait 0.1");
        Assert.Contains(look.currentTarget, hitPoints.Where(h => h != target));
    }

    [Fact]
    public void BulletTurretFiresWithFlashAndSoundAndTheBulletHitsLeavingAnEffect()
    {
        Play.Start();
        Play.Arm("Turret1", "一层左炮管", "机关枪");
        Play.Run("press Canvas/开始Button");
        var muzzle = Host.Find(一层 + "/左边炮位/炮管/Muzzle").transform;
        var flash = muzzle.Find("机关枪Muzzle");
        var bullet = muzzle.Find("机关枪Bullet").GetComponent<BulletBase>();
        var enemy = bullet.currentTarget.parent;
        var audio = muzzle.GetComponent<AudioSource>();
        // The sound plays from the muzzle's AudioSource and is already playing right after the
        // press.
        Assert.Equal(("机关枪Audio", true), (audio.clip.name, audio.isPlaying));

        Play.Run("wait 0.04");
        // The flash is gone within 0.04 s. Destroyed Unity objects compare equal to null, which is
        // why == null is used here instead of Assert.Null.
        Assert.True(flash == null);

        // Allows up to 100 Host.Frame calls for the bullet to reach its target, and stops early
        // once the bullet compares equal to null.
        for (int i = 0; i < 100 && bullet != null; i++)
        {
            Host.Frame();
        }
        Assert.True(bullet == null);
        // The enemy root was captured before the hit. The effect parented under it must disappear
        // within half a second.
        var effect = enemy.Find("机关枪Effect");
        Assert.NotNull(effect);
        Play.Run("wait 0.5");
        Assert.True(effect == null);
    }

    [Fact]
    public void BulletWhoseTargetIsGoneRemovesItself()
    {
        Play.Start();
        Play.Arm("Turret1", "一层左炮管", "聚合炮");
        Play.Run("press Canvas/开始Button");
        var bullet = Host.Find(一层 + "/左边炮位/炮管/Muzzle/聚合炮Bullet").GetComponent<BulletBase>();

        UnityEngine.Object.Destroy(bullet.currentTarget.parent.gameObject);
        // Two frames are given, allowing for Unity's deferred Destroy of the enemy first and then
        // of the bullet.
        Host.Frame();
        Host.Frame();

        Assert.True(bullet == null);
    }

    [Theory]
    [InlineData("聚合炮", 10f)]
    [InlineData("机关枪", 1.5f)]
    public void ABulletHitTakesItsKindsDamage(string ammo, float damage)
    {
        Play.Start();
        Play.Arm("Turret1", "一层左炮管", ammo);
        Play.Run("press Canvas/开始Button");

        // Runs frames until any enemy drops below its spawn health of 20, capped at 100. The
        // lowest health then shows the damage of a single hit, for example 20 − 1.5 = 18.5 for
        // 机关枪.
        for (int i = 0; i < 100 && Play.Enemies().All(e => e.health == 20); i++)
        {
            Host.Frame();
        }

        Assert.Equal(20 - damage, Play.Enemies().Min(e => e.health));
    }

    [Fact]
    public void BeamDrawsToTheTargetTakesTwoEveryTenthAndGoesWhenNoEnemyIsLeft()
    {
        Play.Start();
        Play.Arm("Turret1", "一层左炮管", "赤炎激光炮");
        Play.Run("press Canvas/开始Button");
        Host.Frame();
        var muzzle = Host.Find(一层 + "/左边炮位/炮管/Muzzle").transform;
        var target = Host.Find(一层).GetComponent<TurretLook>().currentTarget;
        var enemy = target.parent.GetComponent<EnemyBase>();
        // After a single frame, the beam has already taken 2 from the spawn health of 20.
        Assert.Equal(18f, enemy.health);
        // The beam is drawn as a line whose endpoints are exactly the muzzle and the target's
        // HitPoint positions.
        Assert.Contains($"赤炎激光炮Bullet (0, 0, 0) line {muzzle.position} to {target.position}", Play.Run("show 赤炎激光炮Bullet"));
        Assert.NotNull(target.Find("赤炎激光炮Effect"));
        Assert.NotNull(muzzle.Find("赤炎激光炮Muzzle"));
        var audio = muzzle.GetComponent<AudioSource>();
        Assert.Equal(("赤炎激光炮Audio", true, true), (audio.clip.name, audio.loop, audio.isPlaying));

        // Counts frames until the next tick lands. More than 6 frames fails the InRange check.
        for (int frames = 0; enemy.health == 18f; frames++)
        {
            Assert.InRange(frames, 0, 6);
            Host.Frame();
        }
        Assert.Equal(16f, enemy.health);

        foreach (var e in Play.Enemies())
        {
            UnityEngine.Object.Destroy(e.gameObject);
        }
        // With every enemy destroyed, the beam object, the muzzle flash and the looping sound must
        // all stop within 0.2 s.
        Play.Run("wait 0.2");
        Assert.Null(GameObject.Find("赤炎激光炮Bullet"));
        Assert.Null(muzzle.Find("赤炎激光炮Muzzle"));
        Assert.False(audio.isPlaying);
    }

    [Fact]
    public void ThreeMachineGunsKillAWaveForTheNextLevelAndAHundredCoins()
    {
        Play.Start();
        foreach (var slot in new[] { "一层左炮管", "一层中炮管", "一层右炮管" })
        {
            Play.Arm("Turret1", slot, "机关枪");
        }

        // Three 机关枪 slots fire for 104 seconds. The level must go from 1 to 2, coins must rise
        // from the starting 200 to 300, and the start button must come back.
        var shown = Play.Run("press Canvas/开始Button\nwait 104\nshow Canvas");

        Assert.Contains("关卡Text (0, 0, 0) \"2\"", shown);
        Assert.Contains("元宝Text (0, 0, 0) \"300\"", shown);
        Assert.Contains("开始Button", shown);
    }
}
