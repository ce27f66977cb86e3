using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine's state is static: each test starts from an empty world, empty preferences and the
// example's two levels (0 the menu, 1 the road).
public abstract class World
{
    static World() => Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(Path.GetTempPath(), "playerprefs-tests.txt"));

    protected World()
    {
        Application.Quit();
        PlayerPrefs.DeleteAll();
        player_behaviour.GameShuttingDown = enemy_behaviour.GameShuttingDown = enemy_behaviour.StopLoadingNewSounds = false;
        player_behaviour.UseTiltControls = true;
        move_left.left = move_right.right = false;
        Levels.Register();
    }

    protected static void Run(float seconds)
    {
        for (var i = (int)Math.Round(seconds / 0.02f); i > 0; i--) Engine.Frame(0.02f);
    }

    protected static void Load(int level)
    {
        Application.LoadLevel(level);
        Run(0.02f);
    }
}
