/*
 * Checks the trial board, where player 2 is the computer and each player lands by its own fixed
 * table of snakes, ladders and stars with unchanging values. The tests set fields through Play,
 * step frames, and read squares and the star panel text; player 1 wins by rolling 1 from 95, the
 * computer by rolling 1 from 98.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TrialTests
{
    /// <summary>
    /// Square, where it leads, and the star text where it is a star: player 1's table, then the
    /// computer's, which differ on purpose.
    /// </summary>
    static readonly int[][] player1table =
    {
        new[] { 17, 4 }, new[] { 31, 6 }, new[] { 57, 44 }, new[] { 64, 37 }, new[] { 70, 47 }, new[] { 75, 62 }, new[] { 93, 84 }, new[] { 97, 61 },
        new[] { 3, 25 }, new[] { 22, 38 }, new[] { 33, 54 }, new[] { 56, 62 }, new[] { 73, 92 }, new[] { 77, 83 },
        new[] { 7, 9, 2 }, new[] { 18, 22, 3 }, new[] { 27, 22, 4 }, new[] { 35, 54, 5 }, new[] { 42, 54, 2 }, new[] { 63, 81, 4 }, new[] { 82, 95, 1 }
    };
    /// <summary>
    /// Shared squares may lead elsewhere: 93 gives 85 here but 84 for player 1.
    /// </summary>
    static readonly int[][] computertable =
    {
        new[] { 18, 4 }, new[] { 31, 6 }, new[] { 64, 37 }, new[] { 57, 44 }, new[] { 75, 52 }, new[] { 70, 47 }, new[] { 93, 85 }, new[] { 97, 61 },
        new[] { 3, 13 }, new[] { 8, 30 }, new[] { 27, 83 }, new[] { 20, 41 }, new[] { 50, 66 }, new[] { 79, 98 }, new[] { 71, 90 },
        new[] { 7, 9, 2 }, new[] { 19, 22, 3 }, new[] { 26, 22, 4 }, new[] { 49, 54, 5 }, new[] { 56, 54, 2 }, new[] { 77, 81, 4 }, new[] { 96, 95, 1 }
    };

    static string Text(Board b, string name)
    {
        return b.objects[name].GetComponent<Text>().text;
    }

    [Fact]
    public void Player_1_rolls_the_dice_face_goes_idle_during_the_walk_and_the_computer_answers()
    {
        Board b = Play.Open("try");
        singleplayertry t = (singleplayertry)b.game;
        Image dice = b.objects["dicebutton"].GetComponent<Image>();
        int roll;
        do
        {
            // 44 plus at most 6 meets no square in player 1's table, so the walk is plain.
            b.Set("pos1", 44);
            t.diceclick();
            b.Frames(0.75f);
            roll = b.Get<int>("diceno");
            Assert.Same(b.image[roll], dice.sprite);
            // 0.55 s further into the walk the dice button is back on its idle face.
            b.Frames(0.55f);
            Assert.Same(b.mainimage, dice.sprite);
            Board.Settle();
        } while (roll == 6);
        Assert.Equal(44 + roll, b.Square("player1"));
        Assert.True(b.Square("player2") >= 0 && b.Get<bool>("player1turn") && b.Shows("p1arrowg"));
    }

    [Fact]
    public void A_fixed_star_shows_its_value_and_moves_the_token()
    {
        Board b = Play.Open("try");
        // 26 + 1 = 27, the star that always shows minus 4 and leads to 22.
        b.Roll(1, 26, 1);
        b.Until("starpanel");
        Assert.Equal("4", Text(b, "startrext"));
        Assert.True(b.Shows("mstar") && !b.Shows("pstar"));
        Board.Settle();
        Assert.Equal(22, b.Square("player1"));
    }

    [Fact]
    public void Each_player_lands_by_its_own_table_and_wins_on_its_own_square()
    {
        Board b = Play.Open("try");
        singleplayertry t = (singleplayertry)b.game;
        foreach (int n in new[] { 1, 2 })
        {
            foreach (int[] jump in n == 1 ? player1table : computertable)
            {
                t.restart();
                // Each entry is reached by rolling 1 from the square before it, after a restart
                // clears the last landing.
                b.Roll(n, jump[0] - 1, 1);
                if (jump.Length > 2)
                {
                    // The star panel shows before the move ends, so its text is read then.
                    b.Until("starpanel");
                    Assert.Equal(jump[2].ToString(), Text(b, "startrext"));
                }
                Board.Settle();
                Assert.Equal(jump[1], b.Square("player" + n));
            }
        }
        t.restart();
        b.Roll(1, 95, 1);
        Board.Settle();
        Assert.Equal("player 1 win", Text(b, "textwin"));
        t.restart();
        b.Roll(2, 98, 1);
        Board.Settle();
        Assert.Equal("player 2(COMPUTER) win", Text(b, "textwin"));
        Assert.True(b.Shows("clearpanel"));
    }

    [Fact]
    public void An_overshoot_of_player_1_leaves_the_token_and_gives_the_computer_one_roll()
    {
        Board b = Play.Open("try");
        b.objects["player1"].transform.position = b.pointpos[98].transform.position;
        // 98 + 2 passes 99, so the token stays on 98.
        b.Roll(1, 98, 2);
        b.Frames(2f);
        Assert.Equal(98, b.Square("player1"));
        // One POS2 value line in 2 s means the computer had a single roll.
        Assert.Single(Regex.Matches(Play.log.ToString(), "POS2 value"));
    }

    [Fact]
    public void A_six_rolls_again_and_the_third_hands_the_turn_to_the_computer()
    {
        Board b = Play.Open("try");
        foreach (int pos in new[] { 40, 46 })
        {
            b.Roll(1, pos, 6);
            Board.Settle();
            Assert.True(b.Get<bool>("player1turn") && b.Square("player2") < 0);
        }
        // 40 + 6 = 46, 46 + 6 = 52, no jump in this table, so the third six starts from 52.
        b.Roll(1, 52, 6);
        Board.Settle();
        Assert.True(b.Square("player2") >= 0);
    }

    [Fact]
    public void The_spinner_moves_player_1_at_once_and_resolves_the_square()
    {
        Board b = Play.Open("try");
        singleplayertry t = (singleplayertry)b.game;
        globelvar.movecount = 20;
        b.Frame();
        Assert.True(b.objects["spinnerbtn"].GetComponent<Button>().interactable);
        b.Set("pos1", 40);
        t.spint();
        Assert.True(b.Shows("spinnerpanel") && globelvar.movecount == 0);
        b.Frames(1f);
        // After one second the spinner stands on 2; stop moves player 1 from 40 to 42 at once,
        // without a walk.
        Assert.Equal(2, globelvar.spinnum);
        t.stop();
        Assert.False(b.Shows("spinnerpanel"));
        Assert.Equal(42, b.Square("player1"));
        Board.Settle();
        // 42 is a star in player 1's table leading to 54.
        Assert.Equal(54, b.Square("player1"));
        Assert.True(b.Square("player2") >= 0);
        globelvar.movecount = 20;
        b.objects["player1"].transform.position = b.pointpos[98].transform.position;
        b.Set("pos1", 98);
        t.spint();
        b.Frames(1f);
        t.stop();
        // The same 2 would take 98 past 99, so the token and pos1 stay and the turn goes to the
        // computer.
        Assert.True(b.Square("player1") == 98 && b.Get<int>("pos1") == 98 && b.Get<bool>("player2turn"));
    }

    [Fact]
    public void Restart_pause_and_a_new_game_from_the_menu()
    {
        Board b = Play.Open("try");
        singleplayertry t = (singleplayertry)b.game;
        b.Roll(1, 44, 2);
        Board.Settle();
        t.restart();
        Assert.True(b.Square("player1") < 0 && b.Square("player2") < 0 && globelvar.movecount == 0);
        Assert.True(b.Get<bool>("player1turn") && b.Shows("p1arrowg") && b.Shows("singlepanel"));
        t.diceclick();
        Assert.NotNull(GameObject.FindGameObjectWithTag("dice"));
        t.pause();
        Assert.Null(GameObject.FindGameObjectWithTag("dice"));
        Board.Settle();
        // Starting a single-player game from the menu also resets the trial board on the next
        // frame.
        b.music.sstart();
        b.Frame();
        Assert.True(b.Square("player1") < 0 && b.Square("player2") < 0 && globelvar.movecount == 0);
    }
}
