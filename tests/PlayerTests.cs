/*
 * Drives the road level through World's Load and Run helpers and checks scene objects, preferences
 * and the loaded level afterwards. Instead of real play, the tests set static game values (timing,
 * score, tilt) and send collision and mouse messages to objects directly. World's constructor
 * clears preferences and static flags before each test.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : World
{
    [Fact]
    public void At_no_health_the_car_explodes_keeps_the_best_time_as_high_score_and_fades_to_the_menu()
    {
        // Starting at 2 means the later value of 7 can only come from the crash storing the run's
        // time.
        PlayerPrefs.SetInt("HighScore", 2);
        Load(1);
        TimeInit.timing = 7;
        ScoreInit.score = 0;
        // Two 0.02 s frames are enough for a score of zero to destroy the car.
        Run(0.04f);
        Assert.False(GameObject.Find("Player"));
        Assert.True(GameObject.Find("Explosion(Clone)"));
        Assert.True(GameObject.Find("Crash Sound(Clone)"));
        Assert.Equal(7, PlayerPrefs.GetInt("HighScore"));
        // 55 frames let the fade finish and load level 0, the menu.
        Run(1.1f);
        Assert.Equal(0, Application.loadedLevel);

        Load(1);
        // A lower time of 3 on a second crash must leave the stored 7 in place.
        TimeInit.timing = 3;
        ScoreInit.score = 0;
        Run(0.04f);
        Assert.Equal(7, PlayerPrefs.GetInt("HighScore"));

        // A button that restarts the road while the car lives brings no explosion and no fade to the menu.
        Load(1);
        // OnMouseUp is sent by hand in place of a real click.
        new GameObject("Restart", new AudioSource(), new ui_button_commands { LoadLevelNumber = 1 }).SendMessage("OnMouseUp");
        Run(1.1f);
        Assert.Equal(1, load_level_fade.levelToLoad);
        Assert.False(GameObject.Find("Explosion(Clone)"));
        // A second 1.1 s lets the fade reload level 1 instead of the menu.
        Run(1.1f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void With_tilt_the_touch_controls_hide_and_the_car_steers_against_the_tilt()
    {
        Load(1);
        // World turns tilt controls on, so the touch controls are gone once the level loads.
        Assert.False(GameObject.Find("Touch Controls"));
        Input.acceleration = new Vector3(0.5f, 0, 0);
        Run(0.1f);
        // Five frames at a tilt of +0.5 put the car at -2.5, the opposite sign.
        Assert.Equal(-2.5f, GameObject.Find("Player").transform.position.x, 3);
    }

    [Fact]
    public void Enemy_contact_sounds_and_each_step_wears_health_down_through_both_damage_stages()
    {
        Load(1);
        var player = GameObject.Find("Player");
        var hit = new Collision(new GameObject("Enemy") { tag = "Enemy" });
        player.SendMessage("OnCollisionEnter", hit);
        Assert.True(player.GetComponent<player_behaviour>().carCollisionSound.isPlaying);
        ScoreInit.score = 50;
        // Each stay call takes one point, so 50 becomes 49.
        player.SendMessage("OnCollisionStay", hit);
        Assert.Equal(49, ScoreInit.score);
        Run(0.02f);
        Assert.True(GameObject.Find("Damage 1"));
        Assert.False(GameObject.Find("Damage 2"));
        // Dropping to 24 swaps the first damage stage for the second after one frame.
        ScoreInit.score = 24;
        Run(0.02f);
        Assert.False(GameObject.Find("Damage 1"));
        Assert.True(GameObject.Find("Damage 2"));
    }

    [Fact]
    public void Touching_a_barrier_shows_its_sparks_and_sound_until_the_car_leaves_it()
    {
        Load(1);
        var player = GameObject.Find("Player");
        var sound = player.GetComponent<player_behaviour>().sideCollisionSound;
        // The barrierLeft tag chooses the left sparks only.
        var barrier = new Collision(new GameObject("Barrier") { tag = "barrierLeft" });
        player.SendMessage("OnCollisionEnter", barrier);
        Assert.True(GameObject.Find("Barrier Left Sparks"));
        Assert.False(GameObject.Find("Barrier Right Sparks"));
        Assert.True(sound.isPlaying);
        player.SendMessage("OnCollisionExit", barrier);
        Assert.False(GameObject.Find("Barrier Left Sparks"));
        Assert.False(sound.isPlaying);
    }

    [Fact]
    public void Holding_a_touch_button_or_an_arrow_key_moves_the_car_and_its_velocity_is_zeroed_otherwise()
    {
        // A bare player with a Rigidbody is enough here, so no level is loaded.
        var player = new GameObject("Player", new Rigidbody());
        var left = new GameObject("Left", new move_left { player = player });
        new GameObject("Right", new move_right { player = player });
        left.SendMessage("OnMouseDown");
        Run(1);
        // Fifty frames of holding Left put the car at x 5.
        Assert.Equal(5, player.transform.position.x, 3);
        left.SendMessage("OnMouseUp");
        Engine.Key("right", true);
        Run(1);
        Assert.Equal(0, player.transform.position.x, 3);
        Engine.Key("right", false);
        Run(0.02f);
        player.rigidbody.velocity = new Vector3(3, 0, 0);
        Run(0.02f);
        // With no button or key held, the velocity set on the previous line is zeroed within one
        // frame.
        Assert.Equal(Vector3.zero, player.rigidbody.velocity);
    }
}
