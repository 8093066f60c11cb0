/*
 * Runs the perk selection screen. Each handler writes one perk name into AllArg.perk, saves it
 * under the "savePerk" PlayerPrefs key and plays this object's AudioSource. FixedUpdate keeps the
 * perk and caps labels current. mainScript compares against these exact strings to change weight
 * limits, hunger, damage and rewards.
 */
using UnityEngine;
using UnityEngine.UI;

public class PerkScript : MonoBehaviour {

	public Text activePerkText;
	public Text  cupsT;

	/// <summary>
	/// Refreshes in the physics step rather than on every rendered frame.
	/// </summary>
	void FixedUpdate () {
		reload ();
	}

	void reload () {
		activePerkText.text = AllArg.perk + "";
		cupsT.text = AllArg.cups + "";
	}

	/// <summary>
	/// Unlike the other handlers this one has no guard, so it resaves and replays the sound even
	/// when "Нет" is already selected.
	/// </summary>
	public void changePerk0 () {
		AllArg.perk = "Нет";
		PlayerPrefs.SetString ("savePerk", AllArg.perk);
		gameObject.GetComponent<AudioSource> ().Play ();
	}

	public void changePerk1 () {
		// Each choice is ignored when that perk is already active, so a repeat tap neither saves
		// nor plays the sound.
		if (AllArg.perk != "Тяжеловес") {
			AllArg.perk = "Тяжеловес";
			PlayerPrefs.SetString ("savePerk", AllArg.perk);
			gameObject.GetComponent<AudioSource> ().Play ();
		}
	}

	public void changePerk2 (){
		if (AllArg.perk != "Дитя радиации") {
			AllArg.perk = "Дитя радиации";
			PlayerPrefs.SetString ("savePerk", AllArg.perk);
			gameObject.GetComponent<AudioSource> ().Play ();
		}
	}

	public void changePerk3 () {
		if (AllArg.perk != "Мозговитый") {
			AllArg.perk = "Мозговитый";
			PlayerPrefs.SetString ("savePerk", AllArg.perk);
			gameObject.GetComponent<AudioSource> ().Play ();
		}
	}
	public void changePerk4 () {
		if (AllArg.perk != "Путешественник") {
			AllArg.perk = "Путешественник";
			PlayerPrefs.SetString ("savePerk", AllArg.perk);
			gameObject.GetComponent<AudioSource> ().Play ();
		}
	}

	public void changePerk5 () {
		if (AllArg.perk != "Полевой врач") {
			AllArg.perk = "Полевой врач";
			PlayerPrefs.SetString ("savePerk", AllArg.perk);
			gameObject.GetComponent<AudioSource> ().Play ();
		}
	}

		public void changePerk6 () {
		if (AllArg.perk != "Гурман") {
			AllArg.perk = "Гурман";
			PlayerPrefs.SetString ("savePerk", AllArg.perk);
			gameObject.GetComponent<AudioSource> ().Play ();
		}
	}
}
