/*
 * Runs the crafting tab of the pipboy screen. Update shows trash, blueprint and weapon-part counts
 * from AllArg. Craft turns one trash into a random supply item, and upgradeGun spends a blueprint
 * and parts to improve AllClassE.gun. Success plays sound1 and a refusal plays sound2 on this
 * object's AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;

public class pipboyCraftScript : MonoBehaviour {
	public AudioClip sound1;
	public AudioClip sound2;

	public Image mainImage;
	public Sprite Image0;
	public Sprite Image1;
	public Sprite Image2;
	public Sprite Image3;
	public Sprite Image4;

	public Text trashT;
	public Text chartsT;
	public Text partsT;
	public Text resultT;

	public GameObject produktObj;
	public GameObject gear;

	int RandomX;


	void Update () {
		trashT.text = "ХЛАМ: " + AllArg.trash;
		chartsT.text = "Чертёж оружия: " + AllArg.charts;
		partsT.text = "Части оружия: " + AllArg.parts;

	}

	public void Craft () {
		// Range(1, 6) yields 1 to 5, so each of the five items has a 1 in 5 chance. Toggling gear
		// off then on restarts it on every craft.
		if (AllArg.trash >= 1) {
			gear.SetActive (false);
			gear.SetActive (true);
			RandomX = Random.Range (1, 6);
			AllArg.trash--;
			produktObj.SetActive (true);
			if (RandomX == 1) {
				AllArg.eda += 1;
				resultT.text = "Получена еда";
				mainImage.sprite = Image0;
			}
			if (RandomX == 2) {
				AllArg.water +=1;
				resultT.text = "Получена вода";
				mainImage.sprite = Image1;
			}
			if (RandomX == 3) {
				AllArg.cola +=1;
				resultT.text = "Получена Ядер-Кола";
				mainImage.sprite = Image2;
			}
			if (RandomX == 4) {
				AllArg.med +=1;
				resultT.text = "Получены медикаменты";
				mainImage.sprite = Image3;
			}
			if (RandomX == 5) {
				AllArg.parts +=1;
				resultT.text = "Получены части оружия";
				mainImage.sprite = Image4;
			}

			gameObject.GetComponent<AudioSource> ().clip = sound1;
			gameObject.GetComponent<AudioSource> ().Play ();
		} else {
			gameObject.GetComponent<AudioSource> ().clip = sound2;
			gameObject.GetComponent<AudioSource> ().Play ();
		}
	}

	public void upgradeGun () {
		// Needs at least 1 blueprint and 5 parts. The roll comes from the AllArg component on this
		// same GameObject, so that component has to be attached.
		if (AllArg.charts >= 1 && AllArg.parts >= 5) {
			produktObj.SetActive (false);
			AllArg.charts -= 1;
			AllArg.parts -= 5;

			AllClassE.gun.upgrade (gameObject.GetComponent<AllArg> ().rand (1, 101));
			resultT.text = "Теперь у меня " + AllClassE.gun.quality + " " + AllClassE.gun.name;

			gameObject.GetComponent<AudioSource> ().clip = sound1;
			gameObject.GetComponent<AudioSource> ().Play ();
		} else {
			gameObject.GetComponent<AudioSource> ().clip = sound2;
			gameObject.GetComponent<AudioSource> ().Play ();
		}
	}

	/// <summary>
	/// Called by pipboyMEscript when its third tab opens.
	/// </summary>
	public void gearOff () {
		gear.SetActive (false);
	}

}
