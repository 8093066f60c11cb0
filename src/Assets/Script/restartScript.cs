/*
 * Runs the death screen and the new-game reset. Start shows the name and days survived, and stores
 * starter 0 so save_load skips loading and RazborScript sends the next game through the Helper
 * scene. It then resets the shared AllArg values and writes them to PlayerPrefs. restartButton
 * applies the same defaults with full health, re-equips starting gear, saves it as JSON and
 * returns to the Razbor stat screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class restartScript : MonoBehaviour
{
    public Text text1;
    public Text text2;
    void Start()
    {
        text1.text = AllArg.myName+" умер";
        text2.text = "Прожито дней: "+AllArg.day;
		// Writing and then reading the key leaves starter at 0 both in memory and in PlayerPrefs.
		AllArg.starter = 0;
		PlayerPrefs.SetInt ("saveStarter", AllArg.starter);
		AllArg.starter = PlayerPrefs.GetInt ("saveStarter");

        AllArg.power = 1;
        AllArg.intellekt = 1;
        AllArg.charizma = 1;
        AllArg.luck = 1;
        // Four stats at 1 and 16 free points sum to 20, the same total pipboyPlusScript assumes
        // when it recomputes the pool.
        AllArg.all = 16;
        AllArg.rep = 0;
        AllArg.perk = "Нет";
        AllArg.hp = -2;
        AllArg.rads = 0;
        AllArg.cups = 0;
        AllArg.hungry = 0;
        AllArg.expr = 0;
        AllArg.pointLVL = 0;
        AllArg.day = 0;
        AllArg.eda = 0;
        AllArg.water = 0;
        AllArg.cola = 0;
        AllArg.med = 0;
        AllArg.filter = 0;
		AllArg.trash = 0;
		AllArg.caravanPurchased = "Нет";
		AllArg.caravanCargo = 0;
		AllArg.caravanCargo_PurchasedCups = 500;
		AllArg.caravanCargo_PurchasedTrash = 10;
		AllArg.caravanStorage_AllSlot = 10;
		// These resets are stored at once, so the saved game reflects the death even if the
		// restart button is never pressed.
		saveTheGame();
		
    }

    public void restartButton()
    {
		AllArg.power = 1;
        AllArg.intellekt = 1;
        AllArg.charizma = 1;
        AllArg.luck = 1;
        AllArg.all = 16;
        AllArg.rep = 0;
        AllArg.perk = "Нет";
        AllArg.hp = 100;
        AllArg.rads = 0;
        AllArg.cups = 0;
        AllArg.hungry = 0;
        AllArg.expr = 0;
        AllArg.pointLVL = 0;
        AllArg.day = 0;
        AllArg.eda = 0;
        AllArg.water = 0;
        AllArg.cola = 0;
        AllArg.med = 0;
        AllArg.filter = 0;
		AllArg.trash = 0;
		AllArg.caravanPurchased = "Нет";
		AllArg.caravanCargo = 0;
		AllArg.caravanCargo_PurchasedCups = 500;
		AllArg.caravanCargo_PurchasedTrash = 10;
		AllArg.caravanStorage_AllSlot = 10;

		// Gear is reset through replace and serialized with JsonUtility under the myGun, myBag and
		// myArmor keys.
		AllClassE.gun.replace("Пистолет 10-мм",5,1);
		AllClassE.bag.replace("Рваный рюкзак",2);
		AllClassE.bron.replace("Телогрейка",0,0);

		PlayerPrefs.SetString("myGun", JsonUtility.ToJson(AllClassE.gun));
		PlayerPrefs.SetString("myBag", JsonUtility.ToJson(AllClassE.bag));
		PlayerPrefs.SetString("myArmor", JsonUtility.ToJson(AllClassE.bron));

        // Saving comes before the scene change, so the Razbor screen and later loads see the reset
        // values.
        saveTheGame();

        SceneManager.LoadScene("Razbor");
    }


	/// <summary>
	/// Writes the same fields as save_load.saver plus the caravan values, which saver does not
	/// store.
	/// </summary>
	void saveTheGame()
	{
		PlayerPrefs.SetInt ("savePower", AllArg.power);	
		PlayerPrefs.SetInt ("saveIntellekt", AllArg.intellekt);	
		PlayerPrefs.SetInt ("saveCharizma", AllArg.charizma);	
		PlayerPrefs.SetInt ("saveLuck", AllArg.luck);	
		PlayerPrefs.SetInt ("saveRep", AllArg.rep);	
		PlayerPrefs.SetString ("savePerk", AllArg.perk);	
		PlayerPrefs.SetString ("saveReklama", AllArg.reklama);
		PlayerPrefs.SetInt ("savesoundSWITCHER", AllArg.soundSWITCHER);
		PlayerPrefs.SetInt ("saveHp", AllArg.hp);
		PlayerPrefs.SetInt ("saveMaxhp", AllArg.maxhp);
		PlayerPrefs.SetInt ("saveRads", AllArg.rads);
		PlayerPrefs.SetInt ("saveCups", AllArg.cups);
		PlayerPrefs.SetInt ("saveHungry", AllArg.hungry);
		PlayerPrefs.SetInt ("saveExpr", AllArg.expr);
		PlayerPrefs.SetInt ("savePointLVL", AllArg.pointLVL);
		PlayerPrefs.SetInt ("saveDay", AllArg.day);
		PlayerPrefs.SetInt ("saveEda", AllArg.eda);
		PlayerPrefs.SetInt ("saveWater", AllArg.water);
		PlayerPrefs.SetInt ("saveCola", AllArg.cola);
		PlayerPrefs.SetInt ("saveMed", AllArg.med);
		PlayerPrefs.SetInt ("saveFilter", AllArg.filter);
		PlayerPrefs.SetInt ("saveTrash", AllArg.trash);
		PlayerPrefs.SetInt ("saveParts", AllArg.parts);
		PlayerPrefs.SetInt ("saveCharts", AllArg.charts);
		PlayerPrefs.SetInt ("savePokaz", AllArg.pokaz);		
		PlayerPrefs.SetString ("savecaravanPurchased", AllArg.caravanPurchased);
		PlayerPrefs.SetInt ("savecaravancaravanCargo", AllArg.caravanCargo);
		PlayerPrefs.SetInt ("savecaravanCargo_PurchasedCups", AllArg.caravanCargo_PurchasedCups);
		PlayerPrefs.SetInt ("savecaravanCargo_PurchasedTrash", AllArg.caravanCargo_PurchasedTrash);
		PlayerPrefs.SetInt ("savecaravanStorage_AllSlot", AllArg.caravanStorage_AllSlot);
	}
}
