/*
 * Drives the menu scene as the example does and compares what it prints. Play rebuilds the scene,
 * points standard output at a fresh StringWriter and runs the commands through Host.Run; Build
 * restores the writer it found, so only the frames are captured. The first frame command also
 * sends Start, so most expected texts open with "Music sound stops", or with "Music sound plays"
 * after set sound 1.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The jobs of the menu scene, fed the example's commands and read from what it prints.
public class MenuTests
{
    /// <summary>
    /// Build clears PlayerPrefs, so prefs read after this returns come only from these lines.
    /// </summary>
    private static string Play(params string[] lines)
    {
        Host.Build();
        var output = new StringWriter();
        Console.SetOut(output);
        foreach (var line in lines) Host.Run(line);
        return output.ToString();
    }

    [Theory]
    [InlineData("Play_quick_match", "Loading_window shown\nloading level Football_Match 2\nsaved is_match_start=1\n")]
    [InlineData("Play_Qmatch", "Loading_window shown\nsaved is_tournament=0\nsaved is_match_start=1\nloading level Football_Match 2\n")]
    [InlineData("Back", "Loading_window shown\nloading level mainmenu\n")]
    [InlineData("New_tounament", "saved is_tounament_team_set=0\nsaved tounament_status=0\nloading level tounament_1\n")]
    public void ClickOnButtonLoadsItsLevel(string button, string effects)
    {
        Assert.Equal("Music sound stops\n" + effects, Play("up " + button));
    }

    [Fact]
    public void TournamentDrawSavesFourDistinctRandomRivals()
    {
        var zeroLeftOut = false;
        for (var draw = 0; draw < 30; draw++)
        {
            Assert.EndsWith("saved is_tounament_team_set=1\nsaved tounament_status=0\nLoading_window shown\nloading level tounament_2\n",
                Play("set flag_player_no 5", "up Play_Status"));
            // GetInt gives 0 for a key never saved, so missing slots would read as repeated zeros
            // and fail the Distinct check; 5 must be absent because it was saved as
            // flag_player_no.
            var group = Enumerable.Range(0, 4).Select(i => PlayerPrefs.GetInt("group_t_" + i)).ToList();
            Assert.Equal(4, group.Distinct().Count());
            Assert.All(group, team => Assert.InRange(team, 0, 9));
            Assert.DoesNotContain(5, group);
            // Across 30 draws at least one must leave team 0 out, so a draw that always includes 0
            // fails.
            zeroLeftOut |= !group.Contains(0);
        }

        Assert.True(zeroLeftOut);
    }

    [Fact]
    public void TournamentMatchPausesTheMusicPlayedAtStart()
    {
        Assert.Equal("saved sound=1\nMusic sound plays\nLoading_window shown\nsaved is_tournament=2\nsaved is_match_start=1\n"
            + "saved levelname=1\nMusic sound pauses\nloading level Football_Match 2\n", Play("set sound 1", "up Play_Tmatch"));
    }

    [Fact]
    public void ButtonFeedbackFollowsMouseOrTouch()
    {
        Assert.Equal("saved sound=1\nMusic sound plays\nBack picture selected\nBack sound plays\nBack picture normal\n",
            Play("set sound 1", "enter Back", "exit Back"));
        Assert.Equal("Music sound stops\nBack picture selected\n", Play("enter Back"));
        // On Android the mouse events print nothing past Start's line and touches do the work:
        // (10, 250) falls in Back's box, so began highlights and ended there clicks, while ending
        // at (500, 500) only restores the picture.
        Assert.Equal("Music sound stops\n", Play("platform Android", "enter Back", "up Back"));
        Assert.Equal("saved sound=1\nMusic sound plays\nBack picture selected\nBack sound plays\nLoading_window shown\nloading level mainmenu\nBack picture normal\n",
            Play("set sound 1", "platform Android", "touch began 10 250", "touch ended 10 250"));
        Assert.Equal("Music sound stops\nBack picture selected\nBack picture normal\n",
            Play("platform Android", "touch began 10 250", "touch ended 500 500"));
    }

    [Fact]
    public void EscapeQuits()
    {
        Assert.Equal("Music sound stops\nquit\n", Play("key Escape"));
    }

    [Theory]
    [InlineData("up help_panel", "")]
    [InlineData("key Escape", "quit\n")]
    public void HelpPanelOpensAndClosesResettingItsButton(string close, string quit)
    {
        // "up help_panel" reaches the panel only because the first click showed it, since Find
        // skips hidden objects.
        Assert.Equal("Music sound stops\nhelp_panel shown\nabtn_hellp picture help_selected\nabtn_hellp picture help\nhelp_panel hidden\n" + quit,
            Play("up abtn_hellp", close));
    }
}
