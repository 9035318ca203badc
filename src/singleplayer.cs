/*
 * Runs a single-player snakes-and-ladders match between player 1 and a computer-driven player 2 on
 * a board whose squares are held in pointpos. Update polls shared flags each frame. A computer
 * turn triggers an automatic dice throw, and once waitp1 or waitp2 stores a roll and raises a move
 * flag, Update starts a coroutine that walks the token square by square. check1 or check2 then
 * applies snakes, ladders, random star shifts or the win, while aftercheck1 or aftercheck2 decides
 * a second later who throws next. Turns, positions and rolls live in private fields that these
 * coroutines share, so control passes through flag changes after delays rather than direct calls.
 * Player 1's dice totals build up in globelvar.movecount and, at 20 or more, unlock a spinner
 * whose result in globelvar.spinnum is added to player 1's position by stop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class singleplayer : MonoBehaviour
{

	/// <summary>
	/// Shown for one second when a roll would carry a token past index 99; the warnpanel coroutines
	/// hide it and pass the turn.
	/// </summary>
	public GameObject warningpanel;
	public Sprite[] image;
	/// <summary>
	/// Board squares by zero-based index, so snake18 is tested against pointpos[17]. The code reads
	/// indices up to 99, which is the finishing square, so the array needs at least 100 entries.
	/// </summary>
	public GameObject[] pointpos;
	public GameObject spinnerpanel;
	public GameObject spinner;
	/// <summary>
	/// Rotation speed for rb in degrees per second, applied while spin is true. It is serialized so
	/// the inspector value replaces 150.
	/// </summary>
	[SerializeField]
	private int f=150;

	public AudioSource snakem;
    public AudioSource dicemusic;
    public AudioSource ladderm;
    public AudioSource starmusic;
    public AudioSource stepmusic;
    public AudioSource fireworksm;
    public GameObject dicego;
    public GameObject diceanim;

	/// <summary>
	/// Last roll, 1 to 6. Update's bounds test, the step loops (which start from pos - diceno),
	/// p1move's movecount total and aftercheck's six rule all read it, so it must stay unchanged
	/// until the turn's aftercheck has run.
	/// </summary>
	private int diceno;
    /// <summary>
    /// Token positions as pointpos indices. 0 also stands for the start, when the tokens sit off
    /// the board at the coordinates set in Start.
    /// </summary>
    private int pos1 = 0;
    private int pos2 = 0;

    /// <summary>
    /// Consecutive sixes for each side; a third six in a row ends that side's run of extra throws.
    /// </summary>
    private int p1six;
    private int p2six;

    /// <summary>
    /// Raised by waitp1 or waitp2 once a roll is ready and cleared when Update starts the walk. If
    /// both were set, Update would serve move2 first.
    /// </summary>
    private bool move2 = false;
    private bool move1 = false;

    /// <summary>
    /// player1turn gates diceclick and the spinner; player2turn makes Update throw for the computer
    /// on the next frame and is cleared as soon as that throw starts.
    /// </summary>
    private bool player1turn = true;
    private bool player2turn = false;

	/// <summary>
	/// Cleared by a win; while false, Update skips the throw and move handling.
	/// </summary>
	private bool plays = true;
    public Text textwin;

	public GameObject player1shine;
    public GameObject player2shine;
    public Sprite mainimage;

	public GameObject p1arrowg;
    public GameObject p2arrowg;

    public GameObject p1selected;
    public GameObject p2selected;

    public GameObject clearpanel;
    public Button dicebutton;

    public GameObject player1;
    public GameObject player2;

	public GameObject pstar;
    public GameObject mstar;

    public Text startrext;
    public GameObject starpanel;

	public Button spinnerbtn;
	public GameObject spinneranim;

	public GameObject rb;
	/// <summary>
	/// spin rotates rb every frame; stopspin, set by stop, makes Update hold rb at this object's
	/// rotation once spin is false.
	/// </summary>
	private bool spin=false;
	private bool stopspin=false;

	public GameObject singlepanel;

	//falling pos
    public GameObject asnake18;
    public GameObject asnake27;
    public GameObject asnake42;
    public GameObject asnake65;
    public GameObject asnake58;
    public GameObject asnake32;
    public GameObject asnake71;
    public GameObject asnake76;
    public GameObject asnake98;
    public GameObject asnake94;

    /// <summary>
    /// Ladder objects shown while a token climbs, with the static ones below hidden; laddersoff
    /// swaps them back after a second.
    /// </summary>
    public GameObject al4;
    public GameObject al17;
    public GameObject al53;
    public GameObject al23;
    public GameObject al34;
    public GameObject al57;
    public GameObject al78;
    public GameObject al74;

    //snake nill
    public GameObject snake18;
    public GameObject snake27;
    public GameObject snake42;
    public GameObject snake65;
    public GameObject snake58;
    public GameObject snake32;
    public GameObject snake71;
    public GameObject snake76;
    public GameObject snake98;
    public GameObject snake94;

    public GameObject l4;
    public GameObject l17;
    public GameObject l53;
    public GameObject l23;
    public GameObject l34;
    public GameObject l57;
    public GameObject l78;
    public GameObject l74;

	//snake player1
    public GameObject snake18p1;
    public GameObject snake27p1;
    public GameObject snake42p1;
    public GameObject snake32p1;
    public GameObject snake58p1;
    public GameObject snake65p1;
    public GameObject snake71p1;
    public GameObject snake76p1;
    public GameObject snake94p1;
    public GameObject snake98p1;


    //snake player2
    public GameObject snake18p2;
    public GameObject snake27p2;
    public GameObject snake42p2;
    public GameObject snake32p2;
    public GameObject snake58p2;
    public GameObject snake65p2;
    public GameObject snake71p2;
    public GameObject snake76p2;
    public GameObject snake94p2;
    public GameObject snake98p2;

    //ladder player 1
    public GameObject l1p1;
    public GameObject l17p1;
    public GameObject l53p1;
    public GameObject l23p1;
    public GameObject l34p1;
    public GameObject l57p1;
    public GameObject l78p1;
    public GameObject l74p1;

    //ladder player 2
    public GameObject l1p2;
    public GameObject l17p2;
    public GameObject l53p2;
    public GameObject l23p2;
    public GameObject l34p2;
    public GameObject l57p2;
    public GameObject l78p2;
    public GameObject l74p2;
	// Use this for initialization

	void Start () {
		// Removes any dice animation instance still tagged "dice" before the board is set up.
		Destroy(GameObject.FindGameObjectWithTag("dice"));

		globelvar.singleplayer = true;
		globelvar.multiplayer = false;
		
		p1arrowg.SetActive(true);
        p1selected.SetActive(true);

		p2arrowg.SetActive(false);
        p2selected.SetActive(false);

		spinnerpanel.SetActive(false);
        spinneranim.SetActive(false);
		spinnerbtn.interactable =false;
		clearpanel.SetActive(false);
		textwin.text=string.Empty;
		// Both tokens start beside the board, not on pointpos[0]. A first roll of 3 runs the walk
		// over indices 0 to 3, so the token jumps onto index 0 on the first step.
		player1.transform.position=new Vector3(-2.2f,-2.7f,0);
		player2.transform.position=new Vector3(-2.4f,-2.5f,0);
		
	}
	
	// Update is called once per frame
	void Update ()
	{	

		Debug.Log("SPINNER NUMBER : "+globelvar.spinnum);

		// One-shot reset request from elsewhere. It is cleared at the end so the reset runs in a
		// single frame, and unlike restart it leaves the turn arrows and panels as they are.
		if(globelvar.sstart){
			player1.transform.position=new Vector3(-2.2f,-2.7f,0);
        player2.transform.position=new Vector3(-2.4f,-2.5f,0);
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

		//// PLAYER 2 MOVE /////
		if (plays)
        {
                     
            //PLAYER 2 THROW DICE WITH DELAY
            if(player2turn){
				// Clearing player2turn first makes the throw happen exactly once; waitp2 raises
				// move2 0.7 seconds later.
				player2turn = false;
				dicemusic.Play();
				Instantiate(diceanim,dicego.transform.position,Quaternion.identity);
				dicego.SetActive(false);
                StartCoroutine(waitp2());
            }

			/// Player 2 Move ////
			if (move2)
            {
                //CHECK PLAYER2 CAN MOVE
                if (diceno <= 99 - pos2)
                {
                    //player2 move with animation and dealworld
                    pos2 = pos2 + diceno;
                    // pos2 already holds the destination, and p2move recovers the start as pos2 -
                    // diceno. Clearing move2 stops the walk from starting again next frame.
                    StartCoroutine(p2move());
                    move2 = false;
                }
                else
                {
					// Reached when diceno > 99 - pos2; for example pos2 96 with a roll of 4 (4 >
					// 3). The computer forfeits the move and warnpanelmove2 gives player 1 the
					// turn.
					Debug.Log("COMPUTER TRUN PANEL");
                    warningpanel.SetActive(true);
                    player2turn=false;
                    // StartCoroutine runs warnpanelmove2 up to its first yield at once, so move2
                    // is cleared this frame and this branch does not repeat.
                    StartCoroutine(warnpanelmove2());
                }
            }
            else if (move1)
            {
                // Same bounds rule for player 1: pos1 95 can use a 4 to reach 99, but a 5 goes to
                // the warning branch and hands the turn to the computer.
                if (diceno <= 99 - pos1)
                {
                    //player1 move
                    pos1 = pos1 + diceno;
                    StartCoroutine(p1move());
                    move1 = false;
                }
                else
                {
					warningpanel.SetActive(true);
                    player1turn=false;
                    StartCoroutine(warnpanelmove1());
                }
            }

        }
		

		// Re-evaluated every frame. The spinner is offered only during player 1's turn once player
		// 1's roll total reaches 20; for example rolls of 6, 5, 4 and 5.
		if(globelvar.movecount>=20 && player1turn)
        {

            spinnerbtn.interactable = true;
			spinneranim.SetActive(true);

        }
        else
        {
            spinnerbtn.interactable = false;
			spinneranim.SetActive(false);
        }

		if(spin==true)
		{
			// Turns rb about its z axis by f * deltaTime degrees; at 50 frames per second that is
			// 150 * 0.02 = 3 degrees per frame.
			rb.transform.Rotate(Vector3.forward, f*Time.deltaTime);
		}
		else if(stopspin==true){
			// Once stop has run and spin is false, rb's rotation is set every frame to this
			// object's own Euler angles.
			rb.transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z);
			
		}
		
	}
	
	/// <summary>
	/// Follows the computer's overshoot warning. move2 is cleared before the yield, then after one
	/// second the dice face is reset and player 1 gets the turn.
	/// </summary>
	private IEnumerator warnpanelmove2()
    {
        move2 = false;
        yield return new WaitForSeconds(1.0f);
        warningpanel.SetActive(false);
        dicebutton.GetComponent<Image>().sprite=mainimage;

        p2arrowg.SetActive(false);
        p2selected.SetActive(false);

        p1arrowg.SetActive(true);
        p1selected.SetActive(true);

        player1turn = true;
    }

    /// <summary>
    /// Follows player 1's overshoot warning. After one second it sets player2turn, which Update
    /// turns into a computer throw on the next frame.
    /// </summary>
    private IEnumerator warnpanelmove1()
    {
        move1 = false;
        yield return new WaitForSeconds(1.0f);
        warningpanel.SetActive(false);
        dicebutton.GetComponent<Image>().sprite=mainimage;

        p2arrowg.SetActive(true);
        p2selected.SetActive(true);

        p1arrowg.SetActive(false);
        p1selected.SetActive(false);

        player2turn = true;
    }

	/// <summary>
	/// Dice button handler; it does nothing unless it is player 1's turn.
	/// </summary>
	public void diceclick()
    {
        //player 1 click dice
        if (player1turn)
        {
            if(globelvar.movecount>=20)
            {
                globelvar.spinneractivate=true;
            }
			
			dicemusic.Play();

			Instantiate(diceanim,dicego.transform.position,Quaternion.identity);
            dicego.SetActive(false);

            // Clearing the turn flag at once blocks further clicks during the 0.7-second dice
            // animation before waitp1 produces the roll.
            player1turn = false;

            spinneranim.SetActive(false);
			StartCoroutine(waitp1());
           
            globelvar.spinneractivate=false;
        }
    }

	/// <summary>
	/// Public reset: it clears the same state as the globelvar.sstart branch in Update, puts the
	/// turn indicators back on player 1 and shows singlepanel when globelvar.singleplayer is set.
	/// </summary>
	public void restart()
    {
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

        //p1 turn active
        p1arrowg.SetActive(true);
        p1selected.SetActive(true);

        //p2 turn inactive
        p2arrowg.SetActive(false);
        p2selected.SetActive(false);

        player1.transform.position=new Vector3(-2.2f,-2.7f,0);
        player2.transform.position=new Vector3(-2.4f,-2.5f,0);

		if(globelvar.singleplayer)
        {
            singlepanel.SetActive(true);
        }
    }

	/// <summary>
	/// Only removes the dice animation instance tagged "dice"; the turn and move flags are left as
	/// they are.
	/// </summary>
	public void pause()
    {
        //pause
        Destroy(GameObject.FindGameObjectWithTag("dice"));
    }

	/// <summary>
	/// Walks the computer token one square per 0.3 seconds from the old index to the new one. For
	/// example, old 10 with a roll of 3 visits 10, 11, 12 and 13, with a step sound on all but the
	/// last.
	/// </summary>
	private IEnumerator p2move()
    {
        // dice value
        for (int i = pos2 - diceno; i <= pos2; i++)
        {
            player2.transform.position = pointpos[i].transform.position;
            if (i < pos2)
            {
                stepmusic.Play();
            }
            yield return new WaitForSeconds(0.30f);
        }


        //change postion in world
        check2();
        // aftercheck2 starts right after check2, so its one-second handoff runs alongside any
        // snake, ladder or star coroutine that check2 started. wait2 and wait2r move the token
        // after 0.5 seconds, before that handoff fires.
        StartCoroutine(aftercheck2());
    }

	/// <summary>
	/// Player 1's walk, timed like p2move.
	/// </summary>
	private IEnumerator p1move()
    {
        for (int i = pos1 - diceno; i <= pos1; i++)
        {
            player1.transform.position = pointpos[i].transform.position;
            if (i < pos1)
            {
                stepmusic.Play();
            }
            yield return new WaitForSeconds(0.30f);

        }

        // Only player 1's dice rolls count toward the spinner; shifts from snakes, ladders, stars
        // and the spinner are not added.
        globelvar.movecount = globelvar.movecount + diceno;
        Debug.Log("MOVE COUNT    :   "+globelvar.movecount);

        //change position in world
        check1();
        StartCoroutine(aftercheck1());

    }

	/// <summary>
	/// Finds the landing square by comparing the token's world position with pointpos entries,
	/// which matches because p2move has just placed the token exactly on a square. The first
	/// matching branch wins. For snakes and ladders, pos2 is set to the destination and wait2 moves
	/// the token there after 0.5 seconds without running check2 again, so a destination square
	/// triggers nothing.
	/// </summary>
	void check2()
    {
        if (player2.transform.position == pointpos[17].transform.position)
        {
			snakem.Play();
			snake18.SetActive(false);
			asnake18.SetActive(true);
			snake18p2.SetActive(true);
            StartCoroutine(snakesoff());
            // Snake on pointpos[17] sends the computer to index 4; snakesoff restores the board
            // art after one second.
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

		else if(player2.transform.position == pointpos[41].transform.position)
        {
			snakem.Play();
			snake42.SetActive(false);
			asnake42.SetActive(true);
			snake42p2.SetActive(true);
            StartCoroutine(snakesoff());
            pos2 = 39;
            StartCoroutine(wait2());
        }

		else if(player2.transform.position == pointpos[31].transform.position)
        {
			snakem.Play();
			snake32.SetActive(false);
			asnake32.SetActive(true);
			snake32p2.SetActive(true);
            StartCoroutine(snakesoff());
            pos2 = 6;
            StartCoroutine(wait2());
        }

		else if(player2.transform.position == pointpos[57].transform.position)
        {
			snakem.Play();
			snake58.SetActive(false);
			asnake58.SetActive(true);
			snake58p2.SetActive(true);
            StartCoroutine(snakesoff());
            pos2 = 44;
            StartCoroutine(wait2());
        }

		else if(player2.transform.position == pointpos[64].transform.position)
        {
			snakem.Play();
			snake65.SetActive(false);
			asnake65.SetActive(true);
			snake65p2.SetActive(true);
            StartCoroutine(snakesoff());
            pos2 = 37;
            StartCoroutine(wait2());
        }

		else if(player2.transform.position == pointpos[70].transform.position)
        {
			snakem.Play();
			snake71.SetActive(false);
			asnake71.SetActive(true);
			snake71p2.SetActive(true);
            StartCoroutine(snakesoff());
            pos2 = 47;
            StartCoroutine(wait2());
        }

		else if(player2.transform.position == pointpos[74].transform.position)
        {
			snakem.Play();
			snake76.SetActive(false);
			asnake76.SetActive(true);
			snake76p2.SetActive(true);
            StartCoroutine(snakesoff());
            pos2 = 51;
            StartCoroutine(wait2());
        }

		else if(player2.transform.position == pointpos[93].transform.position)
        {
			snakem.Play();
			snake94.SetActive(false);
			asnake94.SetActive(true);
			snake94p2.SetActive(true);
            StartCoroutine(snakesoff());
            pos2 = 84;
            StartCoroutine(wait2());
        }

		else if(player2.transform.position == pointpos[97].transform.position)
        {
			snakem.Play();
			snake98.SetActive(false);
			asnake98.SetActive(true);
			snake98p2.SetActive(true);
            StartCoroutine(snakesoff());
            pos2 = 1;
            StartCoroutine(wait2());
        }

		else if(player2.transform.position==pointpos[3].transform.position)
        {
			ladderm.Play();
			l4.SetActive(false);
			al4.SetActive(true);
			l1p2.SetActive(true);
            StartCoroutine(laddersoff());
            // Ladder at index 3 lifts the computer to index 25; laddersoff later resets every
            // ladder object, including l1p2.
            pos2 = 25;
            StartCoroutine(wait2());
        }

		else if(player2.transform.position==pointpos[16].transform.position)
        {
			ladderm.Play();
			l17.SetActive(false);
			al17.SetActive(true);
			l17p2.SetActive(true);
            StartCoroutine(laddersoff());
            pos2 = 65;
            StartCoroutine(wait2());
        }

		else if(player2.transform.position==pointpos[52].transform.position)
        {
			ladderm.Play();
			l53.SetActive(false);
			al53.SetActive(true);
			l53p2.SetActive(true);
            StartCoroutine(laddersoff());
            pos2 = 68;
            StartCoroutine(wait2());
        }

		else if(player2.transform.position==pointpos[22].transform.position)
        {
			ladderm.Play();
			l23.SetActive(false);
			al23.SetActive(true);
			l23p2.SetActive(true);
            StartCoroutine(laddersoff());
            pos2 = 38;
            StartCoroutine(wait2());
        }

		else if(player2.transform.position==pointpos[33].transform.position)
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

		else if(player2.transform.position==pointpos[77].transform.position)
        {
			ladderm.Play();
			l78.SetActive(false);
			al78.SetActive(true);
			l78p2.SetActive(true);
            StartCoroutine(laddersoff());
            pos2 = 83;
            StartCoroutine(wait2());
        }

		//star
        else if (player2.transform.position == pointpos[8].transform.position || player2.transform.position == pointpos[18].transform.position || player2.transform.position == pointpos[27].transform.position || player2.transform.position == pointpos[35].transform.position || player2.transform.position == pointpos[42].transform.position || player2.transform.position == pointpos[63].transform.position || player2.transform.position == pointpos[82].transform.position || player2.transform.position == pointpos[95].transform.position || player2.transform.position == pointpos[88].transform.position)
        {
            starmusic.Play();

            // Random.Range with int arguments excludes the maximum, so randomstar is 1 (plus) or 2
            // (minus) and starvalue is 1 to 6.
            int randomstar = Random.Range(1, 3);

            int starvalue = Random.Range(1, 7);

            // The value is displayed even when a plus result is later dropped for overshooting.
            startrext.text = starvalue.ToString();

            //plusstar
            if (randomstar == 1)
            {	
				//starpanel
                starp();
                pos2 = pos2 + starvalue;
                if(pos2<=99){
                    StartCoroutine(wait2r());
                }
                else{
                    // A plus result that passes index 99 is undone and the token stays put with no
                    // recheck; for example a star at index 95 with 6 gives 101.
                    pos2 = pos2 - starvalue;
                }
            }
            //minusstar
            else if(randomstar==2)
            {
				//starpanel
                starm();
                // Cannot go below 0: the lowest star square is index 8, and 8 - 6 = 2. wait2r runs
                // check2 again, so a star shift can chain into a snake, a ladder, another star or
                // the win.
                pos2 = pos2 - starvalue;
                StartCoroutine(wait2r());
            }
            
        }
		
		else if (player2.transform.position == pointpos[99].transform.position)
        {
			// Win at index 99. plays = false stops Update from throwing or moving, and clearpanel
			// shows the result text.
			Debug.Log("Computer WINNER");
			Destroy(GameObject.FindGameObjectWithTag("dice"));
            fireworksm.Play();
            plays = false;
			textwin.text="player 2(COMPUTER) win";
			clearpanel.SetActive(true);
        }

    }

	/// <summary>
	/// Mirror of check2 for player 1, with player 1's snake and ladder objects and wait1/wait1r;
	/// the destinations and star rules are the same.
	/// </summary>
	void check1()
    {
        if (player1.transform.position == pointpos[17].transform.position)
        {
			snakem.Play();
			snake18.SetActive(false);
			asnake18.SetActive(true);
			snake18p1.SetActive(true);
            StartCoroutine(snakesoff());
            // Snake on pointpos[17] sends player 1 to index 4, shown by wait1 half a second later.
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

		else if(player1.transform.position == pointpos[41].transform.position)
        {
			snakem.Play();
			snake42.SetActive(false);
			asnake42.SetActive(true);
			snake42p1.SetActive(true);
            StartCoroutine(snakesoff());
            pos1 = 39;
            StartCoroutine(wait1());
        }

		else if(player1.transform.position == pointpos[31].transform.position)
        {
			snakem.Play();
			snake32.SetActive(false);
			asnake32.SetActive(true);
			snake32p1.SetActive(true);
            StartCoroutine(snakesoff());
            pos1 = 6;
            StartCoroutine(wait1());
        }

		else if(player1.transform.position == pointpos[57].transform.position)
        {
			snakem.Play();
			snake58.SetActive(false);
			asnake58.SetActive(true);
			snake58p1.SetActive(true);
            StartCoroutine(snakesoff());
            pos1 = 44;
            StartCoroutine(wait1());
        }

		else if(player1.transform.position == pointpos[64].transform.position)
        {
			snakem.Play();
			snake65.SetActive(false);
			asnake65.SetActive(true);
			snake65p1.SetActive(true);
            StartCoroutine(snakesoff());
            pos1 = 37;
            StartCoroutine(wait1());
        }

		else if(player1.transform.position == pointpos[70].transform.position)
        {
			snakem.Play();
			snake71.SetActive(false);
			asnake71.SetActive(true);
			snake71p1.SetActive(true);
            StartCoroutine(snakesoff());
            pos1 = 47;
            StartCoroutine(wait1());
        }

		else if(player1.transform.position == pointpos[74].transform.position)
        {
			snakem.Play();
			snake76.SetActive(false);
			asnake76.SetActive(true);
			snake76p1.SetActive(true);
            StartCoroutine(snakesoff());
            pos1 = 51;
            StartCoroutine(wait1());
        }

		else if(player1.transform.position == pointpos[93].transform.position)
        {
			snakem.Play();
			snake94.SetActive(false);
			asnake94.SetActive(true);
			snake94p1.SetActive(true);
            StartCoroutine(snakesoff());
            pos1 = 84;
            StartCoroutine(wait1());
        }

		else if(player1.transform.position == pointpos[97].transform.position)
        {
			snakem.Play();
			snake98.SetActive(false);
			asnake98.SetActive(true);
			snake98p1.SetActive(true);
            StartCoroutine(snakesoff());
            pos1 = 1;
            StartCoroutine(wait1());
        }

		else if(player1.transform.position==pointpos[3].transform.position)
        {
			ladderm.Play();
			l4.SetActive(false);
			al4.SetActive(true);
			l1p1.SetActive(true);
            StartCoroutine(laddersoff());
            pos1 = 25;
            StartCoroutine(wait1());
        }

		else if(player1.transform.position==pointpos[16].transform.position)
        {
			ladderm.Play();
			l17.SetActive(false);
			al17.SetActive(true);
			l17p1.SetActive(true);
            StartCoroutine(laddersoff());
            pos1 = 65;
            StartCoroutine(wait1());
        }

		else if(player1.transform.position==pointpos[52].transform.position)
        {
			ladderm.Play();
			l53.SetActive(false);
			al53.SetActive(true);
			l53p1.SetActive(true);
            StartCoroutine(laddersoff());
            pos1 = 68;
            StartCoroutine(wait1());
        }

		else if(player1.transform.position==pointpos[22].transform.position)
        {
			ladderm.Play();
			l23.SetActive(false);
			al23.SetActive(true);
			l23p1.SetActive(true);
            StartCoroutine(laddersoff());
            pos1 = 38;
            StartCoroutine(wait1());
        }

		else if(player1.transform.position==pointpos[33].transform.position)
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
            pos1 = 62;
			l57.SetActive(false);
			al57.SetActive(true);
			l57p1.SetActive(true);
            StartCoroutine(laddersoff());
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

		else if(player1.transform.position==pointpos[77].transform.position)
        {
			ladderm.Play();
			l78.SetActive(false);
			al78.SetActive(true);
			l78p1.SetActive(true);
            StartCoroutine(laddersoff());
            pos1 = 83;
            StartCoroutine(wait1());
        }

		//star
        else if (player1.transform.position == pointpos[8].transform.position || player1.transform.position == pointpos[18].transform.position || player1.transform.position == pointpos[27].transform.position || player1.transform.position == pointpos[35].transform.position || player1.transform.position == pointpos[42].transform.position || player1.transform.position == pointpos[63].transform.position || player1.transform.position == pointpos[82].transform.position || player1.transform.position == pointpos[95].transform.position || player1.transform.position == pointpos[88].transform.position)
        {
           
            int randomstar = Random.Range(1, 3);

            int starvalue = Random.Range(1, 7);

			starmusic.Play();
            startrext.text = starvalue.ToString();

            //plusstar
            if (randomstar == 1)
            {	
				//starpanel
                starp();
                pos1 = pos1 + starvalue;
                if(pos1<=99){
                    // wait1r runs check1 again on the new square, so a plus star from index 8 with
                    // 6 lands on index 14 and is checked there.
                    StartCoroutine(wait1r());
                }
                else{
                    pos1 = pos1 - starvalue;
                }
            }
            //minusstar
            else if(randomstar==2)
            {
				//starpanel
                starm();
                pos1 = pos1 - starvalue;
                StartCoroutine(wait1r());
            }
            
        }

		else if (player1.transform.position == pointpos[99].transform.position)
        {
            Debug.Log("WINNER  1");
            // Ends play for the loop in Update; clearpanel shows textwin.
            plays = false;
            fireworksm.Play();
            textwin.text="player 1 win";
			clearpanel.SetActive(true);
        }
    }

	/// <summary>
	/// After one second, resets every snake regardless of which one fired: per-player and animated
	/// versions are hidden and the static ones shown again.
	/// </summary>
	private IEnumerator snakesoff()
    {
        yield return new WaitForSeconds(1.0f);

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
		asnake27.SetActive(false);
		asnake42.SetActive(false);
		asnake94.SetActive(false);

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
	/// Same one-second reset for all ladder objects.
	/// </summary>
	private IEnumerator laddersoff()
    {
        yield return new WaitForSeconds(1.0f);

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

        al4.SetActive(false);
        al23.SetActive(false);
        al34.SetActive(false);
        al57.SetActive(false);
        al78.SetActive(false);
        al74.SetActive(false);
        al17.SetActive(false);
        al53.SetActive(false);

        l4.SetActive(true);
        l23.SetActive(true);
        l34.SetActive(true);
        l57.SetActive(true);
        l78.SetActive(true);
        l74.SetActive(true);
        l17.SetActive(true);
        l53.SetActive(true);
    }
	/// <summary>
	/// Six rule for the computer, traced: p2six goes 0 to 1 (extra throw), 1 to 2 (extra throw),
	/// and on a third six 2 to 3, which is over 2, so the counter resets and player 1 gets the
	/// turn. The third move itself has already been applied. Any non-six resets the counter.
	/// </summary>
	private IEnumerator aftercheck2()
    {
        yield return new WaitForSeconds(1.0f); 
        //player 6
        if(diceno==6)
        {
            p2six = p2six + 1;
            Debug.Log("P 2 SIX VALUE  :   "+p2six);
            //player 2 six value more than 2 then p1 turn player 2 less skip to p1 turn
            if(p2six>2)
            {
                p2six = 0;
                move2 = false;      
                player1turn = true;
                p1arrowg.SetActive(true);
                p1selected.SetActive(true);
                dicebutton.GetComponent<Image>().sprite=mainimage;
                
                p2arrowg.SetActive(false);
                p2selected.SetActive(false);
            }

            else{

                // An extra computer throw comes through waitmove2, which sets player2turn after a
                // further second.
                StartCoroutine(waitmove2());  
                p2arrowg.SetActive(true);
                p2selected.SetActive(true);

                p1arrowg.SetActive(false);
                p1selected.SetActive(false);
                player1turn = false;
                
            }  
            
        }
        else
        {
            p2six = 0;
            move2 = false;
            player1turn = true;
            p1arrowg.SetActive(true);
            p1selected.SetActive(true);
            dicebutton.GetComponent<Image>().sprite=mainimage;
            
            p2arrowg.SetActive(false);
            p2selected.SetActive(false);
        }            
    }

	/// <summary>
	/// Player 1's six rule uses the same count. Below three sixes, player 1 keeps the turn and must
	/// click again; a third six or any non-six passes the turn to the computer through waitmove2.
	/// </summary>
	private IEnumerator aftercheck1()
    {
        yield return new WaitForSeconds(1.0f);
        //player 6
        if(diceno==6)
        {
            p1six = p1six + 1;
            Debug.Log("P 1 SIX VALUE  :   "+p1six);
            //player 1 six value more than 2 then p2 turn player 1 less skip to p2 turn
            if(p1six>2)
            {
                p1six = 0;
                move1 = false;  
                StartCoroutine(waitmove2());

                p2arrowg.SetActive(true);
                p2selected.SetActive(true);
                
                dicebutton.GetComponent<Image>().sprite=mainimage;

                p1arrowg.SetActive(false);
                p1selected.SetActive(false);
            }

            else{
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
            p1six = 0;
            move1 = false;  
            StartCoroutine(waitmove2());

            p2arrowg.SetActive(true);
            p2selected.SetActive(true);
            
            dicebutton.GetComponent<Image>().sprite=mainimage;

            p1arrowg.SetActive(false);
            p1selected.SetActive(false);
        }            
    }

	/// <summary>
	/// Hides the star panel one second after starp or starm shows it.
	/// </summary>
	private IEnumerator starpaneloff()
    {
        yield return new WaitForSeconds(1.0f);
        starpanel.SetActive(false);
    }

	/// <summary>
	/// Highlights player 1 and after 0.5 seconds jumps the token to pointpos[pos1], reading pos1 at
	/// that moment. The highlight is turned off 0.7 seconds later.
	/// </summary>
	private IEnumerator wait1()
    {
        player1shine.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        player1.transform.position = pointpos[pos1].transform.position;
        StartCoroutine(p1shineoff());
    }

	private IEnumerator wait2()
    {
        player2shine.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        player2.transform.position = pointpos[pos2].transform.position;
        StartCoroutine(p2shineoff());
    }

	/// <summary>
	/// Like wait1 but runs check1 again on the new square; star and spinner moves use it so their
	/// landing square can apply its own effect.
	/// </summary>
	private IEnumerator wait1r()
    {
        player1shine.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        player1.transform.position = pointpos[pos1].transform.position;
        check1();
        StartCoroutine(p1shineoff());
    }

	private IEnumerator wait2r()
    {
        player2shine.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        player2.transform.position = pointpos[pos2].transform.position;
        check2();
        StartCoroutine(p2shineoff());
    }

	/// <summary>
	/// Waits one second, then moves the turn arrows to the computer and sets player2turn; Update
	/// starts the computer's throw on the next frame.
	/// </summary>
	private IEnumerator waitmove2()
    {
        yield return new WaitForSeconds(1.0f);
        player1turn = false;
        move1 = false;
        p2arrowg.SetActive(true);
        p2selected.SetActive(true);

        p1arrowg.SetActive(false);
        p1selected.SetActive(false);
        player2turn = true;
    }

	private IEnumerator p1shineoff()
    {
        yield return new WaitForSeconds(0.7f);
        player1shine.SetActive(false);
    }

	private IEnumerator p2shineoff()
    {
        yield return new WaitForSeconds(0.7f);
        player2shine.SetActive(false);
    }

	/// <summary>
	/// Runs 0.7 seconds after the click: removes the dice animation, shows the rolled face and
	/// hands the roll to Update. move2 is cleared because Update tests move2 before move1.
	/// </summary>
	private IEnumerator waitp1()
    {
        yield return new WaitForSeconds(0.7f);
        Destroy(GameObject.FindGameObjectWithTag("dice"));
       
        dicego.SetActive(true);
        int roll = Random.Range(1, 7);
        // roll is 1 to 6 and used as an index, so image needs at least 7 entries, with faces at 1..6.
        dicebutton.GetComponent<Image>().sprite = image[roll];

        diceno = roll;
        move2 = false;
        move1 = true;
    }

	/// <summary>
	/// Computer counterpart of waitp1; it raises move2 so Update walks player 2.
	/// </summary>
	private IEnumerator waitp2()
    {
        yield return new WaitForSeconds(0.7f);
        Destroy(GameObject.FindGameObjectWithTag("dice"));
        
        dicego.SetActive(true);
        int roll = Random.Range(1, 7);
        dicebutton.GetComponent<Image>().sprite = image[roll];
        diceno = roll;
        move1 = false;
        move2 = true;
    }

	/// <summary>
	/// Shows the star panel with the plus marker for one second.
	/// </summary>
	private void starp ()
    {

		starpanel.SetActive(true);
        pstar.SetActive(true);
        mstar.SetActive(false);
        StartCoroutine(starpaneloff());
    }

    /// <summary>
    /// Shows the star panel with the minus marker for one second.
    /// </summary>
    private void starm()
    {
        starpanel.SetActive(true);
        pstar.SetActive(false);
        mstar.SetActive(true);
        StartCoroutine(starpaneloff());
    }

	/// <summary>
	/// Stop button handler for the spinner: it halts rb's rotation, closes the panel and adds
	/// globelvar.spinnum to player 1's position, then resets spinnum to 0. With spinnum still 0,
	/// pos1 is unchanged and wait1r runs check1 again on the current square.
	/// </summary>
	public void stop(){
		stopspin = true;
		spin = false;
		spinnerpanel.SetActive(false);
		// As on the plus-star path, a result that would pass the last square (index 99) is
		// forfeited and player 1 stays.
		pos1 = pos1 + globelvar.spinnum;
		if(pos1<=99){
            StartCoroutine(wait1r());
		}
		else{
			pos1 = pos1 - globelvar.spinnum;
		}
			// Player 1's turn ends at once; the computer gets it one second later regardless of
			// where wait1r lands player 1.
			player1turn = false;
			StartCoroutine(waitmove2());
				p2arrowg.SetActive(true);
            p2selected.SetActive(true);

            p1arrowg.SetActive(false);
            p1selected.SetActive(false);

			//spinnernum
            globelvar.spinnum = 0;
		
	}

	/// <summary>
	/// Opens the spinner only when player 1's roll total is at least 20 and resets that total, so
	/// the next spin needs another 20. The player 1 turn test lives in Update, which keeps
	/// spinnerbtn non-interactable otherwise.
	/// </summary>
	public void spint(){
		if(globelvar.movecount>=20){
			spinnerpanel.SetActive(true);
            spin = true;
            globelvar.movecount = 0;
		}
		
	}

	/// <summary>
	/// On any 2D collision, stores this GameObject's own name parsed as an integer into
	/// globelvar.spinnum for stop to use. int.Parse throws if the name is not a plain integer.
	/// </summary>
	void OnCollisionEnter2D(Collision2D col){
		globelvar.spinnum = int.Parse(name);
	}
}
