/*
 * Plays background music from an object that persists across scenes. Each physics step it polls
 * the shared flag AllArg.soundArg. When another script sets the flag to 1, it picks a clip using
 * AllArg.mainSoundArg and AllArg.soundNumber, starts it, and writes a track title into
 * AllArg.soundName for display.
 */
using UnityEngine;

public class StartSound : MonoBehaviour {
    public AudioClip mainClip;
    public AudioClip clip1;
    public AudioClip clip2;
    public AudioClip clip3;
    public AudioClip clip4;
    public AudioClip clip5;
    public AudioClip clip6;
    private AudioSource audioSource;

    /// <summary>
    /// Clearing the flag after the call makes each request start the clip once, instead of
    /// restarting it every physics step.
    /// </summary>
    private void FixedUpdate() {
        if (AllArg.soundArg == 1) {
            controller();
            AllArg.soundArg = 0;
        }
    }
    /// <summary>
    /// DontDestroyOnLoad keeps this player alive across scene loads so the music isn't cut off.
    /// PlayerPrefs.GetInt returns 0 when the key was never saved, and a value of 0 unpauses all
    /// audio.
    /// </summary>
    public void Awake(){
        audioSource = GetComponent<AudioSource>();
        DontDestroyOnLoad(transform.gameObject);
        AllArg.soundSWITCHER = PlayerPrefs.GetInt("savesoundSWITCHER");
        if(AllArg.soundSWITCHER == 0)
         AudioListener.pause = false;
    }

    /// <summary>
    /// When mainSoundArg is 0, soundNumber 1 to 6 selects a track, and any other number leaves the
    /// current clip alone. When mainSoundArg is 1, mainClip plays instead.
    /// </summary>
    void controller(){
        if(AllArg.mainSoundArg == 0){
        if(AllArg.soundNumber == 1){
            AllArg.soundName = "Let’s Go Sunning-Jack Shaindlin";
            gameObject.GetComponent<AudioSource>().clip = clip1;
            gameObject.GetComponent<AudioSource>().Play();
        }
        if(AllArg.soundNumber == 2){
            AllArg.soundName = "Marty Robbins – Big Iron";
            gameObject.GetComponent<AudioSource>().clip = clip2;
            gameObject.GetComponent<AudioSource>().Play();
        }
        if(AllArg.soundNumber == 3){
            AllArg.soundName = "Guy Mitchell – Heartache by the Number";
            gameObject.GetComponent<AudioSource>().clip = clip3;
            gameObject.GetComponent<AudioSource>().Play();
        }
        if(AllArg.soundNumber == 4){
            AllArg.soundName = "Boogie Man";
            gameObject.GetComponent<AudioSource>().clip = clip4;
            gameObject.GetComponent<AudioSource>().Play();
        }
        if(AllArg.soundNumber == 5){
            AllArg.soundName = "Chordettes - Lollipop";
            gameObject.GetComponent<AudioSource>().clip = clip5;
            gameObject.GetComponent<AudioSource>().Play();
        }
        if(AllArg.soundNumber == 6){
            AllArg.soundName = "Frank Sinatra - Let It Snow";
            gameObject.GetComponent<AudioSource>().clip = clip6;
            gameObject.GetComponent<AudioSource>().Play();
        }
        }
        if(AllArg.mainSoundArg == 1){
            AllArg.soundName = "<...>";
            gameObject.GetComponent<AudioSource>().clip = mainClip;
            gameObject.GetComponent<AudioSource>().Play();
        }
    }
}
