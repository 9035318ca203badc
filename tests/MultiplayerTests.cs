/*
 * Drives the two-player board by writing the game's private fields and stepping frames: Roll puts
 * a token on a square with a roll, frames run through Until, Frames or Board.Settle, and Square
 * reads where a token stands, negative while it is off the board. Each test picks its squares to
 * reach one rule: walking, snakes, stars, overshoots, sixes, winning and restarting.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MultiplayerTests
{
    /// <summary>
    /// Start and end square of each jump: the first row lowers the token (snakes), the second
    /// raises it (ladders); SingleplayerTests reuses the table.
    /// </summary>
    public static readonly Dictionary<int, int> snakesandladders = new Dictionary<int, int>
    {
        { 17, 4 }, { 26, 11 }, { 31, 6 }, { 41, 39 }, { 57, 44 }, { 64, 37 }, { 70, 47 }, { 74, 51 }, { 93, 84 }, { 97, 1 },
        { 3, 25 }, { 16, 65 }, { 22, 38 }, { 33, 54 }, { 52, 68 }, { 56, 62 }, { 73, 92 }, { 77, 83 }
    };

    [Fact]
    public void Turns_alternate_and_the_token_walks_square_by_square()
    {
        Board b = Play.Open("multi");
        dice d = (dice)b.game;
        // 44 plus at most 6 reaches 50, so the walk crosses no jump square.
        b.Set("pos1", 44);
        d.diceclick();
        b.Frames(0.75f);
        int roll = b.Get<int>("diceno");
        Assert.InRange(roll, 1, 6);
        Assert.Same(b.image[roll], b.objects["dicebutton"].GetComponent<Image>().sprite);
        d.diceclick();
        Assert.Null(GameObject.FindGameObjectWithTag("dice"));
        List<int> visited = new List<int>();
        for (int i = 0; i < 150; i++)
        {
            b.Frame();
            int square = b.Square("player1");
            // Frames where the token is between squares give a negative value and are skipped, and
            // a square is recorded once however many frames it stays on it.
            if (square >= 0 && (visited.Count == 0 || visited.Last() != square)) visited.Add(square);
        }
        // For a roll of 3 this is 44, 45, 46, 47: one square per step.
        Assert.Equal(Enumerable.Range(44, roll + 1), visited);
        Board.Settle();
        if (roll != 6)
        {
            Assert.True(b.Shows("p2arrowg") && !b.Shows("p1arrowg"));
            d.diceclick();
            Board.Settle();
            Assert.Equal(44 + roll, b.Square("player1"));
            // Player 2 starts off the board; the bound of 25 allows for the ladder from 3.
            Assert.InRange(b.Square("player2"), 0, 25);
        }
    }

    [Fact]
    public void A_snake_takes_the_token_down_with_its_animation_put_back_after_a_second()
    {
        Board b = Play.Open("multi");
        // 14 + 3 = 17, the head of the snake that ends on 4.
        b.Roll(1, 14, 3);
        b.Until("asnake18");
        Assert.Equal(17, b.Square("player1"));
        Assert.True(b.Shows("snake18p1") && !b.Shows("snake18"));
        Board.Settle();
        Assert.Equal(4, b.Square("player1"));
        Assert.True(!b.Shows("asnake18") && !b.Shows("snake18p1") && b.Shows("snake18"));
    }

    [Fact]
    public void A_star_moves_the_token_by_its_value_and_a_plus_past_the_last_square_is_undone()
    {
        Board b = Play.Open("multi");
        dice d = (dice)b.game;
        bool undone = false;
        // Each pass restarts and lands on the star at 95 (92 + 3); passes repeat, up to 300, until
        // a plus star takes the token past 99.
        for (int i = 0; i < 300 && !undone; i++)
        {
            d.restart();
            b.Roll(1, 92, 3);
            b.Until("starpanel");
            int value = int.Parse(b.objects["startrext"].GetComponent<Text>().text);
            bool plus = b.Shows("pstar");
            Assert.InRange(value, 1, 6);
            Assert.NotEqual(plus, b.Shows("mstar"));
            Board.Settle();
            int to = plus ? 95 + value : 95 - value;
            undone = to > 99;
            // A total above 99 leaves the token on 95; 97 and 93 are snake heads, so minus 2 gives
            // 93 and ends on 84.
            int expected = undone ? 95 : to == 97 ? 1 : to == 93 ? 84 : to;
            Assert.Equal(expected, b.Square("player1"));
            Assert.False(b.Shows("starpanel"));
        }
        Assert.True(undone);
    }

    [Fact]
    public void An_overshoot_warns_leaves_the_token_and_passes_the_turn_once()
    {
        Board b = Play.Open("multi");
        dice d = (dice)b.game;
        // Roll only sets fields, so the token's object is also put on square 96's point; 96 + 4 =
        // 100 then overshoots.
        b.objects["player1"].transform.position = b.pointpos[96].transform.position;
        b.Roll(1, 96, 4);
        b.Frame();
        Assert.True(b.Shows("warningpanel"));
        b.Until("p2arrowg");
        Assert.False(b.Shows("warningpanel"));
        Assert.Equal(96, b.Square("player1"));
        d.diceclick();
        b.Frames(0.5f);
        // Player 2's roll has used the turn, so the overshoot handed over only one.
        Assert.False(b.Get<bool>("player2turn"));
    }

    [Fact]
    public void A_six_rolls_again_and_the_third_six_in_a_row_passes_the_turn()
    {
        Board b = Play.Open("multi");
        // 40 + 6 = 46, then 46 + 6 = 52, the ladder to 68, which is why the third six starts from
        // 68.
        foreach (int pos in new[] { 40, 46 })
        {
            b.Roll(1, pos, 6);
            Board.Settle();
            Assert.True(b.Get<bool>("player1turn") && b.Shows("p1arrowg") && !b.Shows("p2arrowg"));
        }
        b.Roll(1, 68, 6);
        Board.Settle();
        Assert.True(b.Get<bool>("player2turn") && b.Shows("p2arrowg") && !b.Get<bool>("player1turn"));
    }

    [Fact]
    public void A_non_six_resets_the_count_of_sixes_and_player_2_loses_the_turn_on_its_third()
    {
        Board b = Play.Open("multi");
        b.Roll(2, 40, 6);
        Board.Settle();
        Assert.True(b.Get<bool>("player2turn"));
        b.Roll(2, 46, 2);
        Board.Settle();
        Assert.True(b.Get<bool>("player1turn") && !b.Get<bool>("player2turn"));
        // The 2 from 46 reset the count, so these are the first and second sixes again; without
        // the reset the six from 54 would be the third.
        foreach (int pos in new[] { 48, 54 })
        {
            b.Roll(2, pos, 6);
            Board.Settle();
            Assert.True(b.Get<bool>("player2turn") && !b.Shows("p1arrowg"));
        }
        b.Roll(2, 60, 6);
        Board.Settle();
        Assert.True(b.Get<bool>("player1turn") && b.Shows("p1arrowg") && !b.Shows("p2arrowg"));
    }

    [Fact]
    public void Reaching_the_last_square_wins_and_nothing_moves_after()
    {
        Board b = Play.Open("multi");
        b.Roll(1, 96, 3);
        Board.Settle();
        Assert.Equal("player 1 win", b.objects["textwin"].GetComponent<Text>().text);
        Assert.True(b.Shows("clearpanel"));
        Board.Run("diceclick");
        Assert.Equal(-1, b.Square("player2"));

        b = Play.Open("multi");
        b.Roll(2, 96, 3);
        Board.Settle();
        Assert.Equal("player 2 win", b.objects["textwin"].GetComponent<Text>().text);
        Board.Run("diceclick");
        Assert.Equal(-1, b.Square("player1"));
    }

    [Fact]
    public void Restart_pause_and_a_new_game_from_the_menu()
    {
        Board b = Play.Open("multi");
        dice d = (dice)b.game;
        b.Roll(1, 44, 2);
        Board.Settle();
        d.restart();
        Assert.True(b.Square("player1") < 0 && b.Square("player2") < 0);
        Assert.True(b.Get<bool>("player1turn") && b.Shows("p1arrowg") && b.Shows("multipanel"));
        d.diceclick();
        // The press starts a roll with an object tagged dice; pausing removes that object, yet the
        // settled frames still bring player 1 onto the board.
        Assert.NotNull(GameObject.FindGameObjectWithTag("dice"));
        d.pause();
        Assert.Null(GameObject.FindGameObjectWithTag("dice"));
        Board.Settle();
        Assert.True(b.Square("player1") >= 0);
        b.music.mstart();
        b.Frame();
        Assert.True(b.Square("player1") < 0 && b.Square("player2") < 0 && b.Get<bool>("player1turn"));
    }

    [Fact]
    public void Both_players_go_down_every_snake_and_up_every_ladder_to_the_same_square()
    {
        Board b = Play.Open("multi");
        foreach (int n in new[] { 1, 2 })
        {
            foreach (KeyValuePair<int, int> jump in snakesandladders)
            {
                // Each jump is reached by a roll of 1 from the square before it.
                b.Roll(n, jump.Key - 1, 1);
                Board.Settle();
                Assert.Equal(jump.Value, b.Square("player" + n));
            }
        }
    }
}
