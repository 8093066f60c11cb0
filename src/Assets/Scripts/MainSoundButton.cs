/*
 * Plays this GameObject's AudioSource each time soundButton is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainSoundButton : MonoBehaviour {



	public void soundButton () {
		GetComponent<AudioSource> ().Play ();
	}

}
