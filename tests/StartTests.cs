/*
 * Checks startup, saving and exit through the console player: the starting coins and level,
 * restoring both from playerprefs.txt, saving coin changes, the key A wipe, the quit button and
 * the volume slider. The save file holds one key and value per line, separated by a tab; the tests
 * write and read it directly. Play.Start deletes the file unless fresh is false.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The game starts, shows, saves and quits.</summary>
public class StartTests
{
    [Fact]
    public void FreshStartShowsStartingCoinsAndLevelWithNoError()
    {
        // A fresh start has no save file, so the 200 coins and level 1 come from the game's
        // defaults.
        var shown = Play.Start("show Canvas");

        Assert.Contains("元宝Text (0, 0, 0) \"200\"", shown);
        Assert.Contains("关卡Text (0, 0, 0) \"1\"", shown);
        Assert.DoesNotContain("Exception", shown);
    }

    [Fact]
    public void StartRestoresTheSavedCoinsAndLevel()
    {
        File.WriteAllLines("playerprefs.txt", new[] { "当前元宝数量\t350", "当前关卡\t5" });

        var shown = Play.Start("show Canvas", fresh: false);

        Assert.Contains("元宝Text (0, 0, 0) \"350\"", shown);
        Assert.Contains("关卡Text (0, 0, 0) \"5\"", shown);
    }

    [Fact]
    public void CoinsAreSavedEveryFrameSoTheNextStartShowsThem()
    {
        Play.Start();
        // Coins are set directly between runs. The quit press still runs a frame, and that frame's
        // save writes 321 for the next start to read.
        GameManager.Instance.当前元宝数量 = 321;
        Play.Run("press Canvas/退出Button");

        Assert.Contains("元宝Text (0, 0, 0) \"321\"", Play.Start("show Canvas", fresh: false));
    }

    [Fact]
    public void KeyADeletesTheSavedKeysAndTheRunningGameWritesCoinsAndLevelAgain()
    {
        Play.Start();
        Play.Arm("Turret1", "一层左炮管", "机关枪");

        var shown = Play.Run("key A");

        Assert.Contains("数据删除成功", shown);
        Assert.False(PlayerPrefs.HasKey("一号塔一层左炮管"));
        // After the wipe, the file holds only the coins and level keys again. The lines are
        // compared in sorted order because their order is not fixed.
        Assert.Equal(new[] { "当前元宝数量\t200", "当前关卡\t1" }.Order(), File.ReadAllLines("playerprefs.txt").Order());
    }

    [Fact]
    public void QuitButtonEndsThePlayer()
    {
        var shown = Play.Start("press Canvas/退出Button\nshow Canvas");

        // Quitting ends the run before the show command, so nothing at all is printed.
        Assert.Equal("", shown);
    }

    [Fact]
    public void VolumeSliderStartsAtOneTwentiethAndSetsEveryMuzzle()
    {
        Play.Start();
        var sources = GameObject.Find("AudioManager").GetComponent<AudioManager>().listAudio;
        // There are 36 sources, and each starts at 0.05. One slider move to 0.5 sets all of them.
        Assert.Equal(36, sources.Count);
        Assert.All(sources, s => Assert.Equal(0.05f, s.volume));

        Play.Run("slide Canvas/音量Slider 0.5");

        Assert.All(sources, s => Assert.Equal(0.5f, s.volume));
    }
}
