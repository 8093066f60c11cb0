/*
 * Drives the main wasteland screen. Every frame it copies the shared AllArg and AllClassE state
 * into the UI texts and recomputes carrying capacity, total weight and level. Its public handlers
 * let the player spend a day exploring, switch scenes, buy the caravan and change settings. Start
 * restores saved settings and builds the equipment labels. researchWasteland is the core step: it
 * applies random damage, radiation, hunger, loot, caps and experience, rerolls trade prices, and
 * can load the youLose scene. Settings toggles keep their state in AllArg fields, PlayerPrefs keys
 * or global audio state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Audio;

public class mainScript : MonoBehaviour {

	public AudioClip soundRads;
	public AudioClip soundButton;
	public GameObject buttonSoundSWITCHER;
	public GameObject fonSWITCHER;
	public GameObject fon;
	public GameObject musicPlayer;
	public GameObject musicPlayerOnButton;
	public GameObject settingsObj;
	public GameObject  messageObj;
	public GameObject amunObj;

	public GameObject gunColor;
	public GameObject panelReklama;

	public Text reklamaT;
	public Text messageText;
	public Text myName;
	public Text myLVL;
	public Text healthT;
	public Text weightT;
	public Text radsT;
	public Text hungryT;
	public Text filterT;
	public Text cupsT;
	public Text ActivePerk;
	public Text gunT;
	public Text backpackT;
	public Text armorT;
	public Text radioT;
	public Text caravanText;
	/// <summary>
	/// Background animation flag, mirrored to the "saveF" PlayerPrefs key. After foner runs, 1
	/// means the Animator is off and 0 means it is on.
	/// </summary>
	int fonOff;
	/// <summary>
	/// Scratch value reused for each successive roll in researchWasteland.
	/// </summary>
	int RandomX;

	void Start () {
		// Each toggle is called twice, so its state ends where it started while the button tint
		// and AllArg.soundSWITCHER are brought in line with it.
		muteAudio ();
		muteAudio ();         

		// Two flips keep "Да" as "Да" but turn any other value, including null, into "Нет", and
		// set reklamaT to match.
		reklamaOnOff ();
		reklamaOnOff ();         

		AllArg.starter = 1;
		PlayerPrefs.SetInt ("saveStarter", AllArg.starter);         // НОВИЧОК
		AllArg.myName = PlayerPrefs.GetString ("saveMyName");
		fonOff = PlayerPrefs.GetInt ("saveF");
		// Two foner calls keep a saved 0 at 0 and turn any nonzero value into 1. They also apply
		// the matching Animator state and tint, and write the result back to "saveF".
		foner ();
		foner ();
		AllArg.caravanPurchased = PlayerPrefs.GetString ("savecaravanPurchased");
		// Any saved value other than "Да" counts as not purchased, including the empty string a
		// missing key returns. caravanScene compares against exactly these two strings.
		if (AllArg.caravanPurchased != "Да") {
			AllArg.caravanPurchased = "Нет";
		}
		// Equipment labels are built once here rather than in reload, so they show the gear held
		// when the scene starts.
		gunProfile ();
		backpackProfile ();
		armorProfile ();

		if (Advertisement.isSupported) {
				Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);

		} else {
				Debug.Log("Platform is not Supported");
		}
		if ((AllArg.caravanPurchased == "Да")) {
			caravanText.text = "Мой караван";
		}
	}


	void Update () {
		// reload runs before MyLevel, so the level it displays and the "Дитя радиации" weight
		// limit it derives use the previous frame's level.
		reload ();
		MyLevel ();
	}

	void reload () {
		myName.text = AllArg.myName + "";
		myLVL.text = AllArg.lvl + " LVL";
		healthT.text = AllArg.hp + "/" + AllArg.maxhp;
		weightT.text = AllArg.weight + "/" + (AllArg.maxweight);
		radsT.text = AllArg.rads + "";
		cupsT.text = AllArg.cups + "";
		ActivePerk.text = "(" + AllArg.perk + ")";
		filterT.text = AllArg.filter + "";
		hungryT.text = AllArg.hungry + "";
		radioT.text = AllArg.soundName;

		// Example: power 3, bagSlots 4 and hungry 120 give 5 + 3 + 4 - 2 = 10. Integer division
		// makes each full 50 hunger cost one unit, and "Тяжеловес" adds 10.
		if (AllArg.perk != "Тяжеловес") {
			AllArg.maxweight = 5 + AllArg.power + AllClassE.bag.bagSlots - AllArg.hungry / 50;
		} else {
			AllArg.maxweight = 5 + AllArg.power + AllClassE.bag.bagSlots - AllArg.hungry / 50 + 10;
		}
		AllArg.weight = AllArg.eda + AllArg.water + AllArg.cola + AllArg.med + AllClassE.gun.weight + AllClassE.bron.weight + AllArg.trash + AllArg.parts;
		// This perk replaces the formula entirely; for example, lvl 4 gives a limit of 10
		// regardless of power, bag or hunger.
		if (AllArg.perk == "Дитя радиации") {
			AllArg.maxweight = 6 + AllArg.lvl;
		}
		// 20 minus the four stats plus one point per level. For example, stats 5, 5, 4 and 3 at
		// pointLVL 2 leave 5.
		AllArg.all = 20 - AllArg.power - AllArg.intellekt - AllArg.charizma - AllArg.luck + AllArg.pointLVL;
	}

	public void researchWasteland () {
		// A day passes only when not overloaded, but the hunger and death checks after the else
		// run either way.
		if (AllArg.weight <= AllArg.maxweight) {
			AllArg.day++;
			AllArg.pokaz++;
			// pokaz counts days, so an ad is attempted on every eleventh day. The counter resets
			// even when no ad is ready.
			if (AllArg.pokaz > 10) {
				if (Advertisement.IsReady()) {
					Advertisement.Show ();
				}
				AllArg.pokaz = 0;
			}
			// Unity's integer Random.Range excludes its upper bound, so this rolls 1 or 2.
			// Example: hp 100, roll 2, lvl 3, rads 4 and armor 3 end at 100 - 2 - 1 - 4 + 3 = 96.
			RandomX = Random.Range (1, 3);
			AllArg.hp = AllArg.hp - RandomX - AllArg.lvl / 3;

			AllArg.hp -= AllArg.rads;
			AllArg.hp += AllClassE.bron.arm;
			// Without "Дитя радиации", radiation grows by 0 or 1 a day. With it, radiation stays
			// put but 4 extra hp is lost.
			if (AllArg.perk != "Дитя радиации") {
				RandomX = Random.Range (0, 2);
				AllArg.rads += RandomX;
			}


			if (AllArg.perk == "Дитя радиации") {
				AllArg.hp -= 4;
			}


			// Hunger grows by 1 to 4, plus 3 for "Тяжеловес" or 8 for "Гурман".
			RandomX = Random.Range (1, 5);
			AllArg.hungry += RandomX;

			if (AllArg.perk == "Тяжеловес") {
				AllArg.hungry += 3;
			}
			if (AllArg.perk == "Гурман") {
				AllArg.hungry += 8;
			}

			// Rolls 1 to 15, giving one trash on 1 and one weapon part on 2, each a 1 in 15
			// chance.
			RandomX = Random.Range (1, 16);
			if (RandomX == 1) {
				AllArg.trash += 1;
			}
			if (RandomX == 2) {
				AllArg.parts += 1;
			}

			// Caps scale with weapon damage and level; for example, dmg 9 and lvl 0 roll 9 to 14,
			// and then luck is added.
			RandomX = Random.Range (6 + AllClassE.gun.dmg () / 3, 12 + AllArg.lvl + AllClassE.gun.dmg () / 3);
			AllArg.cups = AllArg.cups + RandomX + AllArg.luck;

			// Integer division: intellekt 5 adds 5 + 2 = 7 experience.
			AllArg.expr = AllArg.expr + 5 + AllArg.intellekt / 2;

			// "Мозговитый" trades 4 caps for 8 + intellekt/2 more experience. "Путешественник"
			// gains 1 experience and 4 caps at a cost of 2 hp and 1 radiation.
			if (AllArg.perk == "Мозговитый") {
				AllArg.expr = AllArg.expr + 8 + AllArg.intellekt / 2;
				AllArg.cups -= 4;
			}

			if (AllArg.perk == "Путешественник") {
				AllArg.expr += 1;
				AllArg.cups += 4;
				AllArg.hp -= 2;
				AllArg.rads += 1;
			}


			// Reputation drifts one step toward zero each day.
			if (AllArg.rep > 0) {
				AllArg.rep--;
			}
			if (AllArg.rep < 0) {
				AllArg.rep++;
			}

			// a shifts every range by rep/5: down for the first five prices, up for trash and
			// parts. Charisma moves only the upper end. For example, rep 10 and charizma 2 roll
			// cellEda with rand(38, 71), giving 38 to 70.
			int a = AllArg.rep / 5;
			int b = AllArg.charizma;
			AllArg.cellEda = rand (40 - a, 75 - a - b * 2);
			AllArg.cellWater = rand (50 - a, 90 - a - b * 2);
			AllArg.cellCola = rand (160 - a, 240 - a - b * 3);
			AllArg.cellMed = rand (150 - a, 220 - a - b * 3);
			AllArg.cellFilter = rand (40 - a, 80 - a - b * 2);
			AllArg.cellTrash = rand (50 + a, 80 + a + b * 2);
			AllArg.cellParts = rand (50 + a, 80 + a + b * 2);

			gameObject.GetComponent<AudioSource> ().clip = soundButton;
			gameObject.GetComponent<AudioSource> ().Play ();

			if (AllArg.hp < 20) {
				messager ("Вы скоро умрёте");
			}

		} else {
			messager ("Вы перегружены");
		}

		// These checks run even when overloaded. Above 360 hunger only warns, while hunger above
		// 400 or hp at or below zero loads youLose.
		if (AllArg.hungry > 360) {
			messager ("Вы можете умереть от голода");
		}
		if (AllArg.hp <= 0) {
			SceneManager.LoadScene ("youLose");
		}
		if (AllArg.hungry > 400) {
			SceneManager.LoadScene ("youLose");
		}

	}

	public void pipboyScene () {
		SceneManager.LoadScene ("pipboy");
		gameObject.GetComponent<AudioSource> ().clip = soundButton;
		gameObject.GetComponent<AudioSource> ().Play ();
    }

	public void gunScene () {
		SceneManager.LoadScene ("GunShop");
		gameObject.GetComponent<AudioSource> ().clip = soundButton;
		gameObject.GetComponent<AudioSource> ().Play ();
	}

	public void wearScene() {
		SceneManager.LoadScene ("WearShop");
		gameObject.GetComponent<AudioSource> ().clip = soundButton;
		gameObject.GetComponent<AudioSource> ().Play ();
	}

	public void FarLand () {
		SceneManager.LoadScene ("FarLand");
		gameObject.GetComponent<AudioSource> ().clip = soundButton;
		gameObject.GetComponent<AudioSource> ().Play ();
	}

	public void habScene () {
		SceneManager.LoadScene ("Hab");
		gameObject.GetComponent<AudioSource> ().clip = soundButton;
		gameObject.GetComponent<AudioSource> ().Play ();
	}

	public void perksScene() {
		SceneManager.LoadScene ("Perks");
		gameObject.GetComponent<AudioSource> ().clip = soundButton;
		gameObject.GetComponent<AudioSource> ().Play ();
	}

	public void helperScene() {
		SceneManager.LoadScene ("Helper");
		gameObject.GetComponent<AudioSource> ().clip = soundButton;
		gameObject.GetComponent<AudioSource> ().Play ();
	}

	public void caravanScene() {
		print (AllArg.caravanPurchased);
		// Buying costs 10000 caps and is saved to "savecaravanPurchased". The later checks read
		// the updated value, so a successful purchase loads caravanScene in the same call, and
		// only a still unpurchased caravan shows the caps message.
		if((AllArg.caravanPurchased == "Нет") & AllArg.cups >= 10000){
			AllArg.caravanPurchased = "Да";
			AllArg.cups -= 10000;
			caravanText.text = "Мой караван";
			PlayerPrefs.SetString ("savecaravanPurchased", AllArg.caravanPurchased);
		}
		if((AllArg.caravanPurchased == "Да")){
			SceneManager.LoadScene ("caravanScene");
		}
		if((AllArg.caravanPurchased == "Нет")){
			messager ("Недостаточно крышек");
		}
		gameObject.GetComponent<AudioSource> ().clip = soundButton;
		gameObject.GetComponent<AudioSource> ().Play ();
	}
		
	//*****************************************
	//****        НАСТРОЙКИ            ********
	//*****************************************

	public  void muteAudio () {
		// Toggles the global AudioListener pause. The button is opaque (alpha 255) with
		// soundSWITCHER 0 while sound plays, and dimmed to 120 with soundSWITCHER 1 while paused.
		if(AudioListener.pause){
			AudioListener.pause = false;
			AllArg.soundSWITCHER = 0;
			buttonSoundSWITCHER.GetComponent<Image> ().color = new Color(0f/255, 255f/255, 181f/255, 255f/255);
		} else {
			AudioListener.pause = true;
			AllArg.soundSWITCHER = 1;
			buttonSoundSWITCHER.GetComponent<Image> ().color = new Color(0f/255, 255f/255, 181f/255, 120f/255);
		}
	}
		
	public void settingsObjSWITCH() {
		// The int cast truncates the raised height 24.3 to 24, so this detects the raised panel.
		// Lowering it to 17 also deactivates musicPlayer, and raising it activates musicPlayer
		// again.
		if((int)settingsObj.transform.position.y == 24){
			settingsObj.transform.position = new Vector3(0, 17, 94);
			musicPlayer.SetActive (false);
		} else {
			settingsObj.transform.position = new Vector3(0, 24.3f, 94);
			musicPlayer.SetActive (true);
		}
	}

	public void musicPlayerSWITCH() {
		// Mirrors settingsObjSWITCH with the two panels swapped, so lowering the music player
		// deactivates settingsObj.
		if((int)musicPlayer.transform.position.y == 24){
			musicPlayer.transform.position = new Vector3(0, 17, 94);
			settingsObj.SetActive (false);
		} else {
			musicPlayer.transform.position = new Vector3(0, 24.3f, 94);
			settingsObj.SetActive (true);
		}
	}

	public void musicPlayerPlay() {
		// Flips mainSoundArg between 1 (button opaque) and 0 (button dimmed), and sets soundArg to
		// 1 in both cases.
		if(AllArg.mainSoundArg == 1){
			AllArg.soundArg = 1;
			AllArg.mainSoundArg = 0;
			musicPlayerOnButton.GetComponent<Image> ().color = new Color(0f/255, 255f/255, 181f/255, 120f/255);
		} else {
			AllArg.soundArg = 1;
			AllArg.mainSoundArg = 1;
			musicPlayerOnButton.GetComponent<Image> ().color = new Color(0f/255, 255f/255, 181f/255, 255f/255);
		}
	}

	public void plusSoundNumber() {
		// Track changes apply only while mainSoundArg is 0. Numbers wrap within 1 to 6, so 6 plus
		// one gives 1 and 1 minus one gives 6.
		if(AllArg.mainSoundArg == 0){
			AllArg.soundNumber ++;
			if(AllArg.soundNumber > 6){
				AllArg.soundNumber = 1;
			}
			AllArg.soundArg = 1;
		}
	}
	public void minusSoundNumber() {
		if(AllArg.mainSoundArg == 0){
			AllArg.soundNumber --;
			if(AllArg.soundNumber < 1){
				AllArg.soundNumber = 6;
			}
			AllArg.soundArg = 1;
		}
	}

	public void panelReklamaOnOff() {
		if(panelReklama.activeSelf){
			panelReklama.SetActive (false);
		} else {
			panelReklama.SetActive (true);
		}
	}

	public void reklamaOnOff () {
		// Any value other than "Да", including null, becomes "Да".
		if(AllArg.reklama == "Да"){
			AllArg.reklama = "Нет";
			reklamaT.text = "Реклама: OFF";
		} else {
			AllArg.reklama = "Да";
			reklamaT.text = "Реклама: ON";
		}
	}

	public void foner() {
		// A fonOff of 0 turns the background Animator off and dims the button; any other value
		// turns it on. The new value is saved on every call.
		if(fonOff == 0){
			fonOff = 1;
			fon.GetComponent<Animator> ().enabled = false;
			fonSWITCHER.GetComponent<Image> ().color = new Color(0f/255, 255f/255, 181f/255, 120f/255);
		} else {
			fonOff = 0;
			fon.GetComponent<Animator> ().enabled = true;
			fonSWITCHER.GetComponent<Image> ().color = new Color(0f/255, 255f/255, 181f/255, 255f/255);
		}
		PlayerPrefs.SetInt ("saveF", fonOff);
	}

	public void amunSWITCH() {
		if(amunObj.activeSelf){
			amunObj.SetActive (false);
		} else {
			amunObj.SetActive (true);
		}
	}

	public void vk() {
		Application.OpenURL("https://vk.com/example_studio");
	}

	public void playmarket() {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.ClickerWasteland");
	}

	public void pocket() {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.PocketFallout");
	}

	private void gunProfile() {
		gunT.text = (AllClassE.gun.quality + " " + AllClassE.gun.name + "(ДМГ:" + AllClassE.gun.dmg () + "//ВЕС:" + AllClassE.gun.weight + ")");

		// Qualities not listed here leave the label's current colour unchanged.
		if(AllClassE.gun.quality == "Легендарный"){ gunColor.GetComponent<Text>().color = new Color(251f/255, 0f/255, 255f/255);}
		if(AllClassE.gun.quality == "Крайне редкий"){ gunColor.GetComponent<Text>().color=new Color(0f/255, 213f/255, 255f/255);}
		if(AllClassE.gun.quality == "Редкий"){ gunColor.GetComponent<Text>().color = new Color(220f/255, 255f/255, 0f/255);}
		if(AllClassE.gun.quality == "Необычный"){ gunColor.GetComponent<Text>().color = new Color(144f/255, 255f/255, 255f/255);}
	}

	private void backpackProfile() {
		backpackT.text = ("Рюкзак: " + AllClassE.bag.name + "(+МАКСВЕС:" + AllClassE.bag.bagSlots + ")");
	}

	private void armorProfile() {
		armorT.text = ("Броня: " + AllClassE.bron.name + "(БРН:" + AllClassE.bron.arm + "//ВЕС:" + AllClassE.bron.weight + ")");
	}

	private void MyLevel () {
		// Maps experience to a level by fixed bands and sets pointLVL equal to lvl. For example,
		// 500 experience falls in 440 to 967 and gives level 2. Negative experience, or 60000 and
		// above, matches no band and keeps the previous level.
		if(0 <= AllArg.expr && AllArg.expr < 200){
			AllArg.lvl = 0;
			AllArg.pointLVL = 0;
		}
		if(200 <= AllArg.expr && AllArg.expr < 440){
			AllArg.lvl = 1;
			AllArg.pointLVL = 1;
		}
		if(440 <= AllArg.expr && AllArg.expr < 968){
			AllArg.lvl = 2;
			AllArg.pointLVL = 2;
		}
		if(968 <= AllArg.expr && AllArg.expr < 2129){
			AllArg.lvl = 3;
			AllArg.pointLVL = 3;
		}
		if(2129 <= AllArg.expr && AllArg.expr < 3832){
			AllArg.lvl = 4;
			AllArg.pointLVL = 4;
		}
		if(3832 <= AllArg.expr && AllArg.expr < 6897){
			AllArg.lvl = 5;
			AllArg.pointLVL = 5;
		}
		if(6897 <= AllArg.expr && AllArg.expr < 8276){
			AllArg.lvl = 6;
			AllArg.pointLVL = 6;
		}
		if(8276 <= AllArg.expr && AllArg.expr < 9931){
			AllArg.lvl = 7;
			AllArg.pointLVL = 7;
		}
		if(9931 <= AllArg.expr && AllArg.expr < 11917){
			AllArg.lvl = 8;
			AllArg.pointLVL = 8;
		}
		if(11917 <= AllArg.expr && AllArg.expr < 14300){
			AllArg.lvl = 9;
			AllArg.pointLVL = 9;
		}
		if(14300 <= AllArg.expr && AllArg.expr < 17160){
			AllArg.lvl = 10;
			AllArg.pointLVL = 10;
		}
		if(17160 <= AllArg.expr && AllArg.expr < 20592){
			AllArg.lvl = 11;
			AllArg.pointLVL = 11;
		}
		if(20592 <= AllArg.expr && AllArg.expr < 24710){
			AllArg.lvl = 12;
			AllArg.pointLVL = 12;
		}
		if(24710 <= AllArg.expr && AllArg.expr < 29652){
			AllArg.lvl = 13;
			AllArg.pointLVL = 13;
		}
		if(29652 <= AllArg.expr && AllArg.expr < 31134){
			AllArg.lvl = 14;
			AllArg.pointLVL = 14;
		}
		if(31134 <= AllArg.expr && AllArg.expr < 32617){
			AllArg.lvl = 15;
			AllArg.pointLVL = 15;
		}
		if(32617 <= AllArg.expr && AllArg.expr < 35900){
			AllArg.lvl = 16;
			AllArg.pointLVL = 16;
		}
		if(35900 <= AllArg.expr && AllArg.expr < 40000){
			AllArg.lvl = 17;
			AllArg.pointLVL = 17;
		}
		if(40000 <= AllArg.expr && AllArg.expr < 45000){
			AllArg.lvl = 18;
			AllArg.pointLVL = 18;
		}
		if(45000 <= AllArg.expr && AllArg.expr < 52000){
			AllArg.lvl = 19;
			AllArg.pointLVL = 19;
		}
		if(52000 <= AllArg.expr && AllArg.expr < 60000){
			AllArg.lvl = 20;
			AllArg.pointLVL = 20;
		}
	}

	public  void messager(string t ){
		messageText.text = t;
		// Deactivating before activating restarts the message object's enable-time behaviour even
		// when it is already showing.
		messageObj.SetActive(false);
		messageObj.SetActive(true);
	}
	
		/// <summary>
		/// Wrapper over Random.Range with an exclusive upper bound, used for the daily price rolls.
		/// </summary>
		int rand(int i, int b){
			return Random.Range (i, b);
		}
}
