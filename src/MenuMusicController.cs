using UnityEngine;

/// <summary>
/// Menu music that lasts across scene loads.
/// </summary>
public class MenuMusicController : MonoBehaviour {
	public static MenuMusicController instance;

	void Awake () {
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	/**
	 * Starts the music when sound is on
	 */
	public void play(){
		if(ControllerScript.isSoundOn())
		{
			GetComponent<AudioSource>().Play();
		}
	}
}
