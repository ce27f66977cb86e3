/*
 * Checks the menu level's scripts and the shared fade and preference state. It covers the camera
 * fade into the road, instant and delayed loads, and the saved tilt choice and high score. It also
 * covers the preference reset, the kept music object, timed self-removal and the spinning logo.
 * Clicks and quitting are sent as messages, and time advances through the inherited Run and Load.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : World
{
    [Fact]
    public void Start_button_sounds_and_fades_out_the_menu_into_the_road()
    {
        Load(0);
        Run(0.1f);
        // After 0.1 s of the camera's one-second fade, alpha is expected between 0.9 and 0.99.
        Assert.InRange(GUI.color.a, 0.9f, 0.99f);
        var button = GameObject.Find("StartButton");
        button.SendMessage("OnMouseUp");
        Assert.True(button.GetComponent<AudioSource>().isPlaying);
        Run(0.9f);
        Assert.InRange(GUI.color.a, 0.99f, 1);
        // At 0.9 s after the click the level is still 0, and the switch to 1 is expected within
        // the next 0.2 s.
        Assert.Equal(0, Application.loadedLevel);
        Run(0.2f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Instant_load_skips_the_fade_and_a_delayed_fade_out_waits_its_delay_first()
    {
        // This loader has no camera of its own; the menu it loads brings one, which Camera.main
        // then finds.
        new GameObject("Loader", new load_level_fade { instantLoadLevel = true, instantLoadLevelNumber = 0 });
        Run(0.04f);
        Assert.Equal(0, Application.loadedLevel);
        var fade = Camera.main.gameObject.GetComponent<load_level_fade>();
        fade.delayFadeOut = true;
        fade.delayFadeTime = 1;
        load_level_fade.levelToLoad = 1;
        Camera.main.SendMessage("fadeOut");
        // With a 1 s delay before the 1 s fade, the load falls after 1.9 s and by 2.1 s.
        Run(1.9f);
        Assert.Equal(0, Application.loadedLevel);
        Run(0.2f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Choosing_touch_saves_it_and_the_next_menu_shows_and_applies_it_with_the_high_score()
    {
        Load(0);
        Run(0.02f);
        Assert.True(GameObject.Find("Tilt Option"));
        // The default of −1 separates an unsaved Tilt from a saved 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Tilt", -1));
        GameObject.Find("TouchButton").SendMessage("OnMouseUp");
        Run(0.02f);
        Assert.False(GameObject.Find("Tilt Option"));
        Assert.Equal(1, PlayerPrefs.GetInt("Tilt"));
        Assert.False(player_behaviour.UseTiltControls);

        player_behaviour.UseTiltControls = true;
        PlayerPrefs.SetInt("HighScore", 12);
        Load(0);
        // The static flag was forced to true, and loading the menu is expected to restore it to
        // false from the saved Tilt of 1.
        Assert.False(player_behaviour.UseTiltControls);
        Assert.Equal("12", GameObject.Find("HighScore").GetComponent<TextMesh>().text);
        Run(0.02f);
        Assert.False(GameObject.Find("Tilt Option"));
        Assert.True(GameObject.Find("Touch Option"));
    }

    [Fact]
    public void Reset_button_deletes_the_saved_preferences()
    {
        Load(0);
        Run(0.02f);
        PlayerPrefs.SetInt("HighScore", 12);
        GameObject.Find("ResetButton").SendMessage("OnMouseUp");
        Assert.Equal(-1, PlayerPrefs.GetInt("HighScore", -1));
        Assert.Equal(-1, PlayerPrefs.GetInt("Tilt", -1));
    }

    [Fact]
    public void One_music_object_plays_across_level_loads_and_restarts_when_stopped()
    {
        Load(0);
        Run(0.02f);
        var music = GameObject.Find("Music(Clone)");
        var audio = music.GetComponent<AudioSource>();
        Assert.True(audio.isPlaying);
        Load(0);
        // The music clone is kept across loads, so the same object is expected rather than a
        // second one.
        Assert.Same(music, GameObject.Find("Music(Clone)"));
        audio.Stop();
        Run(0.02f);
        Assert.True(audio.isPlaying);
        GameObject.Destroy(music);
        Run(0.02f);
        Assert.False(GameObject.Find("Music(Clone)"));
    }

    [Fact]
    public void Timed_removal_happens_after_its_seconds_and_quitting_switches_it_off()
    {
        var effect = new GameObject("Effect", new destroy_self { destroyInXSeconds = 2 });
        Run(1.9f);
        Assert.True(effect);
        Run(0.2f);
        Assert.False(effect);
        var other = new GameObject("Other", new destroy_self());
        // The quit message is sent by hand, so the object should switch off without anything being
        // destroyed.
        other.SendMessage("OnApplicationQuit");
        Assert.False(other.activeInHierarchy);
    }

    [Fact]
    public void Logo_spins_about_its_up_axis()
    {
        Load(0);
        Run(0.98f);
        var right = GameObject.Find("Logo").transform.rotation * Vector3.right;
        // 0.98 s is 49 frames. A turn of 20° about y carries (1, 0, 0) to z = −sin 20°.
        Assert.Equal(-MathF.Sin(20 * MathF.PI / 180), right.z, 2);
    }
}
