/*
 * Runs a two-token race along a 100-cell path (pointpos indices 0–99): player 1 rolls with a
 * button and player 2 rolls automatically. Control moves through flags that Update polls.
 * diceclick, or player2turn, starts a dice animation. waitp1 or waitp2 then picks a roll and sets
 * move1 or move2. Update advances pos1 or pos2 and starts p1move or p2move, which walk the token,
 * and check1 or check2 apply jumps before aftercheck1 or aftercheck2 choose the next turn. The
 * globelvar statics movecount, spinnum and sstart link this class to the spinner and to resets.
 * Once player 1's rolls total 20, spint and stop let a spinner result stand in for a roll.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class singleplayertry : MonoBehaviour {

    /// <summary>
    /// Dice face sprites indexed by the roll value 1–6, so the array needs at least seven entries;
    /// element 0 is not read here.
    /// </summary>
    public Sprite[] image;
    /// <summary>
    /// Board cells in path order; pos1, pos2 and every check index into it up to 99, so it needs at
    /// least 100 entries.
    /// </summary>
    public GameObject[] pointpos;
    public GameObject spinnerpanel;
    public GameObject spinner;

    public AudioSource snakem, dicemusic, ladderm, starmusic, stepmusic;

    /// <summary>
    /// Last roll, shared by both players: p1move and p2move subtract it to find the starting cell,
    /// and aftercheck1 and aftercheck2 test it for a six.
    /// </summary>
    private int diceno;
    /// <summary>
    /// Token cell indices into pointpos; the overshoot test in Update and in stop keeps them at
    /// most 99.
    /// </summary>
    private int pos1;
    private int pos2;

    /// <summary>
    /// Consecutive sixes per player; the third six in a row resets the count and ends the bonus
    /// rolls.
    /// </summary>
    private int p1six, p2six;

    /// <summary>
    /// Set by waitp1 or waitp2 once a roll is known, then consumed by Update on a later frame;
    /// waitp1 and waitp2 set one and clear the other.
    /// </summary>
    private bool move2;
    private bool move1;

    /// <summary>
    /// Cleared on a win, which stops Update from driving turns until restart or globelvar.sstart
    /// sets it again.
    /// </summary>
    private bool plays = true;
    /// <summary>
    /// player1turn gates diceclick and the spinner button; player2turn makes Update roll for the
    /// computer on its next frame.
    /// </summary>
    private bool player1turn = true;
    private bool player2turn;

    public GameObject dicego;
    public GameObject diceanim;
    public Sprite mainimage;

    public GameObject snakeanim;

    public GameObject p1arrowg;
    public GameObject p2arrowg;

    public GameObject clearpanel;
    public Text textwin;

    public Button dicebutton;
    public GameObject player1;
    public GameObject player2;

    public GameObject pstar, mstar, starpanel;
    public Text startrext;

    public GameObject singlepanel;

    public Button spinnerbtn;

    public GameObject rb;
    /// <summary>
    /// spin turns rb every frame in Update; stop sets stopspin and clears spin.
    /// </summary>
    bool spin;
    bool stopspin;

    public GameObject player1shine,player2shine;
    public GameObject spinneranim;

    public GameObject asnake18, asnake65, asnake58, asnake32, asnake71, asnake76, asnake98, asnake94;
    public GameObject al4, al23, al34, al57, al78, al74;

    public GameObject snake18, snake65, snake58, snake32, snake71, snake76, snake98, snake94;
    public GameObject l4, l23, l34, l57, l78, l74;

    /// <summary>
    /// Removes any leftover dice object, hides the spinner and result UI, marks single-player mode
    /// in globelvar, and places both tokens at fixed start points.
    /// </summary>
    void Start ()
    {
        Destroy(GameObject.FindGameObjectWithTag("dice"));
        snakeanim.SetActive(false);
        p1arrowg.SetActive(true);
        p2arrowg.SetActive(false);
        spinnerpanel.SetActive(false);
        spinneranim.SetActive(false);
        spinnerbtn.interactable = false;
        globelvar.singleplayer = true;
        globelvar.multiplayer = false;
        p1arrowg.SetActive(true);
        p2arrowg.SetActive(false);
        clearpanel.SetActive(false);
        textwin.text = string.Empty;
        // These are world points, not pointpos cells. The first walk snaps to pointpos[0]: from
        // pos1 0, a roll of 3 visits cells 0 to 3.
        player1.transform.position = new Vector3(-2.6f, -2.2f, 90);
        player2.transform.position = new Vector3(-2.3f, -2.4f, 90);

    }
	
	/// <summary>
	/// Runs each frame in this order: a pending reset request, the computer's roll, at most one
	/// pending move, then the spinner button state and rotation.
	/// </summary>
	void Update ()
    {
        Debug.Log("SPINNER NUMBER : " + globelvar.spinnum);

        // globelvar.sstart is a reset request: this block resets tokens, counters and turn flags
        // like restart, but leaves the arrows and panels alone. It clears the flag so it runs
        // once.
        if (globelvar.sstart)
        {
            {
                player1.transform.position = new Vector3(-2.6f, -2.2f, 90);
                player2.transform.position = new Vector3(-2.3f, -2.4f, 90);
                pos1 = 0;
                pos2 = 0;
                diceno = 0;
                p1six = 0;
                p2six = 0;
                move2 = false;
                move1 = false;
                plays = true;
                player1turn = true;
                player2turn = false;
                globelvar.movecount = 0;
                globelvar.sstart = false;
            }
        }
        if (plays)
        {
            // Clearing player2turn at once stops a second dice animation on the next frame while
            // waitp2 is still waiting.
            if (player2turn == true)
            {
                dicemusic.Play();
                Instantiate(diceanim, dicego.transform.position, Quaternion.identity);
                player2turn = false;
                StartCoroutine(waitp2());
            }
            // move2 is checked before move1, so only one pending move runs per frame.
            if (move2)
            {
                // An overshoot forfeits the roll. From pos2 95 a roll of 5 fails 5 <= 4, so player
                // 2 does not move and the turn goes straight to player 1.
                if (diceno <= 99 - pos2)
                {
                    pos2 = pos2 + diceno;
                    Debug.Log("POS2 value  : " + pos2);
                    StartCoroutine(p2move());
                    // Cleared after the walk starts, so the same roll is not applied again on the
                    // next frame.
                    move2 = false;
                }
                else
                {
                    {
                        player2turn = false;
                        move2 = false;
                        p2arrowg.SetActive(false);
                        p1arrowg.SetActive(true);
                        player1turn = true;
                    }

                }

            }
            else if (move1)
            {
                if (diceno <= 99 - pos1)
                {
                    pos1 = pos1 + diceno;
                    Debug.Log("POS   1 value  : " + pos1);
                    StartCoroutine(p1move());
                    move1 = false;

                }
                else
                {
                    move1 = false;
                    // On player 1's overshoot, waitmove2 hands the turn over after 0.8 s; player
                    // 2's overshoot hands over at once.
                    StartCoroutine(waitmove2());
                }

            }

        }
        // The spinner is offered only on player 1's turn, once globelvar.movecount reaches 20. For
        // example, rolls of 6, 5, 4 and 5 sum to 20.
        if (globelvar.movecount >= 20 && player1turn==true)
        {
            spinnerbtn.interactable = true;
            spinneranim.SetActive(true);
        }
        else
        {
            spinnerbtn.interactable = false;
            spinneranim.SetActive(false);
        }
        if (spin)
        {
            // Turns rb 100 degrees per second about the z axis.
            rb.transform.Rotate(Vector3.forward * 100 * Time.deltaTime);
        }
        else if(stopspin)
        {
            // While stopspin is set and spin is not, rb's rotation is set each frame to this
            // component's own Euler angles.
            rb.transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);
        }

    }
   /// <summary>
   /// Button handler for player 1's roll. It does nothing unless it is player 1's turn. Clearing
   /// player1turn blocks further clicks until aftercheck1 or a handover sets it again.
   /// </summary>
   public void diceclick()
    {
        if (player1turn == true)
        {
            if (globelvar.movecount >= 20)
            {
                globelvar.spinneractivate = true;
            }
           
            dicemusic.Play();
            Instantiate(diceanim, dicego.transform.position, Quaternion.identity);
            player1turn = false;
            spinneranim.SetActive(false);
            StartCoroutine(waitp1());
            globelvar.spinneractivate = false;
        }
    }   
    /// <summary>
    /// Returns tokens, counters, turn flags and arrows to the opening state and, in single-player
    /// mode, shows singlepanel again.
    /// </summary>
    public void restart()
    {
        Debug.Log("BOOL VALUE single  : " + globelvar.singleplayer);
        pos1 = 0;
        pos2 = 0;
        diceno = 0;
        p1six = 0;
        p2six = 0;
        move2 = false;
        move1 = false;
        plays = true;
        player1turn = true;
        player2turn = false;
        globelvar.movecount = 0;
        p1arrowg.SetActive(true);
        p2arrowg.SetActive(false);
        player1.transform.position = new Vector3(-2.6f, -2.2f, 90);
        player2.transform.position = new Vector3(-2.3f, -2.4f, 90);
        if(globelvar.singleplayer)
        {
            singlepanel.SetActive(true);
        }

    }
    /// <summary>
    /// Removes the spawned dice animation object, found by its tag.
    /// </summary>
    public void pause()
    {
        Destroy(GameObject.FindGameObjectWithTag("dice"));
    }
    /// <summary>
    /// Puts mainimage back on the dice button 0.5 s after a walk starts, so the rolled face shows
    /// only briefly.
    /// </summary>
    IEnumerator dicechange()
    {
        yield return new WaitForSeconds(0.5f);
        dicebutton.GetComponent<Image>().sprite = mainimage;


    }
    /// <summary>
    /// Walks player 2 one cell every 0.30 s, from the cell before the roll to pos2, which Update
    /// has already advanced. With pos2 10 after a roll of 4, it visits cells 6 to 10 and plays the
    /// step sound on every cell except the last.
    /// </summary>
    IEnumerator p2move()
    {
        StartCoroutine(dicechange());
        for (int i = pos2 - diceno; i <= pos2; i++)
        {
            player2.transform.position = pointpos[i].transform.position;
            if (i < pos2)
            {
                stepmusic.Play();
            }
            yield return new WaitForSeconds(0.30f);
        }
        // check2 runs after the last step, so the token already sits on the landing cell; it
        // matches the token's world position, not pos2.
        check2();
        StartCoroutine(aftercheck2());

    }    
    /// <summary>
    /// Same walk for player 1, followed by check1 and then aftercheck1.
    /// </summary>
    IEnumerator p1move()
    {
        StartCoroutine(dicechange());
        for (int i = pos1 - diceno; i <= pos1; i++)
        {
            player1.transform.position = pointpos[i].transform.position;
            if (i < pos1)
            {
                stepmusic.Play();
            }
            yield return new WaitForSeconds(0.30f);
        }
        check1();
        StartCoroutine(aftercheck1());

    }
    /// <summary>
    /// Resolves player 2's landing cell by comparing the token's position with fixed cells in
    /// order. On the first match it sets pos2 to that cell's target, and wait2 moves the token
    /// there 0.5 s later. Branches that play snakem lower pos2 and those that play ladderm raise
    /// it. Star cells show the jump size in startrext, with a plus or minus marker. Cell 99 ends
    /// the game. A jump target is not checked again, so jumps never chain.
    /// </summary>
    void check2()
    {
        if (player2.transform.position == pointpos[18].transform.position)
        {
            snakem.Play();
            // Only this cell swaps snake18 for its animated form; snake17off swaps them back after
            // 0.7 s.
            snake18.SetActive(false);
            asnake18.SetActive(true);
            StartCoroutine(snake17off());
            pos2 = 4;
            StartCoroutine(wait2());
        }
        else if (player2.transform.position==pointpos[31].transform.position)
        {
            snakem.Play();
          pos2 = 6;
            StartCoroutine(wait2());
        }
        else if (player2.transform.position == pointpos[64].transform.position)
        {
            snakem.Play();
            pos2 = 37;
            StartCoroutine(wait2());
        }
        else if (player2.transform.position==pointpos[57].transform.position)
        {
            snakem.Play();
           pos2 = 44;
            StartCoroutine(wait2());
        }
        else if (player2.transform.position==pointpos[75].transform.position)
        {
            snakem.Play();
            pos2 = 52;
            StartCoroutine(wait2());
        }
        else if (player2.transform.position == pointpos[70].transform.position)
        {
            snakem.Play();
            pos2 = 47;
            StartCoroutine(wait2());
        }
        else if (player2.transform.position == pointpos[93].transform.position)
        {
            snakem.Play();
            pos2 = 85;
            StartCoroutine(wait2());
        }
        else if (player2.transform.position == pointpos[97].transform.position)
        {
            snakem.Play();
            pos2 = 61;
            StartCoroutine(wait2());
        }
        else if (player2.transform.position == pointpos[3].transform.position)
        {
            ladderm.Play();
            pos2 = 13;
            StartCoroutine(wait2());
        }
        else if(player2.transform.position== pointpos[8].transform.position)
        {
            ladderm.Play();
            pos2 = 30;
            StartCoroutine(wait2());
        }
        else if(player2.transform.position==pointpos[27].transform.position)
        {
            ladderm.Play();
            pos2 = 83;
            StartCoroutine(wait2());
        }
        else if(player2.transform.position==pointpos[20].transform.position)
        {
            ladderm.Play();
            pos2 = 41;
            StartCoroutine(wait2());
        }
        else if(player2.transform.position==pointpos[50].transform.position)
        {
            ladderm.Play();
            pos2 = 66;
            StartCoroutine(wait2());
        }
        else if (player2.transform.position == pointpos[79].transform.position)
        {
            ladderm.Play();
            pos2 = 98;
            StartCoroutine(wait2());
        }
        else if (player2.transform.position == pointpos[71].transform.position)
        {
            ladderm.Play();
            pos2 = 90;
            StartCoroutine(wait2());
        }
        else if(player2.transform.position==pointpos[7].transform.position)
        {
            Debug.Log("8 STARRRR  +2 star");
            startrext.text = 2.ToString();
            starmusic.Play();
            starp();
            pos2 = 9;
            StartCoroutine(wait2());
        }
        else if(player2.transform.position == pointpos[19].transform.position)
        {
            Debug.Log("20 STARRRR  + 3 star");
            starmusic.Play();
            startrext.text = 3.ToString();
            starp();
            pos2 =22;
            StartCoroutine(wait2());
        }
        else if(player2.transform.position==pointpos[26].transform.position)
        {
            Debug.Log("27 STARRRR  -4 star");
            starmusic.Play();
            startrext.text = 4.ToString();
            starm();
            pos2 = 22;
            StartCoroutine(wait2());
        }
        else if(player2.transform.position == pointpos[49].transform.position)
        {
            Debug.Log("50 STARRRR  +5 star");
            starmusic.Play();
            startrext.text = 5.ToString();
            starp();
            pos2 =54;
            StartCoroutine(wait2());
        }
        else if(player2.transform.position == pointpos[56].transform.position)
        {
            Debug.Log("57 STARRRR  -2 star");
            starmusic.Play();
            startrext.text = 2.ToString();
            starm();
            pos2 =54;
            StartCoroutine(wait2());
        }
        else if(player2.transform.position==pointpos[77].transform.position)
        {
            Debug.Log("78 STARRRR  +4 star");
            starmusic.Play();
            startrext.text = 4.ToString();
            starp();
            pos2 =81;
            StartCoroutine(wait2());
        }
        else if(player2.transform.position == pointpos[96].transform.position)
        {
            Debug.Log("97 STARRRR  -1 star");
            starmusic.Play();
            startrext.text = 1.ToString();
            starm();
            pos2 =95;
            StartCoroutine(wait2());
        }
        else if (player2.transform.position == pointpos[99].transform.position)
        {
            // Clearing plays stops Update from driving turns. aftercheck2 still runs after this,
            // but the flags it sets are ignored while plays is false.
            Debug.Log("Computer WINNER");
            Destroy(GameObject.FindGameObjectWithTag("dice"));
            plays = false;
            textwin.text = "player 2(COMPUTER) win";
            clearpanel.SetActive(true);

        }
    }
    /// <summary>
    /// Restores the still snake18 and hides the animated one.
    /// </summary>
    IEnumerator snake17off()
    {
        yield return new WaitForSeconds(0.7f);
        snake18.SetActive(true);
        asnake18.SetActive(false);
    }    
    /// <summary>
    /// Same lookup for player 1, but with its own table of cells and targets, so a board change
    /// must be made here and in check2. For example, cell 3 leads to 25 here and to 13 in check2.
    /// The snake18 animation fires on cell 17 here.
    /// </summary>
    void check1()
    {
        if (player1.transform.position == pointpos[17].transform.position)
        {
            snakem.Play();
            snake18.SetActive(false);
            asnake18.SetActive(true);
            StartCoroutine(snake17off());
            pos1 = 4;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[31].transform.position)
        {
            snakem.Play();
            pos1 = 6;
            StartCoroutine(wait1());
        }    
        else if(player1.transform.position == pointpos[57].transform.position)
        {
            snakem.Play();
            pos1 = 44;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[64].transform.position)
        {
            snakem.Play();
            pos1 = 37;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[70].transform.position)
        {
            snakem.Play();
            pos1 = 47;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[75].transform.position)
        {
            snakem.Play();
            pos1 = 62;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[93].transform.position)
        {
            snakem.Play();
            pos1 = 84;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[97].transform.position)
        {
            snakem.Play();
            pos1 = 61;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[3].transform.position)
        {
            ladderm.Play();
            pos1 = 25;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[22].transform.position)
        {
            ladderm.Play();
            pos1 = 38;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[33].transform.position)
        {
            ladderm.Play();
            pos1 = 54;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[56].transform.position)
        {
            ladderm.Play();
            pos1 = 62;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[73].transform.position)
        {
            ladderm.Play();
            pos1 = 92;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[77].transform.position)
        {
            ladderm.Play();
            pos1 = 83;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[7].transform.position)
        {
            Debug.Log("8 STARRRR  +2 star");
            starmusic.Play();
            startrext.text = 2.ToString();
            starp();
            pos1 = 9;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[18].transform.position)
        {
            Debug.Log("20 STARRRR  + 3 star");
            starmusic.Play();
            startrext.text = 3.ToString();
            starp();
            pos1 = 22;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[27].transform.position)
        {
            Debug.Log("27 STARRRR  -4 star");
            starmusic.Play();
            startrext.text = 4.ToString();
            starm();
            pos1 = 22;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[35].transform.position)
        {
            Debug.Log("50 STARRRR  +5 star");
            starmusic.Play();
            startrext.text = 5.ToString();
            starp();
            pos1 = 54;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[42].transform.position)
        {
            Debug.Log("57 STARRRR  -2 star");
            starmusic.Play();
            startrext.text = 2.ToString();
            starm();
            pos1 = 54;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[63].transform.position)
        {
            Debug.Log("78 STARRRR  +4 star");
            starmusic.Play();
            startrext.text = 4.ToString();
            starp();
            pos1 = 81;
            StartCoroutine(wait1());
        }
        else if(player1.transform.position == pointpos[82].transform.position)
        {
            Debug.Log("97 STARRRR  -1 star");
            starmusic.Play();
            startrext.text = 1.ToString();
            starm();
            pos1 = 95;
            StartCoroutine(wait1());
        }
        else if (player1.transform.position == pointpos[96].transform.position)
        {
            // In this table, player 1 wins on cell 96; clearing plays halts turns as in check2.
            Debug.Log("WINNER  1");
            plays = false;
            textwin.text = "player 1 win";
            clearpanel.SetActive(true);
        }
    }
    /// <summary>
    /// After 0.6 s, picks the next turn. A six gives player 2 another roll through player2turn.
    /// Rolls of 6, 6, 6 raise p2six to 1, 2 and 3; the third six still moves the token, but it
    /// resets the count and hands the turn to player 1. Any other roll resets the count and hands
    /// over.
    /// </summary>
    IEnumerator aftercheck2()
    {
        // The 0.6 s wait is longer than wait2's 0.5 s jump delay, so a jump is placed before the
        // next turn's flags are set.
        yield return new WaitForSeconds(0.6f);
        if (diceno == 6)
        {
            p2six = p2six + 1;
            Debug.Log("P 2 SIX VALUE  :   " + p2six);
            if (p2six > 2)
            {
                p2six = 0;

                move2 = false;
                StartCoroutine(wait());
                player1turn = true;
                p1arrowg.SetActive(true);
                p2arrowg.SetActive(false);

            }
            else
            {
                StartCoroutine(wait());
                player2turn = true;
                p2arrowg.SetActive(true);
                p1arrowg.SetActive(false);
                player1turn = false;

            }
        }
        else
        {
            p2six = 0;
            move2 = false;
            StartCoroutine(wait());
            player1turn = true;
            p1arrowg.SetActive(true);
            p2arrowg.SetActive(false);

        }

    }    
    /// <summary>
    /// Same turn logic for player 1. A six sets player1turn again, so diceclick accepts another
    /// roll until the third six in a row. Otherwise player2turn is set, and Update rolls for the
    /// computer on its next frame.
    /// </summary>
    IEnumerator aftercheck1()
    {
        yield return new WaitForSeconds(0.6f);
        if (diceno == 6)
        {
            p1six = p1six + 1;
            Debug.Log("P 1 SIX VALUE  :   " + p1six);
            if (p1six > 2)
            {
                p1six = 0;

                move1 = false;
                StartCoroutine(wait());
                player2turn = true;
                p2arrowg.SetActive(true);
                p1arrowg.SetActive(false);

            }
            else
            {
                StartCoroutine(wait());
                player1turn = true;
                p1arrowg.SetActive(true);
                p2arrowg.SetActive(false);
                player2turn = false;

            }
        }
        else
        {
            p1six = 0;
            move1 = false;
            StartCoroutine(wait());
            player2turn = true;
            p2arrowg.SetActive(true);
            p1arrowg.SetActive(false);

        }

    }
    /// <summary>
    /// Hides the star panel 1 s after starp or starm shows it.
    /// </summary>
    IEnumerator starpaneloff()
    {
        yield return new WaitForSeconds(1);
        starpanel.SetActive(false);
    }
    /// <summary>
    /// Highlights player 1, then after 0.5 s puts the token directly on pos1's cell with no step
    /// walk; p1shineoff removes the highlight 0.7 s later.
    /// </summary>
    IEnumerator wait1()
    {
        player1shine.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        player1.transform.position = pointpos[pos1].transform.position;
        StartCoroutine(p1shineoff());
    }
    /// <summary>
    /// Player 2's version of wait1, driven by pos2.
    /// </summary>
    IEnumerator wait2()
    {
        player2shine.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        player2.transform.position = pointpos[pos2].transform.position;
        StartCoroutine(p2shineoff());
    }
    /// <summary>
    /// Hands the turn to player 2 after player 1 overshoots. Update sees player2turn on a later
    /// frame and rolls for the computer.
    /// </summary>
    IEnumerator waitmove2()
    {
        yield return new WaitForSeconds(0.8f);
        player1turn = false;
        move1 = false;
        p2arrowg.SetActive(true);
        p1arrowg.SetActive(false);
        player2turn = true;
    }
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
    IEnumerator wait()
    {
        yield return new WaitForSeconds(3f);

    }
    IEnumerator wait5()
    {
        yield return new WaitForSeconds(5f);

    }
    /// <summary>
    /// After the 0.7 s dice animation, removes it and rolls 1–6, since Random.Range's upper bound
    /// of 7 is exclusive for ints. It shows that face, adds the roll to globelvar.movecount toward
    /// the spinner, and sets move1 for Update.
    /// </summary>
    IEnumerator waitp1()
    {
        yield return new WaitForSeconds(0.7f);
        Destroy(GameObject.FindGameObjectWithTag("dice"));
        int roll = UnityEngine.Random.Range(1, 7);
        dicebutton.GetComponent<Image>().sprite = image[roll];
        diceno = roll;
        Destroy(GameObject.FindGameObjectWithTag("dice"));
        globelvar.movecount = globelvar.movecount + roll;
        Debug.Log("MOVE COUNT    :   "+ globelvar.movecount);
        move2 = false;
        move1 = true;

    }   
    /// <summary>
    /// Same as waitp1 for player 2, except that the roll is not added to globelvar.movecount, so
    /// only player 1's rolls count toward the spinner.
    /// </summary>
    IEnumerator waitp2()
    {
        yield return new WaitForSeconds(0.7f);
        Destroy(GameObject.FindGameObjectWithTag("dice"));
        int roll = UnityEngine.Random.Range(1, 7);
        dicebutton.GetComponent<Image>().sprite = image[roll];
        diceno = roll;
        move1 = false;
        move2 = true;

    }
    /// <summary>
    /// Shows the star panel with the plus marker; starpaneloff hides it 1 s later.
    /// </summary>
    void starp()
    {
        starpanel.SetActive(true);
        pstar.SetActive(true);
        mstar.SetActive(false);
        StartCoroutine(starpaneloff());
        StartCoroutine(wait());

    }    
    /// <summary>
    /// Shows the star panel with the minus marker; starpaneloff hides it 1 s later.
    /// </summary>
    void starm()
    {
        starpanel.SetActive(true);
        pstar.SetActive(false);
        mstar.SetActive(true);
        StartCoroutine(starpaneloff()) ;
        StartCoroutine(wait());

    }
    #region SPINNER
    /// <summary>
    /// Ends a spin and applies globelvar.spinnum as player 1's move. There is no step walk and no
    /// aftercheck1 afterwards. So a spin resolves its landing with check1, changes neither p1six
    /// nor movecount, and hands the turn to player 2 at once. From pos1 90, a spinnum of 12 fails
    /// 12 &lt;= 9, so the token stays put.
    /// </summary>
    public void stop()
    {
        stopspin= true;
        spin = false;
        spinnerpanel.SetActive(false);
        // The token is placed before check1 because check1 reads the token position, not pos1. A
        // result that would pass index 99 is forfeited, as a roll is, and player 1 stays.
        if (globelvar.spinnum <= 99 - pos1)
        {
            player1.transform.position = pointpos[pos1+globelvar.spinnum].transform.position;
            pos1 = pos1 + globelvar.spinnum;
        }
        player1turn = false;
        check1();
        StartCoroutine(wait5());
        player2turn = true;
        p2arrowg.SetActive(true);
        p1arrowg.SetActive(false);
        globelvar.spinnum = 0;
    }   
    /// <summary>
    /// Opens the spinner and starts rotation only when movecount is at least 20. Zeroing movecount
    /// disables the button again in Update until player 1's rolls add up to another 20.
    /// </summary>
    public void spint()
    {
        if (globelvar.movecount >= 20)
        {
            spinnerpanel.SetActive(true);
            spin = true;
            globelvar.movecount = 0;
        }
    }   
    /// <summary>
    /// Parses this object's own name as an integer into globelvar.spinnum; int.Parse throws a
    /// FormatException if the name is not a plain integer.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D col)
    {
        globelvar.spinnum = int.Parse(gameObject.name);
    }   
    #endregion
}
