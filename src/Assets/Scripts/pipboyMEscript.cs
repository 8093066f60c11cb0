/*
 * Runs the character tab of the pipboy screen. FixedUpdate fills the name, reputation, level,
 * experience, day, equipment and damage labels from AllArg and AllClassE, and picks a hint from
 * the highest stat. The three objButton handlers switch between obj1, obj2 and obj3 like tabs, dim
 * the chosen tab's label and play SoundButton.
 */
using UnityEngine;
using UnityEngine.UI;

public class pipboyMEscript : MonoBehaviour {

	public AudioClip SoundButton;

	public Text mynameT;
	public Text repT;
	public Text lvlT;
	public Text exprT;
	public Text dayT;
	public Text slotsT;
	public Text fizT;
	public Text damageT;
	public Text priorT;

	public Text backpackT;
	public Text armorT;
	public Text gunT;

	public Text text1;
	public Text text2;
	public Text text3;

	public GameObject obj1;
	public GameObject obj2;
	public GameObject obj3;

	void FixedUpdate () {
		reload ();     
	}

	void reload () {
		mynameT.text = "Имя: " + AllArg.myName;
		repT.text = "Репутация: " + AllArg.rep;
		lvlT.text = "Уровень: " + AllArg.lvl;
		exprT.text = "Получено опыта: " + AllArg.expr;
		dayT.text = "Дней прожито: " + AllArg.day;
		slotsT.text = "Количество слотов рюкзака: " + AllClassE.bag.bagSlots;
		fizT.text = "Защита от физ.урона: " + AllClassE.bron.arm;
		damageT.text = "Урон: " + AllClassE.gun.dmg ();

		backpackT.text = "Рюкзак: " + AllClassE.bag.name;
		armorT.text = "Броня: " + AllClassE.bron.name;
		gunT.text = "Оружие: " + AllClassE.gun.quality + " " + AllClassE.gun.name;


		// A hint is chosen only when one stat is strictly greater than the other three. With a
		// tie, such as power 5 and intellekt 5, no branch matches and priorT keeps its previous
		// text.
		if (AllArg.power > AllArg.intellekt && AllArg.power > AllArg.charizma && AllArg.power > AllArg.luck) {
			priorT.text = "Персонаж эффективно использует тяжелое оружие!";
		}
		if (AllArg.intellekt > AllArg.power && AllArg.intellekt > AllArg.charizma && AllArg.intellekt > AllArg.luck) {
			priorT.text = "Персонаж эффективно использует высокотехнологичное оружие!";
		}
		if (AllArg.charizma > AllArg.power && AllArg.charizma > AllArg.intellekt && AllArg.charizma > AllArg.luck) {
			priorT.text = "Персонаж эффективно использует штурмовые винтовки!";
		}
		if (AllArg.luck > AllArg.power && AllArg.luck > AllArg.intellekt && AllArg.luck > AllArg.charizma) {
			priorT.text = "Персонаж эффективно использует пистолеты и снайперские винтовки!";
		}
		// All four stats at 10 are a tie, so in that case only this branch sets the text.
		if (AllArg.power == 10 && AllArg.intellekt == 10 && AllArg.charizma == 10 && AllArg.luck == 10) {
			priorT.text = "Персонаж эффективно использует любое оружие!";
		}
	}
		

	/// <summary>
	/// The active tab's label gets alpha 140 and the other two stay opaque.
	/// </summary>
	public void objButton1 () {
		obj1.SetActive (true);
		obj2.SetActive (false);
		obj3.SetActive (false);
		text1.color = new Color(0f/255, 255f/255, 185f/255, 140f/255);
		text2.color = new Color(0f/255, 255f/255, 185f/255);
		text3.color = new Color(0f/255, 255f/255, 185f/255);
		gameObject.GetComponent<AudioSource> ().clip = SoundButton;
		gameObject.GetComponent<AudioSource> ().Play ();
	}

	public void objButton2 () {
		obj1.SetActive (false);
		obj2.SetActive (true);
		obj3.SetActive (false);
		text1.color = new Color(0f/255, 255f/255, 185f/255);
		text2.color = new Color(0f/255, 255f/255, 185f/255, 140f/255);
		text3.color = new Color(0f/255, 255f/255, 185f/255);
		gameObject.GetComponent<AudioSource> ().clip = SoundButton;
		gameObject.GetComponent<AudioSource> ().Play ();
	}

	public void objButton3 () {
		obj1.SetActive (false);
		obj2.SetActive (false);
		obj3.SetActive (true);
		// Opening obj3 also hides the gear object through the pipboyCraftScript on this same
		// GameObject, which has to be attached.
		gameObject.GetComponent<pipboyCraftScript> ().gearOff ();
		text1.color = new Color(0f/255, 255f/255, 185f/255);
		text2.color = new Color(0f/255, 255f/255, 185f/255);
		text3.color = new Color(0f/255, 255f/255, 185f/255, 140f/255);
		gameObject.GetComponent<AudioSource> ().clip = SoundButton;
		gameObject.GetComponent<AudioSource> ().Play ();
	}
}
