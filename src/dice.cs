/*
 * Runs a two-player snakes-and-ladders turn loop on a Unity board whose cells are the pointpos
 * objects, indexed 0 to 99, with pos1 and pos2 holding each token's index. A click on the dice
 * button goes through diceclick to waitp1 or waitp2, which roll 1 to 6 and raise move1 or move2;
 * Update consumes that flag, checks the roll against index 99, and starts p1move or p2move to walk
 * the token cell by cell. After the walk, check1 or check2 compares the token's world position
 * with fixed cells to apply a snake, ladder, star bonus or win. aftercheck1 or aftercheck2 then
 * grants another roll on a six or hands the turn over. Turn state lives in the
 * player1turn/player2turn and move flags, which many timed coroutines share, so the delays between
 * them decide the order in which they act.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

/// <summary>
/// Holds all game state for one board; scene objects are wired in through public fields, and the
/// fields at the end group each snake and ladder's artwork in static, animated and per-player
/// forms.
/// </summary>
public class dice : MonoBehaviour
{
    

    /// <summary>
    /// Shown for one second when a roll would carry a token past index 99.
    /// </summary>
    public GameObject warningpanel;
    /// <summary>
    /// Indexed directly by the roll, 1 to 6, so entries 1 through 6 must be filled; index 0 is not
    /// read by this class.
    /// </summary>
    public Sprite[] image;
    /// <summary>
    /// Board cells in walking order; pos1, pos2 and every snake, ladder and star index below point
    /// into this array, so it needs at least 100 entries, with index 99 as the winning cell.
    /// </summary>
    public GameObject[] pointpos;
    public AudioSource snakem, dicemusic, ladderm, starmusic, stepmusic, fireworksm;
    /// <summary>
    /// The still dice, hidden while the animated clone plays and shown again when the roll lands.
    /// </summary>
    public GameObject dicego;
    /// <summary>
    /// Instantiated as a clone on each click; the clone is later removed by looking up an object
    /// tagged dice, so removal depends on that tag being present.
    /// </summary>
    public Animator diceanim;
    /// <summary>
    /// diceno is the last roll (1 to 6, or 0 after a reset); pos1 and pos2 are the tokens' indices
    /// into pointpos, 0 to 99.
    /// </summary>
    int diceno, pos1, pos2;
    /// <summary>
    /// Consecutive sixes per player; the third in a row ends the turn instead of granting another
    /// roll.
    /// </summary>
    int p1six, p2six;
    public GameObject multipanel;
    /// <summary>
    /// Set by waitp1/waitp2 once a roll is known and cleared by Update as soon as it acts on it, so
    /// each roll starts one move.
    /// </summary>
    bool move2, move1;
    /// <summary>
    /// While false, Update ignores the move flags; a win clears it, so no further moves start until
    /// a reset.
    /// </summary>
    private bool playm = true;
    /// <summary>
    /// Which player the next diceclick serves; both are false while a roll or move is in progress,
    /// which is what makes extra clicks do nothing.
    /// </summary>
    bool player1turn = true;
    bool player2turn = false;
    /// <summary>
    /// Gets the winner's text; emptied at start.
    /// </summary>
    public Text textwin;
    /// <summary>
    /// The shine objects flash around a snake, ladder or star jump; clearpanel appears on a win.
    /// </summary>
    public GameObject player1shine, player2shine, clearpanel;
    public Button dicebutton;
    /// <summary>
    /// Marks the session as multiplayer in the shared globelvar flags, selects player 1 and clears
    /// the winner text; pos1, pos2 and the turn flags rely on their field initialisers here, unlike
    /// in restart.
    /// </summary>
    private void Start()
    {
        globelvar.singleplayer = false;

        globelvar.multiplayer = true;

        p1arrowg.SetActive(true);
        p1selected.SetActive(true);
        p2arrowg.SetActive(false);
        p2selected.SetActive(false);
        clearpanel.SetActive(false);

        textwin.text = string.Empty;

        // The two start spots are offset from each other so both tokens stay visible before their
        // first move.
        player1.transform.position = new Vector3(-2.2f, -2.7f, 0f);

        player2.transform.position = new Vector3(-2.4f, -2.5f, 0f);

    }

    /// <summary>
    /// Polls each frame: first applies any reset requested through globelvar.mstart, then turns a
    /// pending roll into a move.
    /// </summary>
    void Update()
    {
        if (globelvar.mstart)
        {
            player1.transform.position = new Vector3(-2.2f, -2.7f, 0f);
            player2.transform.position = new Vector3(-2.4f, -2.5f, 0f);
            pos1 = 0;
            pos2 = 0;
            diceno = 0;
            p1six = 0;
            p2six = 0;
            move2 = false;
            move1 = false;
            playm = true;
            player1turn = true;
            player2turn = false;
            // Clearing the flag makes the reset run once per request rather than every frame.
            globelvar.mstart = false;
        }
        // After a roll only one of move1/move2 is true, because waitp1 and waitp2 each clear the
        // other, so the else-if order never has to choose between players.
        if (playm)
        {
            if (move2)
            {
                // A move must end on index 99 or earlier; e.g. with pos2 = 96 rolls up to 3 are
                // accepted and a 4 goes to the warning branch, so the win needs an exact roll.
                if (diceno <= (99 - pos2))
                {
                    pos2 = pos2 + diceno;
                    // pos2 is updated before the walk starts; p2move recovers the starting cell as
                    // pos2 - diceno.
                    StartCoroutine(p2move());
                    move2 = false;
                }
                else
                {
                    // Overshoot: the token does not move, and warnpanelmove2 hands the turn to
                    // player 1 after a second.
                    warningpanel.SetActive(true);
                    player2turn = false;
                    move2 = false;
                    StartCoroutine(warnpanelmove2());
                }
            }
            else if (move1)
            {
                // Same bound for player 1; with pos1 = 0 every roll from 1 to 6 is accepted.
                if (diceno <= (99 - pos1))
                {
                    pos1 = pos1 + diceno;
                    StartCoroutine(p1move());
                    move1 = false;

                }
                else
                {
                    // An overshooting roll by player 1 loses both the move and the turn; even a
                    // six gives no extra roll here, and p1six is left unchanged.
                    warningpanel.SetActive(true);
                    player1turn = false;
                    move1 = false;
                    StartCoroutine(warnpanelmove1());
                }
            }
        }

    }
    /// <summary>
    /// After the one-second warning, restores the blank dice face and gives the turn to player 1.
    /// </summary>
    IEnumerator warnpanelmove2()
    {
        yield return new WaitForSeconds(1f);
        warningpanel.SetActive(false);
        dicebutton.GetComponent<Image>().sprite = mainimage;
        p2arrowg.SetActive(false);
        p2selected.SetActive(false);
        p1arrowg.SetActive(true);
        p1selected.SetActive(true);
        player1turn = true;
        move2 = false;
    }
    /// <summary>
    /// After the one-second warning, restores the blank dice face and gives the turn to player 2.
    /// </summary>
    IEnumerator warnpanelmove1()
    {
        yield return new WaitForSeconds(1f);
        warningpanel.SetActive(false);
        dicebutton.GetComponent<Image>().sprite = mainimage;
        move1 = false;
        p2arrowg.SetActive(true);
        p2selected.SetActive(true);
        p1arrowg.SetActive(false);
        p1selected.SetActive(false);
        player2turn = true;
    }

    /// <summary>
    /// Button handler that acts only when one player's turn flag is set, and clears that flag at
    /// once so clicks during the 0.7 s animation do nothing; the roll itself happens in
    /// waitp1/waitp2.
    /// </summary>
    public void diceclick()
    {


        if (player1turn)
        {
            dicemusic.Play();
            // The animated clone is placed over the still dice, which stays hidden until
            // waitp1/waitp2 destroys the clone and shows it again.
            Instantiate(diceanim, dicego.transform.position, Quaternion.identity);
            dicego.SetActive(false);
            player1turn = false;
            StartCoroutine(waitp1());

        }
        else if (player2turn)
        {
            dicemusic.Play();
            Instantiate(diceanim, dicego.transform.position, Quaternion.identity);
            dicego.SetActive(false);
            player2turn = false;
            StartCoroutine(waitp2());


        }

    }
    /// <summary>
    /// Removes the object tagged dice, which is the animated clone spawned by diceclick while a
    /// roll is in progress.
    /// </summary>
    public void pause()
    {
        Destroy(GameObject.FindGameObjectWithTag("dice"));
    }
    /// <summary>
    /// Returns both players to the start state, matching the globelvar.mstart branch in Update, and
    /// also resets the turn markers; the multiplayer panel is reopened only when
    /// globelvar.multiplayer is set.
    /// </summary>
    public void restart()
    {
        pos1 = 0;
        pos2 = 0;
        move2 = false;
        move1 = false;
        playm = true;
        diceno = 0;
        p1six = 0;
        p2six = 0;
        player1turn = true;
        player2turn = false;
        player1.transform.position = new Vector3(-2.2f, -2.7f, 0f);

        player2.transform.position = new Vector3(-2.4f, -2.5f, 0f);

        p1arrowg.SetActive(true);
        p1selected.SetActive(true);
        p2arrowg.SetActive(false);
        p2selected.SetActive(false);
        player1turn = true;
        player2turn = false;
        if (globelvar.multiplayer)
        {
            multipanel.SetActive(true);

        }

    }
    /// <summary>
    /// Walks token 2 from its previous cell to pos2, one cell every 0.3 s, then resolves the
    /// landing cell and schedules the turn decision.
    /// </summary>
    IEnumerator p2move()
    {
        // Starts at the old cell, so a roll of 3 from index 10 places the token on 10, 11, 12 and
        // 13: four placements, three step sounds, about 1.2 s. From the start spot with pos2 = 3,
        // the first placement puts the token on cell 0.
        for (int i = pos2 - diceno; i <= pos2; i++)
        {
            player2.transform.position = pointpos[i].transform.position;
            if (i < pos2)
            {
                stepmusic.Play();
            }
            yield return new WaitForSeconds(0.3f);
        }
     
            // check2 reads the token's transform, so it has to run after the loop has placed the
            // token on pos2.
            check2();
      

        // aftercheck2 waits 1 s, longer than the 0.5 s delay in wait2, so a single snake or ladder
        // jump lands before the turn is decided.
        StartCoroutine(aftercheck2());
    }
     /// <summary>
     /// Player 1's walk, built the same way as p2move but driving pos1, check1 and aftercheck1.
     /// </summary>
     IEnumerator p1move()
    {
        for (int i = pos1 - diceno; i <= pos1; i++)
        {
            player1.transform.position = pointpos[i].transform.position;
            if (i < pos1)
            {
                stepmusic.Play();
            }
            yield return new WaitForSeconds(0.3f);

        }
      
            check1();
       

        StartCoroutine(aftercheck1());
    }

    /// <summary>
    /// Resolves player 1's landing cell by comparing world positions with fixed pointpos cells
    /// rather than by reading pos1; Unity's Vector3 == is approximate, so a token placed from the
    /// same cell matches. At most one branch runs: snakes set pos1 to a lower index and ladders to
    /// a higher one, and wait1 moves the token 0.5 s later; star cells use wait1r, and index 99
    /// ends the game.
    /// </summary>
    void check1()
    {
        // Example: landing on index 17 sets pos1 = 4; the snake's static sprite is swapped for its
        // animated and player-1 versions, and snakesoff swaps them back after 1 s.
        if (player1.transform.position == pointpos[17].transform.position)
        {
            snakem.Play();
            snake18.SetActive(false);
            asnake18.SetActive(true);
            snake18p1.SetActive(true);
            StartCoroutine(snakesoff());

            // pos1 changes here, but the token only moves when wait1 runs 0.5 s later.
            pos1 = 4;
            StartCoroutine(wait1());

        }
        else if (player1.transform.position == pointpos[26].transform.position)
        {
            snakem.Play();
            snake27.SetActive(false);
            asnake27.SetActive(true);
            snake27p1.SetActive(true);
            StartCoroutine(snakesoff());
            pos1 = 11;
            StartCoroutine(wait1());


        }
        else if (player1.transform.position == pointpos[41].transform.position)
        {
            snakem.Play();
            snake42.SetActive(false);
            asnake42.SetActive(true);
            snake42p1.SetActive(true);
            StartCoroutine(snakesoff());

            pos1 = 39;
            StartCoroutine(wait1());


        }
        else if (player1.transform.position == pointpos[31].transform.position)
        {
            snakem.Play();
            snake32.SetActive(false);
            asnake32.SetActive(true);
            snake32p1.SetActive(true);
            StartCoroutine(snakesoff());
            pos1 = 6;
            StartCoroutine(wait1());


        }
        else if (player1.transform.position == pointpos[57].transform.position)
        {
            snakem.Play();
            snake58.SetActive(false);
            asnake58.SetActive(true);
            snake58p1.SetActive(true);
            StartCoroutine(snakesoff());
        
            pos1 = 44;
            StartCoroutine(wait1());


        }
        else if (player1.transform.position == pointpos[64].transform.position)
        {
            snakem.Play();
            snake65.SetActive(false);
            asnake65.SetActive(true);
            snake65p1.SetActive(true);
            StartCoroutine(snakesoff());
          
            pos1 = 37;
            StartCoroutine(wait1());


        }
        else if (player1.transform.position == pointpos[70].transform.position)
        {
            snakem.Play();
            snake71.SetActive(false);
            asnake71.SetActive(true);
            snake71p1.SetActive(true);
            StartCoroutine(snakesoff());
          
            pos1 = 47;
            StartCoroutine(wait1());

        }

        else if (player1.transform.position == pointpos[74].transform.position)
        {
            snakem.Play();
            snake76.SetActive(false);
            asnake76.SetActive(true);
            snake76p1.SetActive(true);
            StartCoroutine(snakesoff());
           
            pos1 = 51;
            StartCoroutine(wait1());


        }
        else if (player1.transform.position == pointpos[93].transform.position)
        {
            snakem.Play();
            snake94.SetActive(false);
            asnake94.SetActive(true);
            snake94p1.SetActive(true);
            StartCoroutine(snakesoff());
           
            pos1 = 84;
            StartCoroutine(wait1());


        }
        else if (player1.transform.position == pointpos[97].transform.position)
        {
            snakem.Play();
            snake98.SetActive(false);
            asnake98.SetActive(true);
            snake98p1.SetActive(true);
            StartCoroutine(snakesoff());
          
            pos1 = 1;
            StartCoroutine(wait1());

        }
        //ladders
        else if (player1.transform.position == pointpos[3].transform.position)
        {
            ladderm.Play();
            l4.SetActive(false);
            al4.SetActive(true);
            l1p1.SetActive(true);
            StartCoroutine(laddersoff());
            pos1 = 25;
            StartCoroutine(wait1());

        }
        else if (player1.transform.position == pointpos[16].transform.position)
        {
            ladderm.Play();
            l17.SetActive(false);
            al17.SetActive(true);
            l17p1.SetActive(true);
            StartCoroutine(laddersoff());
            pos1 = 65;
            StartCoroutine(wait1());

        }
        else if (player1.transform.position == pointpos[52].transform.position)
        {
            ladderm.Play();
            l53.SetActive(false);
            al53.SetActive(true);
            l53p1.SetActive(true);
            StartCoroutine(laddersoff());
            pos1 = 68;
            StartCoroutine(wait1());

        }
        else if (player1.transform.position == pointpos[22].transform.position)
        {
            ladderm.Play();
            l23.SetActive(false);
            al23.SetActive(true);
            l23p1.SetActive(true);
            StartCoroutine(laddersoff());
            pos1 = 38;
            StartCoroutine(wait1());

        }
        else if (player1.transform.position == pointpos[33].transform.position)
        {
            ladderm.Play();
            l34.SetActive(false);
            al34.SetActive(true);
            l34p1.SetActive(true);
            StartCoroutine(laddersoff());
            pos1 = 54;
            StartCoroutine(wait1());

        }
        else if (player1.transform.position == pointpos[56].transform.position)
        {
            ladderm.Play();
            l57.SetActive(false);
            al57.SetActive(true);
            l57p1.SetActive(true);
            StartCoroutine(laddersoff());
            pos1 = 62;
            StartCoroutine(wait1());

        }
        else if (player1.transform.position == pointpos[73].transform.position)
        {
            ladderm.Play();
            l74.SetActive(false);
            al74.SetActive(true);
            l74p1.SetActive(true);
            StartCoroutine(laddersoff());
            pos1 = 92;
            StartCoroutine(wait1());

        }
        else if (player1.transform.position == pointpos[77].transform.position)
        {
            ladderm.Play();
            l78.SetActive(false);
            al78.SetActive(true);
            l78p1.SetActive(true);
            StartCoroutine(laddersoff());
            pos1 = 83;
            StartCoroutine(wait1());

        }
        else if (player1.transform.position == pointpos[8].transform.position || player1.transform.position == pointpos[18].transform.position || player1.transform.position == pointpos[27].transform.position || player1.transform.position == pointpos[35].transform.position || player1.transform.position == pointpos[42].transform.position || player1.transform.position == pointpos[63].transform.position || player1.transform.position == pointpos[82].transform.position || player1.transform.position == pointpos[95].transform.position || player1.transform.position == pointpos[88].transform.position)
        {

            // The int overload of Random.Range excludes its upper bound, so starrandom is 1 or 2
            // (plus or minus) and starvalue is 1..6.
            int starrandom = UnityEngine.Random.Range(1, 3);

            int starvalue = UnityEngine.Random.Range(1, 7);

            starmusic.Play();
            startrext.text = starvalue.ToString();
            if (starrandom == 1)
            {
                starp();
                // Example: from index 95 a +6 gives 101, which is past the board, so pos1 goes
                // back to 95 and the token stays put, although the plus panel still shows.
                pos1 = pos1 + starvalue;
                if (pos1 <= 99)
                {
                    StartCoroutine(wait1r());
                }
                else
                {
                    pos1 = pos1 - starvalue;
                }
            }
            else if (starrandom == 2)
            {
                starm();
                // This cannot drop below index 2, since the lowest star cell is 8 and the largest
                // value is 6.
                pos1 = pos1 - starvalue;
                // wait1r runs check1 again on the new cell, so a star can lead into a snake, a
                // ladder or another star.
                StartCoroutine(wait1r());

            }
        }
        // WIN CHECK
        else if (player1.transform.position == pointpos[99].transform.position)
        {
            Debug.Log("WINNER  1");
            playm = false;
            fireworksm.Play();
            textwin.text = "player 1 win";
            clearpanel.SetActive(true);


        }
    }

    /// <summary>
    /// Mirror of check1 for player 2, using the p2 overlays and wait2/wait2r; its win branch also
    /// destroys the object tagged dice before showing the result.
    /// </summary>
    void check2()
    {
        if (player2.transform.position == pointpos[17].transform.position)
        {
            snake18.SetActive(false);
            snakem.Play();
            asnake18.SetActive(true);
            snake18p2.SetActive(true);
            StartCoroutine(snakesoff());

            pos2 = 4;
            StartCoroutine(wait2());

        }
        else if (player2.transform.position == pointpos[26].transform.position)
        {
            snakem.Play();
            snake27.SetActive(false);
            asnake27.SetActive(true);
            snake27p2.SetActive(true);
            StartCoroutine(snakesoff());
            pos2 = 11;
            StartCoroutine(wait2());


        }
        else if (player2.transform.position == pointpos[41].transform.position)
        {
            snakem.Play();
            snake42.SetActive(false);
            asnake42.SetActive(true);
            snake42p2.SetActive(true);
            StartCoroutine(snakesoff());

            pos2 = 39;
            StartCoroutine(wait2());


        }
        else if (player2.transform.position == pointpos[31].transform.position)
        {
            snakem.Play();
            snake32.SetActive(false);
            asnake32.SetActive(true);
            snake32p2.SetActive(true);
            StartCoroutine(snakesoff());
            pos2 = 6;
            StartCoroutine(wait2());


        }
        else if (player2.transform.position == pointpos[57].transform.position)
        {
            snakem.Play();
            snake58.SetActive(false);
            asnake58.SetActive(true);
            snake58p2.SetActive(true);
            StartCoroutine(snakesoff());

            pos2 = 44;
            StartCoroutine(wait2());


        }
        else if (player2.transform.position == pointpos[64].transform.position)
        {
            snakem.Play();
            snake65.SetActive(false);
            asnake65.SetActive(true);
            snake65p2.SetActive(true);
            StartCoroutine(snakesoff());

            pos2 = 37;
            StartCoroutine(wait2());


        }
        else if (player2.transform.position == pointpos[70].transform.position)
        {
            snakem.Play();
            snake71.SetActive(false);
            asnake71.SetActive(true);
            snake71p2.SetActive(true);
            StartCoroutine(snakesoff());

            pos2 = 47;
            StartCoroutine(wait2());

        }

        else if (player2.transform.position == pointpos[74].transform.position)
        {
            snakem.Play();
            snake76.SetActive(false);
            asnake76.SetActive(true);
            snake76p2.SetActive(true);
            StartCoroutine(snakesoff());

            pos2 = 51;
            StartCoroutine(wait2());


        }
        else if (player2.transform.position == pointpos[93].transform.position)
        {
            snakem.Play();
            snake94.SetActive(false);
            asnake94.SetActive(true);
            snake94p2.SetActive(true);
            StartCoroutine(snakesoff());

            pos2 = 84;
            StartCoroutine(wait2());


        }
        else if (player2.transform.position == pointpos[97].transform.position)
        {
            snake98.SetActive(false);
            snakem.Play();
            asnake98.SetActive(true);
            snake98p2.SetActive(true);
            StartCoroutine(snakesoff());

            pos2 = 1;
            StartCoroutine(wait2());


        }
        //ladders
        else if (player2.transform.position == pointpos[3].transform.position)
        {
            ladderm.Play();
            l4.SetActive(false);
            al4.SetActive(true);
            l1p2.SetActive(true);
            StartCoroutine(laddersoff());
            pos2 = 25;
            StartCoroutine(wait2());

        }
        else if (player2.transform.position == pointpos[16].transform.position)
        {
            ladderm.Play();
            l17.SetActive(false);
            al17.SetActive(true);
            l17p2.SetActive(true);
            StartCoroutine(laddersoff());
            pos2 = 65;
            StartCoroutine(wait2());

        }
        else if (player2.transform.position == pointpos[52].transform.position)
        {
            ladderm.Play();
            l53.SetActive(false);
            al53.SetActive(true);
            l53p2.SetActive(true);
            StartCoroutine(laddersoff());
            pos2 = 68;
            StartCoroutine(wait2());

        }
        else if (player2.transform.position == pointpos[22].transform.position)
        {
            ladderm.Play();
            l23.SetActive(false);
            al23.SetActive(true);
            l23p2.SetActive(true);
            StartCoroutine(laddersoff());
            pos2 = 38;
            StartCoroutine(wait2());

        }
        else if (player2.transform.position == pointpos[33].transform.position)
        {
            ladderm.Play();
            l34.SetActive(false);
            al34.SetActive(true);
            l34p2.SetActive(true);
            StartCoroutine(laddersoff());
            pos2 = 54;
            StartCoroutine(wait2());

        }
        else if (player2.transform.position == pointpos[56].transform.position)
        {
            ladderm.Play();
            pos2 = 62;
            l57.SetActive(false);
            al57.SetActive(true);
            l57p2.SetActive(true);
            StartCoroutine(laddersoff());
            StartCoroutine(wait2());

        }
        else if (player2.transform.position == pointpos[73].transform.position)
        {
            ladderm.Play();
            l74.SetActive(false);
            al74.SetActive(true);
            l74p2.SetActive(true);
            StartCoroutine(laddersoff());
            pos2 = 92;
            StartCoroutine(wait2());

        }
        else if (player2.transform.position == pointpos[77].transform.position)
        {
            ladderm.Play();
            l78.SetActive(false);
            al78.SetActive(true);
            l78p2.SetActive(true);
            StartCoroutine(laddersoff());
            pos2 = 83;
            StartCoroutine(wait2());

        }
        else if (player2.transform.position == pointpos[8].transform.position || player2.transform.position == pointpos[18].transform.position || player2.transform.position == pointpos[27].transform.position || player2.transform.position == pointpos[35].transform.position || player2.transform.position == pointpos[42].transform.position || player2.transform.position == pointpos[63].transform.position || player2.transform.position == pointpos[82].transform.position || player2.transform.position == pointpos[95].transform.position || player2.transform.position == pointpos[88].transform.position)
        {
            starmusic.Play();
            int starrandom = UnityEngine.Random.Range(1, 3);

            int starvalue = UnityEngine.Random.Range(1, 7);
            startrext.text = starvalue.ToString();
            if (starrandom == 1)
            {
                starp();
                pos2 = pos2 + starvalue;
                // As for player 1, a plus move past index 99 is undone and the token stays on its
                // star cell.
                if (pos2 <= 99)
                {
                    StartCoroutine(wait2r());
                }
                else
                {
                    pos2 = pos2 - starvalue;
                }
            }
            else if (starrandom == 2)
            {
                starm();
                // The lowest star cell is 8, so this result is at least 2.
                pos2 = pos2 - starvalue;
                StartCoroutine(wait2r());

            }
        }
        else if (player2.transform.position == pointpos[99].transform.position)
        {
            Debug.Log("Computer WINNER");
            Destroy(GameObject.FindGameObjectWithTag("dice"));
            fireworksm.Play();
            playm = false;

            textwin.text = "player 2 win";

            clearpanel.SetActive(true);



        }
    }

    /// <summary>
    /// After 1 s, stops the snake sound and returns every snake to its static sprite, with all
    /// animated and per-player overlays off for both players, not only the snake that fired. If a
    /// second snake fires within that second, the earlier timer resets its artwork too.
    /// </summary>
    IEnumerator snakesoff()
    {
        yield return new WaitForSeconds(1f);
        snakem.Stop();
        snake18p1.SetActive(false);
        snake32p1.SetActive(false);
        snake58p1.SetActive(false);
        snake65p1.SetActive(false);
        snake76p1.SetActive(false);
        snake94p1.SetActive(false);
        snake98p1.SetActive(false);
        snake71p1.SetActive(false);
        snake27p1.SetActive(false);
        snake42p1.SetActive(false);

        snake18p2.SetActive(false);
        snake32p2.SetActive(false);
        snake58p2.SetActive(false);
        snake65p2.SetActive(false);
        snake76p2.SetActive(false);
        snake94p2.SetActive(false);
        snake98p2.SetActive(false);
        snake71p2.SetActive(false);
        snake27p2.SetActive(false);
        snake42p2.SetActive(false);

        asnake18.SetActive(false);
        asnake65.SetActive(false);
        asnake58.SetActive(false);
        asnake32.SetActive(false);
        asnake71.SetActive(false);
        asnake76.SetActive(false);
        asnake98.SetActive(false);
        asnake94.SetActive(false);
        asnake27.SetActive(false);
        asnake42.SetActive(false);

        snake18.SetActive(true);
        snake65.SetActive(true);
        snake58.SetActive(true);
        snake32.SetActive(true);
        snake71.SetActive(true);
        snake76.SetActive(true);
        snake98.SetActive(true);
        snake94.SetActive(true);
        snake27.SetActive(true);
        snake42.SetActive(true);


    }
    /// <summary>
    /// Same one-second reset for all ladders: stops the ladder sound, hides every per-player and
    /// animated overlay and shows the static sprites again.
    /// </summary>
    IEnumerator laddersoff()
    {
        yield return new WaitForSeconds(1f);
        ladderm.Stop();
        l1p1.SetActive(false);
        l23p1.SetActive(false);
        l34p1.SetActive(false);
        l57p1.SetActive(false);
        l78p1.SetActive(false);
        l74p1.SetActive(false);
        l17p1.SetActive(false);
        l53p1.SetActive(false);

        l1p2.SetActive(false);
        l23p2.SetActive(false);
        l34p2.SetActive(false);
        l57p2.SetActive(false);
        l78p2.SetActive(false);
        l74p2.SetActive(false);
        l17p2.SetActive(false);
        l53p2.SetActive(false);


        l4.SetActive(true);
        l23.SetActive(true);
        l34.SetActive(true);
        l57.SetActive(true);
        l78.SetActive(true);
        l74.SetActive(true);
        l17.SetActive(true);
        l53.SetActive(true);

        al4.SetActive(false);
        al23.SetActive(false);
        al34.SetActive(false);
        al57.SetActive(false);
        al78.SetActive(false);
        al74.SetActive(false);
        al17.SetActive(false);
        al53.SetActive(false);

    }
    /// <summary>
    /// A second after player 2's walk, decides who rolls next: a six grants another roll unless it
    /// is the third six in a row, and any other roll resets the count and passes the turn to player
    /// 1.
    /// </summary>
    IEnumerator aftercheck2()
    {
        yield return new WaitForSeconds(1f);
        if (diceno == 6)
        {


            p2six = p2six + 1;
            Debug.Log("P 2 SIX VALUE  :   " + p2six);
            // p2six > 2 means three sixes in a row: the count resets and player 1 gets the turn,
            // although the third move has already been made.
            if (p2six > 2)
            {
                p2six = 0;

                move2 = false;
                player1turn = true;
                p1arrowg.SetActive(true);
                p1selected.SetActive(true);
                dicebutton.GetComponent<Image>().sprite = mainimage;
                p2arrowg.SetActive(false);
                p2selected.SetActive(false);
            }

            else
                {
                    
                // The extra roll arrives through waitmove2, which sets player2turn after 0.8 s and
                // clears player1turn and move1 again.
                StartCoroutine(waitmove2());
                    p1arrowg.SetActive(false);
                    p1selected.SetActive(false);
                    player1turn = false;
            }


        }
        else
        {

            // Any roll other than a six breaks the streak, so the next six starts counting from 1.
            p2six = 0;
            move2 = false;
            player1turn = true;
            p1arrowg.SetActive(true);
            p1selected.SetActive(true);
            dicebutton.GetComponent<Image>().sprite = mainimage;
            p2arrowg.SetActive(false);
            p2selected.SetActive(false);
        }
    }
    /// <summary>
    /// Same decision for player 1, except that a bonus roll sets player1turn at once, while passing
    /// the turn goes through waitmove2's 0.8 s delay.
    /// </summary>
    IEnumerator aftercheck1()
    {
        yield return new WaitForSeconds(1f);
        if (diceno == 6)
        {

            p1six = p1six + 1;
            Debug.Log("P 1 SIX VALUE  :   " + p1six);
            // Third six in a row: reset the count and hand the turn to player 2 instead of rolling
            // again.
            if (p1six > 2)
            {
                p1six = 0;

                move1 = false;
                StartCoroutine(waitmove2());
                p2arrowg.SetActive(true);
                p2selected.SetActive(true);
                dicebutton.GetComponent<Image>().sprite = mainimage;
                p1arrowg.SetActive(false);
                p1selected.SetActive(false);
            }
            else
            {
                // Bonus roll: the dice keeps showing the six, because the blank face is only
                // restored when the turn passes.
                player1turn = true;
                p1arrowg.SetActive(true);
                p1selected.SetActive(true);
                p2arrowg.SetActive(false);
                p2selected.SetActive(false);
                player2turn = false;
            }
        }
        else
        {
            // Any roll other than a six breaks the streak and passes the turn.
            p1six = 0;
            move1 = false;
        StartCoroutine(waitmove2());
            p2arrowg.SetActive(true);
            p2selected.SetActive(true);
            dicebutton.GetComponent<Image>().sprite = mainimage;
            p1arrowg.SetActive(false);
            p1selected.SetActive(false);
        }
    }
    /// <summary>
    /// Hides the star panel one second after starp or starm showed it.
    /// </summary>
    IEnumerator starpaneloff()
    {
        yield return new WaitForSeconds(1f);
        starpanel.SetActive(false);
    }
    /// <summary>
    /// Flashes player 1's shine, then after 0.5 s moves the token to the cell check1 chose;
    /// p1shineoff hides the shine 0.7 s after that.
    /// </summary>
    IEnumerator wait1()
    {

        player1shine.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        player1.transform.position = pointpos[pos1].transform.position;
        StartCoroutine(p1shineoff());

    }

    /// <summary>
    /// Player 2's counterpart of wait1, moving the token to pos2 after 0.5 s.
    /// </summary>
    IEnumerator wait2()
    {

        player2shine.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        player2.transform.position = pointpos[pos2].transform.position;
        StartCoroutine(p2shineoff());
    }
    /// <summary>
    /// Like wait1, but resolves the cell reached by a star move as well.
    /// </summary>
    IEnumerator wait1r()
    {

        player1shine.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        player1.transform.position = pointpos[pos1].transform.position;
            // Because check1 runs again here, a star landing on a snake or ladder starts a wait1
            // of its own, giving a second jump about 0.5 s later.
            check1();
        StartCoroutine(p1shineoff());

    }

    /// <summary>
    /// Player 2's counterpart of wait1r, resolving the star's target cell through check2.
    /// </summary>
    IEnumerator wait2r()
    {

        player2shine.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        player2.transform.position = pointpos[pos2].transform.position;
            check2();
        StartCoroutine(p2shineoff());
    }
    IEnumerator movewait()
    {
        yield return new WaitForSeconds(0.8f);
        if (move1)
        {
            player1turn = false;
            move1 = false;
            p2arrowg.SetActive(true);
            p2selected.SetActive(true);
            p1arrowg.SetActive(false);
            p1selected.SetActive(false);
            player2turn = true;
        }
        else if (move2)
        {
            player2turn = false;
            move2 = false;
            p2arrowg.SetActive(false);
            p2selected.SetActive(false);
            p1arrowg.SetActive(true);
            p1selected.SetActive(true);
            player1turn = true;
        }
    }

    /// <summary>
    /// Gives the turn to player 2 after 0.8 s; it serves both when player 1's turn ends and when
    /// player 2 earns a bonus roll, so every run clears player1turn and move1 and selects player 2.
    /// </summary>
    IEnumerator waitmove2()
    {
        yield return new WaitForSeconds(0.8f);

        player1turn = false;
        move1 = false;
        p2arrowg.SetActive(true);
        p2selected.SetActive(true);
        p1arrowg.SetActive(false);
        p1selected.SetActive(false);
        player2turn = true;

    }
   
    /// <summary>
    /// Ends the shine started by wait1 or wait1r.
    /// </summary>
    IEnumerator p1shineoff()
    {

        yield return new WaitForSeconds(0.7f);
        player1shine.SetActive(false);
    }
    IEnumerator p2shineoff()
    {
        yield return new WaitForSeconds(0.7f);
        player2shine.SetActive(false);
    }
    /// <summary>
    /// Completes player 1's roll 0.7 s after the click: removes the animated clone, draws 1 to 6
    /// (the int Random.Range excludes its upper bound), shows that face and sets move1 for Update.
    /// </summary>
    IEnumerator waitp1()
    {

        yield return new WaitForSeconds(0.7f);
        Destroy(GameObject.FindGameObjectWithTag("dice"));
        dicego.SetActive(true);
        int roll = UnityEngine.Random.Range(1, 7);
        dicebutton.GetComponent<Image>().sprite = image[roll];
        diceno = roll;
        // Only player 1's rolls are added to globelvar.movecount, and this includes rolls that
        // later overshoot and are not moved.
        globelvar.movecount = globelvar.movecount+roll;
        move2 = false;
        move1 = true;
    }
    /// <summary>
    /// Player 2's roll: the same steps as waitp1, but it sets move2 and leaves globelvar.movecount
    /// unchanged.
    /// </summary>
    IEnumerator waitp2()
    {


        yield return new WaitForSeconds(0.7f);
        Destroy(GameObject.FindGameObjectWithTag("dice"));
        dicego.SetActive(true);
        int roll = UnityEngine.Random.Range(1, 7);
        dicebutton.GetComponent<Image>().sprite = image[roll];
        diceno = roll;
        move1 = false;
        move2 = true;
    }

    /// <summary>
    /// Shows the star panel with the plus icon; starpaneloff hides it after 1 s.
    /// </summary>
    void starp()
    {
        starpanel.SetActive(true);
        pstar.SetActive(true);
        mstar.SetActive(false);
        StartCoroutine(starpaneloff());
    }
    /// <summary>
    /// Shows the star panel with the minus icon, hidden again after 1 s.
    /// </summary>
    void starm()
    {
        starpanel.SetActive(true);
        pstar.SetActive(false);
        mstar.SetActive(true);
        StartCoroutine(starpaneloff());
    }
    
    /// <summary>
    /// The tokens themselves; every move sets their transform position directly to a pointpos cell
    /// or a start spot.
    /// </summary>
    public GameObject player1, player2;
    public GameObject pstar, mstar;
    public Text startrext;
    public GameObject starpanel;

    /// <summary>
    /// Blank dice face restored whenever the turn passes; during a bonus roll the last face stays
    /// on the button.
    /// </summary>
    public Sprite mainimage;

    /// <summary>
    /// Arrow and highlight pairs that mark whose turn it is; each turn change switches all four.
    /// </summary>
    public GameObject p1arrowg, p2arrowg,p1selected,p2selected;

    /// <summary>
    /// Animated snake and ladder versions, shown in place of the static ones on the following rows
    /// while a jump plays.
    /// </summary>
    public GameObject asnake18,asnake27,asnake42,asnake65,asnake58,asnake32,asnake71,asnake76,asnake98,asnake94;
    public GameObject al4, al17,al53,al23,al34,al57,al78,al74;

    public GameObject snake18, snake27, snake42, snake65, snake58, snake32, snake71, snake76, snake98, snake94;
    public GameObject l4, l17, l53, l23, l34, l57, l78, l74;

    /// <summary>
    /// Per-player overlays for each snake and ladder, turned on only for the token that triggered
    /// it; l1p1 and l1p2 belong to the ladder at index 3.
    /// </summary>
    public GameObject snake18p1, snake27p1, snake42p1,snake32p1,snake58p1,snake65p1,snake71p1,snake76p1,snake94p1,snake98p1;
    public GameObject snake18p2, snake27p2, snake42p2,snake32p2,snake58p2,snake65p2,snake71p2,snake76p2,snake94p2,snake98p2;

    public GameObject l1p1, l17p1,l53p1, l23p1,l34p1, l57p1,l78p1, l74p1;
    public GameObject l1p2, l17p2,l53p2, l23p2,l34p2, l57p2,l78p2, l74p2;
}
