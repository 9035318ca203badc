/*
 * Shows either the enable or the disable button for music and for sound, according to the stored
 * setting, and the handlers flip that setting in PlayerPrefs. Update reads the values each frame,
 * so the button swaps right after a press.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttonmanager : MonoBehaviour {

    public Button musicenable;
    public Button musicdisable;
    public Button soundenable;
    public Button sounddisable;
    // Use this for initialization
    void Start () {
        musicdisable.gameObject.SetActive(false);
        sounddisable.gameObject.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {

		float x = PlayerPrefs.GetFloat ("backmusic");
		// A value of 1 shows the enable button; any other value shows the disable one.
		if (x == 1) {
			musicenable.gameObject.SetActive (true);
			musicdisable.gameObject.SetActive (false);
		} else {
			musicenable.gameObject.SetActive (false);
			musicdisable.gameObject.SetActive (true);
		}

		float y = PlayerPrefs.GetFloat ("dsound");
		if (y == 1) {
			soundenable.gameObject.SetActive (true);
			sounddisable.gameObject.SetActive (false);
		} else {
			soundenable.gameObject.SetActive (false);
			sounddisable.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// The enable button is visible while the value is 1, so pressing it writes 0; nothing changes
	/// unless the value is 1.
	/// </summary>
	public void music_enable()
	{
		float x = PlayerPrefs.GetFloat ("backmusic");
		if (x == 1) {
			PlayerPrefs.SetFloat ("backmusic", 0);
		}
	}
	public void music_disable()
	{
		float x = PlayerPrefs.GetFloat ("backmusic");
		if (x == 0) {
			PlayerPrefs.SetFloat ("backmusic", 1);
		}
	}
	public void sound_enable()
	{
		float y = PlayerPrefs.GetFloat ("dsound");
		if (y == 1) {
			PlayerPrefs.SetFloat ("dsound", 0);
		}
	}
	public void sound_disable()
	{
		float y = PlayerPrefs.GetFloat ("dsound");
		if (y == 0) {
			PlayerPrefs.SetFloat ("dsound", 1);
		}
	}
}
