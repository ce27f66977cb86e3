/*
 * Checks enemy_behaviour on enemies built directly in the level rather than cloned from a prefab.
 * Their explosion and crash sound are prefabs, so only the clones an enemy makes can show up in
 * Find. Each test steps frames with the inherited Run and makes collisions and quitting happen by
 * hand.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : World
{
    /// <summary>
    /// The fields are set before AddComponent because AddComponent calls Awake on a level object
    /// straight away.
    /// </summary>
    static enemy_behaviour Enemy(string name, enemy_behaviour car)
    {
        var engine = new AudioSource();
        var enemy = new GameObject(name, engine);
        car.carSound = engine;
        car.particleDestroy = GameObject.Prefab("Explosion");
        car.soundDestroyObject = GameObject.Prefab("Crash Sound");
        car.particleSpawnPoint = enemy;
        return enemy.AddComponent(car);
    }

    [Fact]
    public void Enemy_drives_down_sounds_its_engine_then_explodes_and_leaves_its_crash_sound()
    {
        new GameObject("Player");
        var car = Enemy("Enemy", new enemy_behaviour { enemyDown = true, playCarSoundSeconds = 1, enemyTimeDestroy = 2 });
        Run(0.1f);
        Assert.Equal(0.5f, car.transform.position.x, 3);
        Assert.False(car.carSound.isPlaying);
        Run(1);
        Assert.True(car.carSound.isPlaying);
        Run(1);
        // A destroyed object converts to false, so this checks that the enemy is gone after 2 s in
        // total, its enemyTimeDestroy.
        Assert.False(car.gameObject);
        Assert.True(GameObject.Find("Explosion(Clone)"));
        Assert.True(GameObject.Find("Crash Sound(Clone)"));
    }

    [Fact]
    public void Enemy_keeps_one_direction_random_when_asked_else_down_before_left_before_right()
    {
        var all = Enemy("All", new enemy_behaviour { enemyDown = true, enemyLeft = true, enemyRight = true });
        var sides = Enemy("Sides", new enemy_behaviour { enemyLeft = true, enemyRight = true });
        var random = Enemy("Random", new enemy_behaviour { enemyRandomDirection = true });
        Run(0.02f);
        Assert.True(all.enemyDown && !all.enemyLeft && !all.enemyRight);
        Assert.True(sides.enemyLeft && !sides.enemyRight);
        // With random direction asked for, exactly one of the three flags is expected to remain
        // set.
        Assert.Equal(1, (random.enemyDown ? 1 : 0) + (random.enemyLeft ? 1 : 0) + (random.enemyRight ? 1 : 0));
    }

    [Fact]
    public void Enemy_leaves_no_crash_sound_without_a_player_or_on_quit_and_a_terminating_barrier_switches_it_off()
    {
        var alone = Enemy("Alone", new enemy_behaviour { enemyDown = true });
        Run(0.02f);
        GameObject.Destroy(alone.gameObject);
        Run(0.02f);
        // No Player object exists yet, so destroying this enemy is expected to leave no crash
        // clone.
        Assert.False(GameObject.Find("Crash Sound(Clone)"));

        new GameObject("Player");
        var blocked = Enemy("Blocked", new enemy_behaviour { enemyDown = true });
        Run(0.02f);
        // Nothing here detects collisions, so the barrier contact is delivered as a message.
        blocked.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("End") { tag = "barrierTerminate" }));
        Run(2);
        Assert.False(blocked.gameObject.activeInHierarchy);
        Assert.False(blocked.carSound.isPlaying);

        Enemy("Quitting", new enemy_behaviour { enemyDown = true });
        Run(0.02f);
        // Quit sends OnApplicationQuit to every script before destroying every object, so a crash
        // clone made during that destruction would show up here.
        Application.Quit();
        Assert.False(GameObject.Find("Crash Sound(Clone)"));
    }
}
