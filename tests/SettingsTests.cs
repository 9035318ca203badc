/*
 * Checks the music and sound switches, saved in PlayerPrefs under backmusic and dsound, and the
 * back key, reading the saved values, the audio source volumes and which button of each pair
 * shows.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void On_the_first_run_music_and_sound_are_on_and_only_their_enable_buttons_show()
    {
        Board b = Play.Open("multi");
        Assert.Equal(1f, PlayerPrefs.GetFloat("backmusic"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("dsound"));
        Assert.True(b.Shows("musicenable") && !b.Shows("musicdisable"));
        Assert.True(b.Shows("soundenable") && !b.Shows("sounddisable"));
        Assert.Equal(1f, b.music.bgmusic.volume);
    }

    [Fact]
    public void The_switches_turn_music_and_sound_off_and_on_again()
    {
        Board b = Play.Open("single");
        // Pressing an enable button switches that setting off; the matching disable button then
        // shows and turns it back on.
        Board.Run("music_enable");
        Assert.Equal(0f, PlayerPrefs.GetFloat("backmusic"));
        Assert.Equal(0f, b.music.bgmusic.volume);
        Assert.True(b.Shows("musicdisable") && !b.Shows("musicenable"));
        Board.Run("music_disable");
        Assert.Equal(1f, b.music.bgmusic.volume);
        Assert.True(b.Shows("musicenable"));

        Board.Run("sound_enable");
        Assert.True(b.Shows("sounddisable") && !b.Shows("soundenable"));
        foreach (string sound in new[] { "stepmusic", "starmusic", "snakem", "ladderm", "dicemusic", "fireworksm" })
        {
            Assert.Equal(0f, b.objects[sound].GetComponent<AudioSource>().volume);
        }
        Board.Run("sound_disable");
        // Sound comes back at each source's own level, not 1: 0.6 for steps, star, snake and
        // ladder, 0.8 for the dice, 1 for fireworks.
        Assert.Equal(new[] { 0.6f, 0.6f, 0.6f, 0.6f, 0.8f, 1f }, new[] { b.music.stepmusic, b.music.starm, b.music.snakem, b.music.ladderm, b.music.dicemusic, b.music.fireworksm }.Select(s => s.volume));
        // Shows that the music object's fields are the scene's own sources.
        Assert.Same(b.objects["starmusic"].GetComponent<AudioSource>(), b.music.starm);
    }

    [Fact]
    public void A_saved_value_other_than_1_counts_as_off()
    {
        Board b = Play.Open("multi");
        PlayerPrefs.SetFloat("backmusic", 0.5f);
        PlayerPrefs.SetFloat("dsound", 2f);
        // The saved values are read again on a frame; any value other than exactly 1, above or
        // below, counts as off.
        b.Frame();
        Assert.Equal(0f, b.music.bgmusic.volume);
        Assert.Equal(0f, b.music.dicemusic.volume);
        Assert.True(b.Shows("musicdisable") && b.Shows("sounddisable"));
    }

    [Fact]
    public void The_back_key_pauses_behind_the_exit_prompt_no_resumes_and_yes_starts_a_new_game()
    {
        Board b = Play.Open("multi");
        b.Roll(1, 44, 2);
        // 0.4 s into the two-square walk from 44, so the token is mid-move.
        b.Frames(0.4f);
        int square = b.Square("player1");
        Board.Run("back");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(b.Shows("exitpanel"));
        Assert.Equal(square, b.Square("player1"));
        Board.Run("no");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(46, b.Square("player1"));

        Board.Run("back");
        Board.Run("yes");
        // Yes reloads the scene: a new board is current, while the background music object
        // survives as the same instance.
        Assert.NotSame(b, Board.current);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Board.current.Square("player1") < 0 && !Board.current.Shows("exitpanel"));
        Assert.Same(Board.current.music, backmusic.Instance);
    }

    [Fact]
    public void The_back_key_on_the_home_panel_quits()
    {
        Play.Open("multi");
        Board.Run("show homepanel");
        // Showing the home panel alone does not quit.
        Assert.False(Host.quit);
        Board.Run("back");
        Assert.True(Host.quit);
    }
}
