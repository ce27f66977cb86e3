/*
 * Loads the road level and reads each object's public timing fields. It then runs to just before
 * and just after each moment to check when enemies spawn and when road pieces are cloned and
 * removed.
 */
using UnityEngine;
using Xunit;

public class RoadTests : World
{
    [Fact]
    public void Spawner_clones_one_of_its_three_enemies_at_its_place_each_interval_after_the_delay()
    {
        Load(1);
        var spawner = GameObject.Find("Spawner").GetComponent<spawn_enemy>();
        // This stops 0.1 s short of the first spawn, and the next 0.2 s crosses it.
        Run(spawner.startDelay + spawner.timeInterval - 0.1f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
        Run(0.2f);
        var enemy = Assert.Single(GameObject.FindGameObjectsWithTag("Enemy"));
        Assert.Contains(enemy.name, new[] { "Enemy Down(Clone)", "Enemy Left(Clone)", "Enemy Right(Clone)" });
        Assert.InRange(enemy.transform.position.z, 14, 15);
        Assert.Equal(Quaternion.Euler(0, 90, 0), enemy.transform.rotation);
        // One more interval adds a second enemy while the first remains.
        Run(spawner.timeInterval);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy").Length);
    }

    [Fact]
    public void Road_moves_along_its_direction_clones_the_next_piece_and_removes_itself()
    {
        Load(1);
        var road = GameObject.Find("Road");
        var piece = road.GetComponent<terrain_manager>();
        Run(1);
        Assert.InRange(road.transform.position.z, -5.2f, -5);
        Run(piece.CreateNewTerrain - 1 + 0.1f);
        Assert.InRange(GameObject.Find("Road(Clone)").transform.position.z, 19, 20);
        Run(piece.DestroyOldTerrain - piece.CreateNewTerrain);
        // A destroyed Unity object compares as false.
        Assert.False(road);
    }
}
