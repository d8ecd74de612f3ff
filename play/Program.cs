using System;
using UnityEngine;

/// <summary>Builds the scene, then plays it on the stand-in's console player from standard input.</summary>
public static class Program
{
    public static void Main()
    {
        Scene.Build();
        Host.Run(Console.In);
    }
}
