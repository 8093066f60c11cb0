/*
 * Runs the caravan screen: the player turns cups and trash into cargo, buys cheaper cargo recipes
 * and more storage, loads up to five cargo boxes, fills five team slots with guards or dealers,
 * and sends the caravan for a cups payout. Every counter lives in static AllArg fields. The button
 * handlers change those fields, and most of them then call upload to redraw the labels from them.
 * Start runs cleanArg, then the PlayerPrefs load, then upload. The create and upgrade handlers
 * save at once, while StartMoveCaravan writes its own keys after settling a trip and then clears
 * the loaded-cargo and team counters.
 */
using UnityEngine;
using UnityEngine.UI;


public class CaravanScript : MonoBehaviour {


	public AudioClip sound1;//1 - зеленый звук  2 - красный
	public AudioClip sound2;


	/// <summary>
	/// These sprites are compared by reference to read a slot's state. sprCargo marks a loaded box
	/// and sprPlus an empty slot, while sprSecurity and sprDealer mark team roles.
	/// </summary>
	public Sprite sprCargo, sprPlus, sprSecurity, sprDealer;//Груз


	/// <summary>
	/// These are the five cargo slot buttons. Their Image sprite is the only record of whether each
	/// slot holds a box, and Cargo1 to Cargo5 read and flip it.
	/// </summary>
	public GameObject CargoObj1;
	public GameObject CargoObj2;
	public GameObject CargoObj3;
	public GameObject CargoObj4;
	public GameObject CargoObj5;

	/// <summary>
	/// These are the five team slot buttons. Their sprite is their state, in the same way as the
	/// cargo slots, and teamText1 to teamText5 show the role name beside each.
	/// </summary>
	public GameObject teamObj1;
	public GameObject teamObj2;
	public GameObject teamObj3;
	public GameObject teamObj4;
	public GameObject teamObj5;
	public Text teamMyNameText; //Мое имя в карточке
	public Text teamText1;
	public Text teamText2;
	public Text teamText3;
	public Text teamText4;
	public Text teamText5;

	/// <summary>
	/// MainObject1 and MainObject2 are the two tabs swapped by StartCreateCargo and StartCaravan.
	/// MainObject3 is turned on only by StartMoveCaravan.
	/// </summary>
	public GameObject MainObject1, MainObject2, MainObject3;

	public Text moveSlotText; //картонка (х/5)  перевозимый груз
	public Text cupsText;      //крышки + -
	public Text trashText;    //мусор  + -

	public Text cargoText;
	public Text cargoText_2;


	public Text upgradeText1;
	public Text upgradeText2;
	public Text upgradeText3;


	public Text createCargoText;
	public Text teamText;
	public Text storageText;

	/// <summary>
	/// These are hidden together with backButton once a trip starts, so the report screen cannot be
	/// left through them.
	/// </summary>
	public GameObject createBut;
	public GameObject moveBut;

	public GameObject createButTEXTOBJ;
	public GameObject moveButTEXTOBJ;



	/// <summary>
	/// upload shows this only while at least one box is loaded.
	/// </summary>
	public GameObject moveBut_Main;

	public GameObject backButton;

	/// <summary>
	/// Flashed when an empty slot is tapped while storage holds no cargo.
	/// </summary>
	public GameObject noOnStorage;


	//Report
	public Text reportText0;
	/// <summary>
	/// Together with the story line in reportText0, these show in order: boxes delivered, gross
	/// income, guard pay, dealer pay and net cups gained.
	/// </summary>
	public Text reportText1;
	public Text reportText2;
	public Text reportText3;
	public Text reportText4;
	public Text reportText5;

	/// <summary>
	/// Used twice per trip. In the bad branch it first picks the outcome index, and then it is
	/// overwritten with the dealer bonus.
	/// </summary>
	int RandomX;



	/// <summary>
	/// cleanArg runs before the load, and the load then overwrites caravanCargo with the saved
	/// count. That saved count already includes any boxes that were loaded when saving, so none are
	/// lost.
	/// </summary>
	void Start () {
		teamMyNameText.text = AllArg.myName + "";

		cleanArg ();
		loadTheGame_Caravan();
		upload();
		MainObject1.SetActive (true);
		MainObject2.SetActive (false);
		createButTEXTOBJ.GetComponent<Text>().color = new Color (0,1,0.7254902f,0.54901963f);
		moveButTEXTOBJ.GetComponent<Text>().color = new Color (0,1,0.7254902f,1);
	}


	#region Кнопки


	public void createCargo () { //создание карточки
		// Boxes sitting in the slots still take up storage. For example, with 8 stored, 1 loaded
		// and 10 slots, the test is 9 < 10 and one more box can be made. When storage is full,
		// nothing happens and no sound plays.
		if (AllArg.caravanCargo + AllArg.caravanMoveSlot < AllArg.caravanStorage_AllSlot) {
			// The non-short-circuit & evaluates both checks. Both prices must be covered before
			// anything is deducted, so a failed check spends nothing.
			if (AllArg.cups >= AllArg.caravanCargo_PurchasedCups & AllArg.trash >= AllArg.caravanCargo_PurchasedTrash) {
				AllArg.cups -= AllArg.caravanCargo_PurchasedCups;
				AllArg.trash -= AllArg.caravanCargo_PurchasedTrash;
				AllArg.caravanCargo += 1;
				sounder1();
			} else {
				sounder2();
				
			}
		
		} 
		// Saving and redrawing happen on every press, even when nothing changed.
		saveTheGame_Caravan();
		upload();
	}
	public void upgradeCraftCargo_Money () {
		if (AllArg.cups >= 5000) {
			// Starting from the default 500, each purchase takes 50 off the cups price: 500, 450
			// and on down to 100. That is 8 purchases, after which the check fails and only the
			// red sound plays.
			if (AllArg.caravanCargo_PurchasedCups > 100) {
				AllArg.cups -= 5000;
				AllArg.caravanCargo_PurchasedCups -= 50;
				sounder1();
			} else {
				sounder2();
			}
		} else {
			sounder2();

		}
		saveTheGame_Caravan();
		upload();
	}
	public void upgradeCraftCargo_Trash () {
		// This upgrade is paid in cups, not trash.
		if (AllArg.cups >= 5000) {

			// The trash price drops by 1 per purchase, from the default 10 to the floor of 5,
			// which takes 5 purchases.
			if (AllArg.caravanCargo_PurchasedTrash > 5) {
				AllArg.cups -= 5000;
				AllArg.caravanCargo_PurchasedTrash -= 1;
				sounder1();
			} else {
				sounder2();
			}		
		} else {
			sounder2();

		}
		saveTheGame_Caravan();
		upload();
	}






	public void upgradeStorageSlot () {
		if (AllArg.cups >= 2000) {
			// From the default 10 slots, 40 purchases reach the cap of 50. At the cap, with enough
			// cups, nothing changes and no sound plays.
			if (AllArg.caravanStorage_AllSlot < 50) {
				AllArg.cups -= 2000;
				AllArg.caravanStorage_AllSlot += 1;
				sounder1();
			}
		} else {
			sounder2();

		}
		saveTheGame_Caravan();
		upload();
	}




	#endregion

	//Обновление информации о количестве грузов, хлама, крышек
	public void upload () { 
		cupsText.text = "" + AllArg.cups;
		// The maximum-upgrade labels are set only when a value equals its exact cap, and they are
		// never cleared here.
		if (AllArg.caravanCargo_PurchasedCups == 100) {
			upgradeText1.text = "Улучшено максимально";
		}
		if (AllArg.caravanCargo_PurchasedTrash == 5) {
			upgradeText2.text = "Улучшено максимально";
		}
		if (AllArg.caravanStorage_AllSlot == 50) {
			upgradeText3.text = "Улучшено максимально";
		}

		// The send button is shown only while at least one box is loaded.
		if (AllArg.caravanMoveSlot > 0) {
			moveBut_Main.SetActive(true);
		}

		if (AllArg.caravanMoveSlot == 0) {
			moveBut_Main.SetActive(false);
		}

		trashText.text = "" + AllArg.trash;
		cargoText.text = "" + AllArg.caravanCargo;
		cargoText_2.text = "На складе " + AllArg.caravanCargo;
		// The +1 counts the player. For example, 2 guards and 1 dealer show as 4/6.
		teamText.text = ("Команда (" + (AllArg.caravanDealer + AllArg.caravanSecurity + 1) + "/6)");
		storageText.text = ("" + AllArg.caravanCargo + "/" + AllArg.caravanStorage_AllSlot);
		// This label shows the current recipe price, so it follows each upgrade.
		createCargoText.text = ("" + AllArg.caravanCargo_PurchasedTrash + " хлама и " + AllArg.caravanCargo_PurchasedCups + " крышек) => (1 груз)");
	}



	#region Переключения
	/// <summary>
	/// The label of the tab being shown gets the lower alpha, and the other tab's label is set to
	/// full alpha.
	/// </summary>
	public void StartCreateCargo () {
		MainObject1.SetActive (true);
		MainObject2.SetActive (false);
		createButTEXTOBJ.GetComponent<Text>().color = new Color (0,1,0.7254902f,0.54901963f);
		moveButTEXTOBJ.GetComponent<Text>().color = new Color (0,1,0.7254902f,1);

		sounder1();
	}

	public void StartCaravan () { 
		MainObject1.SetActive (false);
		MainObject2.SetActive (true);
		createButTEXTOBJ.GetComponent<Text>().color = new Color (0,1,0.7254902f,1);
		moveButTEXTOBJ.GetComponent<Text>().color = new Color (0,1,0.7254902f,0.54901963f);
		sounder1();
	}
	#endregion


	/// <summary>
	/// Settles a trip in one call. It compares the number of guards with the number of loaded
	/// boxes, picks an outcome, fills the report, pays the net result into cups, consumes the
	/// loaded boxes and resets the team.
	/// </summary>
	public void StartMoveCaravan () {//Отправление каравана
		MainObject1.SetActive (false);
		MainObject2.SetActive (false);
		MainObject3.SetActive (true);

		createBut.SetActive (false);
		moveBut.SetActive (false);
		backButton.SetActive (false);

		// A non-negative result means every box has at least one guard, so the trip always
		// succeeds. A negative result is the shortfall of guards.
		AllArg.caravanFail = AllArg.caravanSecurity - AllArg.caravanMoveSlot;//Сравниваем байтики охраны и ограничение по перевозимому грузу
		if (AllArg.caravanFail >= 0) {//Хороший вариант
			print ("Хороший вариант");
			reportText0.text = "Груз успешно доставлен";
			reportText1.text = ("" + AllArg.caravanMoveSlot);
			// Random.Range with ints excludes its maximum, so 1 dealer adds 200 to 399 cups. With
			// no dealers, Range(0, 0) returns 0.
			RandomX = Random.Range (AllArg.caravanDealer * 200, AllArg.caravanDealer * 400);
			reportText2.text = ("" + (AllArg.caravanMoveSlot * 1000 + RandomX) + " кр.");
			reportText3.text = ("" + (AllArg.caravanSecurity * 200) + " кр.");
			reportText4.text = ("" + (AllArg.caravanDealer * 200) + " кр.");
			reportText5.text = ("" + ((AllArg.caravanMoveSlot * 1000 + RandomX) - ((AllArg.caravanSecurity * 200) + AllArg.caravanDealer * 200)) + " кр.");
			// Net equals gross minus 200 per guard and 200 per dealer. For example, 2 boxes, 3
			// guards, 1 dealer and a bonus of 300 give 2300 - 800 = 1500 cups.
			AllArg.cups += (((AllArg.caravanMoveSlot * 1000) + RandomX) - ((AllArg.caravanSecurity * 200) + AllArg.caravanDealer * 200));
		} else if (AllArg.caravanFail < 0) {//Плохой вариант 6 случайностей 
			// The index runs from 0 up to the shortfall inclusive. So 5 boxes with no guards give
			// 0 to 5, while 3 boxes with 1 guard give 0 to 2. A larger shortfall opens more
			// outcomes.
			RandomX = Random.Range (0, -AllArg.caravanFail + 1); //+1
			print ("Плохой вариант");
			// Outcome 0 pays in full, the same as a well-guarded trip; only the story differs.
			if (RandomX == 0) {//1st
				reportText0.text = "Во время перевозки у нас возникли небольшие проблемы. Группа рейдеров напала на нас у входа в город, но мы быстро разобрались. Груз доставлен.";
				reportText1.text = ("" + AllArg.caravanMoveSlot);
				RandomX = Random.Range (AllArg.caravanDealer * 200, AllArg.caravanDealer * 400);
				reportText2.text = ("" + (AllArg.caravanMoveSlot * 1000 + RandomX) + " кр."); 
				reportText3.text = ("" + (AllArg.caravanSecurity * 200) + " кр."); 
				reportText4.text = ("" + (AllArg.caravanDealer * 200) + " кр."); 
				reportText5.text = ("" + ((AllArg.caravanMoveSlot * 1000 + RandomX) - ((AllArg.caravanSecurity * 200) + AllArg.caravanDealer * 200)) + " кр."); 

				AllArg.cups += (((AllArg.caravanMoveSlot * 1000) + RandomX) - ((AllArg.caravanSecurity * 200) + AllArg.caravanDealer * 200));
			}

			else if (RandomX == 1) {//2st

				// Outcome 1 loses one box: income is counted for moveSlot - 1 boxes, while wages
				// stay unchanged.
				reportText0.text = "На нас напали. Нам удалось отбить нападение, но один из ящиков с грузом был взорван."; 
				reportText1.text = ("" + (AllArg.caravanMoveSlot - 1));
				RandomX = Random.Range (AllArg.caravanDealer * 200, AllArg.caravanDealer * 400);
				reportText2.text = ("" + ((AllArg.caravanMoveSlot - 1) * 1000 + RandomX) + " кр."); 
				reportText3.text = ("" + (AllArg.caravanSecurity * 200) + " кр."); 
				reportText4.text = ("" + (AllArg.caravanDealer * 200) + " кр."); 
				reportText5.text = ("" + (((AllArg.caravanMoveSlot * 1000) - 1000 + RandomX) - ((AllArg.caravanSecurity * 200) + AllArg.caravanDealer * 200)) + " кр."); 

				AllArg.cups += ((((AllArg.caravanMoveSlot * 1000) - 1000) + RandomX) - ((AllArg.caravanSecurity * 200) + AllArg.caravanDealer * 200));
					
			}

			else if (RandomX == 2 & AllArg.caravanSecurity != 1) {//3-2
				// Outcome 2 with a guard count other than 1 is the same lost-box result as outcome
				// 1.
				reportText0.text = "На нас напали. Нам удалось отбить нападение, но один из ящиков с грузом был взорван."; 
				reportText1.text = ("" + (AllArg.caravanMoveSlot - 1));
				RandomX = Random.Range (AllArg.caravanDealer * 200, AllArg.caravanDealer * 400);
				reportText2.text = ("" + ((AllArg.caravanMoveSlot - 1) * 1000 + RandomX) + " кр."); 
				reportText3.text = ("" + (AllArg.caravanSecurity * 200) + " кр."); 
				reportText4.text = ("" + (AllArg.caravanDealer * 200) + " кр."); 
				reportText5.text = ("" + (((AllArg.caravanMoveSlot * 1000) - 1000 + RandomX) - ((AllArg.caravanSecurity * 200) + AllArg.caravanDealer * 200)) + " кр."); 

				AllArg.cups += ((((AllArg.caravanMoveSlot * 1000) - 1000) + RandomX) - ((AllArg.caravanSecurity * 200) + AllArg.caravanDealer * 200));
			}

			else if (RandomX == 2 & AllArg.caravanSecurity == 1) { //4st
				reportText0.text = "На нас напали. Нам удалось отбить нападение, но один из ящиков с грузом был взорван. Охранник был убит, его доля возвращается к нам в карман."; 
				reportText1.text = ("" + (AllArg.caravanMoveSlot - 1));
				RandomX = Random.Range (AllArg.caravanDealer * 200, AllArg.caravanDealer * 400);
				reportText2.text = ("" + ((AllArg.caravanMoveSlot - 1) * 1000 + RandomX) + " кр."); 
				reportText3.text = ("" + (AllArg.caravanSecurity * 200 - 200) + " кр."); 
				reportText4.text = ("" + (AllArg.caravanDealer * 200) + " кр."); 
				reportText5.text = ("" + (((AllArg.caravanMoveSlot * 1000) - 1000 + RandomX) - ((AllArg.caravanSecurity * 200 - 200) + AllArg.caravanDealer * 200)) + " кр."); 

				AllArg.cups += ((((AllArg.caravanMoveSlot * 1000) - 1000) + RandomX) - ((AllArg.caravanSecurity * 200 - 200) + AllArg.caravanDealer * 200));
			}

			else if ((RandomX == 3 || RandomX == 4) & AllArg.caravanDealer > 0 & AllArg.caravanSecurity > 0) {//5st
				reportText0.text = "Вся твоя команда оказалась простой шайкой мошенников. Они вырубили и связали тебя. В их планы входило продать тебя в рабство, к счастью тебе удалось сбежать."; 
				reportText1.text = ("" + 0);
				RandomX = Random.Range (AllArg.caravanDealer * 200, AllArg.caravanDealer * 400);
				reportText2.text = ("" + 0 + " кр."); 
				reportText3.text = ("" + 0 + " кр."); 
				reportText4.text = ("" + 0 + " кр."); 
				reportText5.text = ("" + 0 + " кр."); 
					
			}

			else if (RandomX == 3 & (AllArg.caravanDealer == 0 || AllArg.caravanSecurity == 0)) {//6st
				reportText0.text = "Груз успешно доставлен."; 
				reportText1.text = ("" + AllArg.caravanMoveSlot);
				RandomX = Random.Range (AllArg.caravanDealer * 200, AllArg.caravanDealer * 400);
				reportText2.text = ("" + (AllArg.caravanMoveSlot * 1000 + RandomX) + " кр."); 
				reportText3.text = ("" + (AllArg.caravanSecurity * 200) + " кр."); 
				reportText4.text = ("" + (AllArg.caravanDealer * 200) + " кр."); 
				reportText5.text = ("" + ((AllArg.caravanMoveSlot * 1000 + RandomX) - ((AllArg.caravanSecurity * 200) + AllArg.caravanDealer * 200)) + " кр."); 

				AllArg.cups += (((AllArg.caravanMoveSlot * 1000) + RandomX) - ((AllArg.caravanSecurity * 200) + AllArg.caravanDealer * 200));
			}
	
			else if (RandomX == 4 & (AllArg.caravanDealer == 0 || AllArg.caravanSecurity == 0)) {//7st
				reportText0.text = "Груз успешно доставлен."; 
				reportText1.text = ("" + AllArg.caravanMoveSlot);
				RandomX = Random.Range (AllArg.caravanDealer * 200, AllArg.caravanDealer * 400);
				reportText2.text = ("" + (AllArg.caravanMoveSlot * 1000 + RandomX) + " кр."); 
				reportText3.text = ("" + (AllArg.caravanSecurity * 200) + " кр."); 
				reportText4.text = ("" + (AllArg.caravanDealer * 200) + " кр."); 
				reportText5.text = ("" + ((AllArg.caravanMoveSlot * 1000 + RandomX) - ((AllArg.caravanSecurity * 200) + AllArg.caravanDealer * 200)) + " кр."); 
	
				AllArg.cups += (((AllArg.caravanMoveSlot * 1000) + RandomX) - ((AllArg.caravanSecurity * 200) + AllArg.caravanDealer * 200));
			}

			else if (RandomX == 5) {//8st
				reportText0.text = "Во время перестрелки мы потеряли ящик с грузом."; 
				reportText1.text = ("" + (AllArg.caravanMoveSlot - 1));
				RandomX = Random.Range (AllArg.caravanDealer * 200, AllArg.caravanDealer * 400);
				reportText2.text = ("" + (AllArg.caravanMoveSlot * 1000 - 1000 + RandomX) + " кр."); 
				reportText3.text = ("" + (AllArg.caravanSecurity * 200) + " кр."); 
				reportText4.text = ("" + (AllArg.caravanDealer * 200) + " кр."); 
				reportText5.text = ("" + ((AllArg.caravanMoveSlot * 1000 - 1000 + RandomX) - ((AllArg.caravanSecurity * 200) + AllArg.caravanDealer * 200)) + " кр."); 

				AllArg.cups += (((AllArg.caravanMoveSlot * 1000 -1000) + RandomX) - ((AllArg.caravanSecurity * 200) + AllArg.caravanDealer * 200));
			}

			else if (RandomX == 6) {//9st
				reportText0.text = "Груз успешно доставлен."; 
				reportText1.text = ("" + AllArg.caravanMoveSlot);
				RandomX = Random.Range (AllArg.caravanDealer * 200, AllArg.caravanDealer * 400);
				reportText2.text = ("" + (AllArg.caravanMoveSlot * 1000 + RandomX) + " кр."); 
				reportText3.text = ("" + (AllArg.caravanSecurity * 200) + " кр."); 
				reportText4.text = ("" + (AllArg.caravanDealer * 200) + " кр."); 
				reportText5.text = ("" + ((AllArg.caravanMoveSlot * 1000 + RandomX) - ((AllArg.caravanSecurity * 200) + AllArg.caravanDealer * 200)) + " кр."); 

				AllArg.cups += (((AllArg.caravanMoveSlot * 1000) + RandomX) - ((AllArg.caravanSecurity * 200) + AllArg.caravanDealer * 200));
			}
		}
		print (AllArg.caravanCargo);
		// Loaded boxes were already taken out of caravanCargo when they were put in slots. Zeroing
		// this count therefore spends them in every outcome, including the robbery.
		AllArg.caravanMoveSlot = 0;

		// These keys are written directly rather than through saveTheGame_Caravan. Since moveSlot
		// is now 0, the cargo value saved equals the stored count.
		PlayerPrefs.SetInt ("savecaravancaravanCargo", AllArg.caravanCargo);

		PlayerPrefs.SetInt ("saveCups", AllArg.cups);
		PlayerPrefs.SetInt ("saveTrash", AllArg.trash);
		// With moveSlot already 0, cleanArg adds nothing back and only zeroes the team counts.
		cleanArg ();
		upload();
	}

	#region Обработка грузов

	/// <summary>
	/// Toggles a slot. A loaded slot returns its box to storage. An empty slot takes one box from
	/// storage if any remain, and otherwise the warning is flashed. The two counters always move in
	/// opposite directions, so their sum stays constant.
	/// </summary>
	public void Cargo1() {
		if (CargoObj1.GetComponent<Image>().sprite == sprCargo) {
			CargoObj1.GetComponent<Image>().sprite = sprPlus;
			AllArg.caravanCargo += 1;
			AllArg.caravanMoveSlot += -1;
		
		} else if (AllArg.caravanCargo > 0) {
			CargoObj1.GetComponent<Image>().sprite = sprCargo;
			AllArg.caravanCargo += -1;
			AllArg.caravanMoveSlot += 1;
		} else {
			// Turning the object off and then on makes Unity enable it again, even when it is
			// already showing.
			noOnStorage.SetActive (false);
			noOnStorage.SetActive (true);
		}
		sounder1 ();
		upload ();
		// Set after upload so the loaded count is current. Nothing here is saved, but
		// saveTheGame_Caravan counts loaded boxes as stored.
		moveSlotText.text = "Перевозимый груз (" + AllArg.caravanMoveSlot + "/5)";
	}



	public void Cargo2() {
		if (CargoObj2.GetComponent<Image>().sprite == sprCargo) {
			CargoObj2.GetComponent<Image>().sprite = sprPlus;
			AllArg.caravanCargo += 1;
			AllArg.caravanMoveSlot += -1;
		} else if (AllArg.caravanCargo > 0) {
			CargoObj2.GetComponent<Image>().sprite = sprCargo;
			AllArg.caravanCargo += -1;
			AllArg.caravanMoveSlot += 1;
		} else {
			noOnStorage.SetActive (false);
			noOnStorage.SetActive (true);
		}
		sounder1 ();
		upload ();
		moveSlotText.text = "Перевозимый груз (" + AllArg.caravanMoveSlot + "/5)";
	}


	public void Cargo3() {
		if (CargoObj3.GetComponent<Image>().sprite == sprCargo) {
			CargoObj3.GetComponent<Image>().sprite = sprPlus;
			AllArg.caravanCargo += 1;
			AllArg.caravanMoveSlot += -1;
		} else if (AllArg.caravanCargo > 0) {
			CargoObj3.GetComponent<Image>().sprite = sprCargo;
			AllArg.caravanCargo += -1;
			AllArg.caravanMoveSlot += 1;
		} else {
			noOnStorage.SetActive (false);
			noOnStorage.SetActive (true);
		}
		sounder1 ();
		upload ();
		moveSlotText.text = "Перевозимый груз (" + AllArg.caravanMoveSlot + "/5)";
	}



	public void Cargo4() {
		if (CargoObj4.GetComponent<Image>().sprite == sprCargo) {
			CargoObj4.GetComponent<Image>().sprite = sprPlus;
			AllArg.caravanCargo += 1;
			AllArg.caravanMoveSlot += -1;
		} else if (AllArg.caravanCargo > 0) {
			CargoObj4.GetComponent<Image>().sprite = sprCargo;
			AllArg.caravanCargo += -1;
			AllArg.caravanMoveSlot += 1;
		} else {
			noOnStorage.SetActive (false);
			noOnStorage.SetActive (true);
		}
		sounder1 ();
		upload ();
		moveSlotText.text = "Перевозимый груз (" + AllArg.caravanMoveSlot + "/5)";
	}

	public void Cargo5() {
		if (CargoObj5.GetComponent<Image>().sprite == sprCargo) {
			CargoObj5.GetComponent<Image>().sprite = sprPlus;
			AllArg.caravanCargo += 1;
			AllArg.caravanMoveSlot += -1;
		} else if (AllArg.caravanCargo > 0) {
			CargoObj5.GetComponent<Image>().sprite = sprCargo;
			AllArg.caravanCargo += -1;
			AllArg.caravanMoveSlot += 1;
		} else {
			noOnStorage.SetActive (false);
			noOnStorage.SetActive (true);
		}
		sounder1 ();
		upload ();
		moveSlotText.text = "Перевозимый груз (" + AllArg.caravanMoveSlot + "/5)";
	}

#endregion
	#region Обработка человеков


	/// <summary>
	/// Each press cycles the slot from empty to guard, then to dealer, then back to empty, keeping
	/// the guard and dealer counters equal to the number of slots showing each role. A sprite that
	/// matches none of the three is left as it is, but the sound still plays.
	/// </summary>
	public void human1 () {
		if (teamObj1.GetComponent<Image>().sprite == sprPlus) {//Иконка "+"
			teamObj1.GetComponent<Image>().sprite = sprSecurity;//Охранник
			teamText1.text = "Охранник";
			AllArg.caravanSecurity += 1;
		} else if (teamObj1.GetComponent<Image>().sprite == sprSecurity) {//Охранник
			teamObj1.GetComponent<Image>().sprite = sprDealer;//Торговец 
			teamText1.text = "Торговец";
			AllArg.caravanSecurity += -1;
			AllArg.caravanDealer += 1;

		} else if (teamObj1.GetComponent<Image>().sprite == sprDealer) {//Торговец
			teamObj1.GetComponent<Image>().sprite = sprPlus; //Иконка "+"
			teamText1.text = "";
			AllArg.caravanDealer += -1;
		}
		sounder1 ();
		upload ();

	}





	public void human2 () {
		if (teamObj2.GetComponent<Image>().sprite == sprPlus) {
			teamObj2.GetComponent<Image>().sprite = sprSecurity;
			teamText2.text = "Охранник";
			AllArg.caravanSecurity += 1;
		} else if (teamObj2.GetComponent<Image>().sprite == sprSecurity) {
			teamObj2.GetComponent<Image>().sprite = sprDealer; 
			teamText2.text = "Торговец";
			AllArg.caravanSecurity += -1;
			AllArg.caravanDealer += 1;

		} else if (teamObj2.GetComponent<Image>().sprite == sprDealer) {
			teamObj2.GetComponent<Image>().sprite = sprPlus; 
			teamText2.text = "";
			AllArg.caravanDealer += -1;
		}
		sounder1 ();
		upload ();
	}






	public void human3 () {
		if (teamObj3.GetComponent<Image>().sprite == sprPlus) {
			teamObj3.GetComponent<Image>().sprite = sprSecurity;
			teamText3.text = "Охранник";
			AllArg.caravanSecurity += 1;
		} else if (teamObj3.GetComponent<Image>().sprite == sprSecurity) {
			teamObj3.GetComponent<Image>().sprite = sprDealer; 
			teamText3.text = "Торговец";
			AllArg.caravanSecurity += -1;
			AllArg.caravanDealer += 1;

		} else if (teamObj3.GetComponent<Image>().sprite == sprDealer) {
			teamObj3.GetComponent<Image>().sprite = sprPlus; 
			teamText3.text = "";
			AllArg.caravanDealer += -1;
		}
		sounder1 ();
		upload ();
	}




	public void human4 () {
		if (teamObj4.GetComponent<Image>().sprite == sprPlus) {
			teamObj4.GetComponent<Image>().sprite = sprSecurity;
			teamText4.text = "Охранник";
			AllArg.caravanSecurity += 1;
		} else if (teamObj4.GetComponent<Image>().sprite == sprSecurity) {
			teamObj4.GetComponent<Image>().sprite = sprDealer; 
			teamText4.text = "Торговец";
			AllArg.caravanSecurity += -1;
			AllArg.caravanDealer += 1;

		} else if (teamObj4.GetComponent<Image>().sprite == sprDealer) {
			teamObj4.GetComponent<Image>().sprite = sprPlus; 
			teamText4.text = "";
			AllArg.caravanDealer += -1;
		}
		sounder1 ();
		upload ();
	}


	public void human5 () {
		if (teamObj5.GetComponent<Image>().sprite == sprPlus) {
			teamObj5.GetComponent<Image>().sprite = sprSecurity;
			teamText5.text = "Охранник";
			AllArg.caravanSecurity += 1;
		} else if (teamObj5.GetComponent<Image>().sprite == sprSecurity) {
			teamObj5.GetComponent<Image>().sprite = sprDealer; 
			teamText5.text = "Торговец";
			AllArg.caravanSecurity += -1;
			AllArg.caravanDealer += 1;

		} else if (teamObj5.GetComponent<Image>().sprite == sprDealer) {
			teamObj5.GetComponent<Image>().sprite = sprPlus; 
			teamText5.text = "";
			AllArg.caravanDealer += -1;
		}
		sounder1 ();
		upload ();
	}

	#endregion

	/// <summary>
	/// Both methods need an AudioSource on this GameObject. Each swaps the clip before Play, so a
	/// sound already playing is cut off.
	/// </summary>
	void sounder1 () { //Проигрывание звука
		gameObject.GetComponent<AudioSource>().clip = sound1;
		gameObject.GetComponent<AudioSource>().Play();}
	void sounder2 () {
		gameObject.GetComponent<AudioSource>().clip = sound2;
		gameObject.GetComponent<AudioSource>().Play();}



	/// <summary>
	/// Returns any loaded boxes to storage and zeroes the trip and team counters. The slot sprites
	/// are not touched.
	/// </summary>
	public void cleanArg () {
		if (AllArg.caravanMoveSlot > 0) {
			AllArg.caravanCargo += AllArg.caravanMoveSlot;
		}
		AllArg.caravanFail = 0;
		AllArg.caravanSecurity = 0;
		AllArg.caravanDealer = 0;
		AllArg.caravanMoveSlot = 0;

	}





	#region Сохранение и загрузка 
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh save the three checks below
	/// fill in the starting prices and slot count. Upgrades never take these values below 100, 5 or
	/// 10, so a stored 0 can only mean no save.
	/// </summary>
	void loadTheGame_Caravan () {
		AllArg.cups = PlayerPrefs.GetInt ("saveCups");
		AllArg.trash = PlayerPrefs.GetInt ("saveTrash");
		AllArg.caravanPurchased = PlayerPrefs.GetString ("savecaravanPurchased");
		AllArg.caravanCargo = PlayerPrefs.GetInt ("savecaravancaravanCargo");
		AllArg.caravanCargo_PurchasedCups = PlayerPrefs.GetInt ("savecaravanCargo_PurchasedCups");
		AllArg.caravanCargo_PurchasedTrash = PlayerPrefs.GetInt ("savecaravanCargo_PurchasedTrash");
		AllArg.caravanStorage_AllSlot = PlayerPrefs.GetInt ("savecaravanStorage_AllSlot");

		if(AllArg.caravanCargo_PurchasedCups == 0) {
			AllArg.caravanCargo_PurchasedCups = 500;
		}
		if(AllArg.caravanCargo_PurchasedTrash == 0) {
			AllArg.caravanCargo_PurchasedTrash = 10;
		}
		if(AllArg.caravanStorage_AllSlot == 0) {
			AllArg.caravanStorage_AllSlot = 10;
		}
	}

	/// <summary>
	/// Each key written here is read back by loadTheGame_Caravan.
	/// </summary>
	void saveTheGame_Caravan () {
		PlayerPrefs.SetInt ("saveCups", AllArg.cups);
		PlayerPrefs.SetInt ("saveTrash", AllArg.trash);
		PlayerPrefs.SetString ("savecaravanPurchased", AllArg.caravanPurchased);
		// Loaded but unsent boxes are saved as stored, so reopening the screen puts them back in
		// storage.
		PlayerPrefs.SetInt ("savecaravancaravanCargo", AllArg.caravanCargo + AllArg.caravanMoveSlot);
		PlayerPrefs.SetInt ("savecaravanCargo_PurchasedCups", AllArg.caravanCargo_PurchasedCups);
		PlayerPrefs.SetInt ("savecaravanCargo_PurchasedTrash", AllArg.caravanCargo_PurchasedTrash);
		PlayerPrefs.SetInt ("savecaravanStorage_AllSlot", AllArg.caravanStorage_AllSlot);
	}
	#endregion
}
