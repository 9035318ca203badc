/*
 * Checks the one-player board, where player 2 is the computer: after player 1's move the computer
 * rolls and walks without a press, then the turn returns to player 1. Squares and turns are set
 * and read through Play as in the multiplayer tests, adding the spinner, offered once
 * globelvar.movecount reaches 20, which moves player 1 by the spun value.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SingleplayerTests
{
    [Fact]
    public void Player_1_rolls_then_the_computer_rolls_by_itself_and_hands_the_turn_back()
    {
        Board b = Play.Open("single");
        singleplayer s = (singleplayer)b.game;
        int roll;
        do
        {
            b.Set("pos1", 44);
            s.diceclick();
            b.Frames(0.75f);
            roll = b.Get<int>("diceno");
            Assert.Same(b.image[roll], b.objects["dicebutton"].GetComponent<Image>().sprite);
            b.Until("p2arrowg");
        } while (roll == 6 && !b.Shows("p2arrowg"));
        Assert.Equal(44 + roll, b.Square("player1"));
        // A press during the computer's turn must leave player 1 where it was.
        s.diceclick();
        Board.Settle();
        Assert.Equal(44 + roll, b.Square("player1"));
        Assert.InRange(b.Square("player2"), 0, 99);
        Assert.True(b.Get<bool>("player1turn") && b.Shows("p1arrowg") && !b.Shows("p2arrowg"));
    }

    [Fact]
    public void A_star_moves_player_1_by_its_value_then_resolves_the_square()
    {
        Board b = Play.Open("single");
        b.Roll(1, 5, 3);
        b.Until("starpanel");
        int value = int.Parse(b.objects["startrext"].GetComponent<Text>().text);
        // 5 + 3 = 8 is a star; minus 5 gives 3, the ladder foot, so the token ends on 25.
        int to = b.Shows("pstar") ? 8 + value : 8 - value;
        Board.Settle();
        Assert.Equal(to == 3 ? 25 : to, b.Square("player1"));
    }

    [Fact]
    public void An_overshoot_warns_leaves_player_1_and_the_computer_plays()
    {
        Board b = Play.Open("single");
        b.objects["player1"].transform.position = b.pointpos[96].transform.position;
        // 96 + 4 = 100 overshoots; the computer still gets its roll.
        b.Roll(1, 96, 4);
        b.Frame();
        Assert.True(b.Shows("warningpanel"));
        Board.Settle();
        Assert.False(b.Shows("warningpanel"));
        Assert.Equal(96, b.Square("player1"));
        Assert.True(b.Square("player2") >= 0 && b.Get<bool>("player1turn"));
    }

    [Fact]
    public void A_six_rolls_again_and_the_third_hands_the_turn_to_the_computer()
    {
        Board b = Play.Open("single");
        foreach (int pos in new[] { 40, 46 })
        {
            b.Roll(1, pos, 6);
            Board.Settle();
            Assert.True(b.Get<bool>("player1turn") && b.Square("player2") < 0);
        }
        // 40 + 6 = 46 and 46 + 6 = 52, the ladder to 68, so the third six starts from 68.
        b.Roll(1, 68, 6);
        Board.Settle();
        Assert.True(b.Square("player2") >= 0);
    }

    [Fact]
    public void Reaching_the_last_square_wins_and_nothing_moves_after()
    {
        Board b = Play.Open("single");
        b.Roll(1, 96, 3);
        Board.Settle();
        Assert.Equal("player 1 win", b.objects["textwin"].GetComponent<Text>().text);
        Assert.True(b.Shows("clearpanel") && b.Square("player2") < 0);

        b = Play.Open("single");
        b.Roll(2, 96, 3);
        Board.Settle();
        Assert.Equal("player 2(COMPUTER) win", b.objects["textwin"].GetComponent<Text>().text);
        Assert.True(b.Shows("clearpanel"));
        Board.Run("diceclick");
        Assert.True(b.Square("player1") < 0);
    }

    [Fact]
    public void The_spinner_moves_player_1_by_the_segment_under_the_pointer_then_the_computer_plays()
    {
        Board b = Play.Open("single");
        singleplayer s = (singleplayer)b.game;
        // 20 enables the spinner button on the next frame; spint then opens the panel and sets the
        // count back to 0.
        globelvar.movecount = 20;
        b.Frame();
        Assert.True(b.objects["spinnerbtn"].GetComponent<Button>().interactable && b.Shows("spinneranim"));
        b.Set("pos1", 44);
        s.spint();
        Assert.True(b.Shows("spinnerpanel"));
        Assert.Equal(0, globelvar.movecount);
        b.Frame();
        // Stopped one frame after starting, the spinner gives 1, so player 1 walks from 44 to 45
        // and the computer answers.
        s.stop();
        s.diceclick();
        Board.Settle();
        Assert.Equal(45, b.Square("player1"));
        Assert.True(b.Square("player2") >= 0 && b.Get<bool>("player1turn"));
        globelvar.movecount = 20;
        b.Set("pos1", 44);
        s.spint();
        b.Frames(1f);
        // After one second the wheel stands at 150 degrees, within one degree, and gives 3: 44 + 3
        // = 47.
        Assert.Equal(150f, b.objects["rb"].transform.rotation.eulerAngles.z, 1f);
        Assert.Equal(3, globelvar.spinnum);
        s.stop();
        Assert.False(b.Shows("spinnerpanel"));
        Board.Settle();
        Assert.Equal(47, b.Square("player1"));
        Assert.True(b.Square("player2") >= 0 && b.Get<bool>("player1turn"));
        globelvar.movecount = 20;
        // From 96 the spun value must leave both the token's square and pos1 on 96.
        b.objects["player1"].transform.position = b.pointpos[96].transform.position;
        b.Set("pos1", 96);
        s.spint();
        b.Frames(1.5f);
        s.stop();
        Board.Settle();
        Assert.True(b.Square("player1") == 96 && b.Get<int>("pos1") == 96);
    }

    [Fact]
    public void The_spinner_is_offered_from_20_squares_and_only_on_player_1s_turn()
    {
        Board b = Play.Open("single");
        singleplayer s = (singleplayer)b.game;
        // One short of 20, so the button stays disabled and spint opens nothing.
        globelvar.movecount = 19;
        b.Frame();
        Assert.False(b.objects["spinnerbtn"].GetComponent<Button>().interactable);
        s.spint();
        Assert.False(b.Shows("spinnerpanel"));
        b.Roll(1, 40, 1);
        // The one-square move lifts the count to 20, but the button becomes interactable only
        // after the computer's turn.
        b.Until("p2arrowg");
        Assert.Equal(20, globelvar.movecount);
        Assert.False(b.objects["spinnerbtn"].GetComponent<Button>().interactable);
        Board.Settle();
        Assert.True(b.objects["spinnerbtn"].GetComponent<Button>().interactable);
    }

    [Fact]
    public void Restart_pause_and_a_new_game_from_the_menu()
    {
        Board b = Play.Open("single");
        singleplayer s = (singleplayer)b.game;
        b.Roll(1, 44, 2);
        Board.Settle();
        s.restart();
        Assert.True(b.Square("player1") < 0 && b.Square("player2") < 0 && globelvar.movecount == 0);
        Assert.True(b.Get<bool>("player1turn") && b.Shows("p1arrowg") && b.Shows("singlepanel"));
        s.diceclick();
        Assert.NotNull(GameObject.FindGameObjectWithTag("dice"));
        s.pause();
        Assert.Null(GameObject.FindGameObjectWithTag("dice"));
        Board.Settle();
        // Starting a single-player game from the menu resets the board on the next frame.
        b.music.sstart();
        b.Frame();
        Assert.True(b.Square("player1") < 0 && b.Square("player2") < 0 && globelvar.movecount == 0);
    }

    [Fact]
    public void The_computer_goes_down_every_snake_and_up_every_ladder_to_player_1s_square()
    {
        Board b = Play.Open("single");
        foreach (int n in new[] { 1, 2 })
        {
            foreach (KeyValuePair<int, int> jump in MultiplayerTests.snakesandladders)
            {
                ((singleplayer)b.game).restart();
                // A restart before each roll clears the last landing; the computer uses player 1's
                // jump table here.
                b.Roll(n, jump.Key - 1, 1);
                Board.Settle();
                Assert.Equal(jump.Value, b.Square("player" + n));
            }
        }
    }
}
