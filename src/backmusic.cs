/*
 * Sets the background music and sound effect volumes each frame from the stored "backmusic" and
 * "dsound" settings. On Escape it quits from the home panel, or otherwise pauses behind an exit
 * panel. The settings are shared through PlayerPrefs with the toggle buttons, so a change there
 * applies here on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class backmusic : MonoBehaviour
{

    public AudioSource bgmusic;
    public AudioSource snakem;
    public AudioSource dicemusic;
    public AudioSource ladderm;
    public AudioSource starm;
    public AudioSource stepmusic;
    public AudioSource fireworksm;


    public GameObject exitpanel;
    public GameObject homepanel;
    public static backmusic Instance{ get; set; }
    void Awake()
    {
        // Only the first instance becomes Instance; a later one leaves it unchanged.
        if (Instance == null)
        {
            Instance = this;
        }
    }

    // Use this for initialization
    void Start()
    {

        exitpanel.SetActive(false);
        // Missing keys default to 1, so a fresh install starts with music and sounds on.
        if (!PlayerPrefs.HasKey("backmusic"))
        {
            PlayerPrefs.SetFloat("backmusic", 1);
        }
		if (!PlayerPrefs.HasKey("dsound"))
        {
            PlayerPrefs.SetFloat("dsound", 1);
        }
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKey(KeyCode.Escape))
        {

            if (homepanel.activeSelf)
            {
                Application.Quit();
            }

            else
            {
                // A time scale of 0 freezes time-based updates until yes or no sets it back to 1.
                Time.timeScale = 0;
                exitpanel.SetActive(true);
                Debug.Log("ITS working");
            }

        }
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        float x = PlayerPrefs.GetFloat("backmusic");

        // Only exactly 1 counts as on; any other stored value mutes.
        if (x == 1)
        {
            bgmusic.volume = 1;
        }

        else
        {
            bgmusic.volume = 0;
        }

        float y = PlayerPrefs.GetFloat("dsound");

        if (y == 1)
        {
            stepmusic.volume = 0.6f;
            starm.volume = 0.6f;
            snakem.volume = 0.6f;
            dicemusic.volume = 0.8f;
            ladderm.volume = 0.6f;
            fireworksm.volume = 1f;
        }

        else
        {
            snakem.volume = 0;
            ladderm.volume = 0;
            dicemusic.volume = 0;
            starm.volume = 0;
            stepmusic.volume = 0;
            fireworksm.volume = 0;

        }
    }
    public void sstart()
    {
        // The two flags are always set as opposites, so one mode is selected after either call.
        globelvar.sstart = true;
        globelvar.mstart = false;
    }
    public void mstart()
    {
        globelvar.sstart = false;
        globelvar.mstart = true;
    }
    public void yes()
    {
        // The time scale outlasts a scene load, so it is reset here or the reloaded scene would
        // stay paused.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        Time.timeScale = 1;
    }

    public void no()
    {
        Time.timeScale = 1;

    }
}
