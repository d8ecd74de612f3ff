using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as play/Program.cs does and drives it through the console player.</summary>
static class Play
{
    /// <summary>A new start (on no saved file unless fresh is false), then the commands; returns what was printed.</summary>
    public static string Start(string commands = "", bool fresh = true)
    {
        Host.Reset();
        if (fresh)
        {
            File.Delete("playerprefs.txt");
        }
        Scene.Build();
        return Run(commands);
    }

    /// <summary>Plays on: one frame, as the player starts with, then the commands.</summary>
    public static string Run(string commands)
    {
        var printed = new StringWriter();
        var console = Console.Out;
        Console.SetOut(printed);
        try
        {
            Host.Run(new StringReader(commands));
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }

    public static EnemyBase[] Enemies() => GameObject.Find("GameManager").transform.GetComponentsInChildren<EnemyBase>();

    /// <summary>Gives a slot its ammo as the picker does: the slot's add button, then SetData.</summary>
    public static void Arm(string turret, string slot, string ammo)
    {
        var update = GameObject.Find(turret).GetComponent<TurretUpdateBase>();
        update.Button炮管添加(slot);
        update.SetData(ammo);
    }
}
