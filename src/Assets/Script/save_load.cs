/*
 * Keeps the shared AllArg state and PlayerPrefs in sync. saver copies the listed fields into
 * PlayerPrefs, and loader copies them back under the same keys. Start loads only when the stored
 * starter flag is 1; Update then saves every frame, so the store tracks the in-memory values while
 * this component is active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class save_load : MonoBehaviour
{
	/// <summary>
	/// The caravan fields and the starter flag are not part of this list and are not written here.
	/// </summary>
	public void saver()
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
	}

	/// <summary>
	/// Keys that were never written come back as 0 or an empty string by PlayerPrefs default, so
	/// loading before any save zeroes the stats.
	/// </summary>
	public void loader()
	{
		AllArg.power = PlayerPrefs.GetInt ("savePower");	
		AllArg.intellekt = PlayerPrefs.GetInt ("saveIntellekt");	
		AllArg.charizma = PlayerPrefs.GetInt ("saveCharizma");	
		AllArg.luck = PlayerPrefs.GetInt ("saveLuck");	
		AllArg.rep = PlayerPrefs.GetInt ("saveRep");	
		AllArg.perk = PlayerPrefs.GetString ("savePerk");	
		AllArg.reklama = PlayerPrefs.GetString ("saveReklama");	
		AllArg.soundSWITCHER = PlayerPrefs.GetInt ("savesoundSWITCHER");	
		AllArg.hp = PlayerPrefs.GetInt ("saveHp");	
		AllArg.maxhp = PlayerPrefs.GetInt ("saveMaxhp");	
		AllArg.rads = PlayerPrefs.GetInt ("saveRads");	
		AllArg.cups = PlayerPrefs.GetInt ("saveCups");	
		AllArg.hungry = PlayerPrefs.GetInt ("saveHungry");	
		AllArg.expr = PlayerPrefs.GetInt ("saveExpr");	
		AllArg.pointLVL = PlayerPrefs.GetInt ("savePointLVL");	
		AllArg.day = PlayerPrefs.GetInt ("saveDay");	
		AllArg.eda = PlayerPrefs.GetInt ("saveEda");	
		AllArg.water = PlayerPrefs.GetInt ("saveWater");	
		AllArg.cola = PlayerPrefs.GetInt ("saveCola");	
		AllArg.med = PlayerPrefs.GetInt ("saveMed");	
		AllArg.filter = PlayerPrefs.GetInt ("saveFilter");	
		AllArg.trash = PlayerPrefs.GetInt ("saveTrash");	
		AllArg.parts = PlayerPrefs.GetInt ("saveParts");	
		AllArg.charts = PlayerPrefs.GetInt ("saveCharts");
		AllArg.pokaz = PlayerPrefs.GetInt ("savePokaz");	   
	}

	/// <summary>
	/// Start runs before the first Update, so loaded values are in memory before saver first writes
	/// them back. Without a starter flag of 1, the first frame instead overwrites the store with
	/// whatever AllArg already holds.
	/// </summary>
	void Start()
	{
		if(PlayerPrefs.GetInt ("saveStarter")==1)
		{
			loader();
			print("Загружено сохранение");
		}		

	}

	void Update()
	{
        saver();
	}
}
