/*
 * Checks the score and time scripts through their shared static fields, ScoreInit.score and
 * TimeInit.timing. The tests set these fields directly to reach edge values. Each test either
 * builds its own objects or loads the road level through the inherited Load.
 */
using UnityEngine;
using Xunit;

public class HealthTests : World
{
    [Fact]
    public void Health_starts_from_SetScore_moves_by_the_increments_and_removes_the_player_at_zero_or_below()
    {
        new GameObject("Health", new ScoreInit { SetScore = 10 }, new ScoreSet { SetScore = 5 });
        new GameObject("Create", new ScoreIncrementCreate { ScoreAmount = -2 });
        var disable = new GameObject("Disable", new ScoreIncrementDisable { ScoreAmount = 3 });
        var destroy = new GameObject("Destroy", new ScoreIncrementDestroy { ScoreAmount = -6 });
        var player = new GameObject("Player");
        Run(0.02f);
        // The expected values trace 3, then 3 + 3 = 6 once the +3 object is switched off, then 6 −
        // 6 = 0 after the −6 object is destroyed.
        Assert.Equal(3, ScoreInit.score);
        disable.SetActive(false);
        // No frame is needed here, because SetActive(false) sends OnDisable immediately.
        Assert.Equal(6, ScoreInit.score);
        GameObject.Destroy(destroy);
        // Destroy only takes effect at the end of a frame, so one frame must run before the −6
        // applies.
        Run(0.02f);
        Assert.Equal(0, ScoreInit.score);
        Assert.True(player);
        Run(0.02f);
        // At 0 the player is expected to survive the frame that reached 0 and be gone one frame
        // later.
        Assert.False(player);

        var next = new GameObject("Player");
        ScoreInit.score = -1;
        Run(0.04f);
        Assert.False(next);
    }

    [Fact]
    public void Health_text_shows_whole_health_red_below_50_and_white_above_49()
    {
        Load(1);
        var text = GameObject.Find("Health").GetComponent<TextMesh>();
        Assert.Equal("100", text.text);
        ScoreInit.score = 30;
        Run(0.02f);
        Assert.Equal("30", text.text);
        Assert.Equal(Color.red, text.font.material.color);
        ScoreInit.score = 75;
        Run(0.02f);
        Assert.Equal(Color.white, text.font.material.color);
    }

    [Fact]
    public void Time_counts_each_second_while_the_player_lives_and_stops_at_the_limit()
    {
        Load(1);
        Run(2.1f);
        Assert.Equal("3", GameObject.Find("Time").GetComponent<TextMesh>().text);
        TimeInit.timing = 59;
        Run(1);
        Assert.Equal(60, TimeInit.timing);
        Run(1);
        Assert.Equal(60, TimeInit.timing);
        TimeInit.timing = 5;
        // With the player switched off, Find misses it and the timer is expected to stay at 5.
        GameObject.Find("Player").SetActive(false);
        Run(1);
        Assert.Equal(5, TimeInit.timing);
    }
}
