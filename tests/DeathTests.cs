/*
 * Checks death while exploring and the restart that follows it: the lose screen, the fresh
 * character and its starting gear, and a caravan that has to be bought again.
 */
using UnityEngine;
using Xunit;

public class DeathTests : GameTest
{
	[Fact]
	public void DeathShowsTheDaysLivedAndRestartMakesAFreshCharacter()
	{
		NewCharacter();
		Click("researchWasteland", "researchWasteland");
		AllClassE.gun.upgrade(95);
		AllArg.hp = 1;
		Click("researchWasteland");
		// Two explores and then the fatal third give the 3 days lived.
		Assert.Equal(("youLose", "Вася умер", "Прожито дней: 3"), (Engine.scene, Text("text1"), Text("text2")));
		Assert.Equal((0, 1, 0), (PlayerPrefs.GetInt("saveStarter"), AllArg.power, AllArg.day));
		Click("restartButton");
		Assert.Equal(("Razbor", "1", "16"), (Engine.scene, Text("powerT"), Text("allT")));
		Assert.Equal(("Пистолет 10-мм", "", "Рваный рюкзак", "Телогрейка"), (AllClassE.gun.name, AllClassE.gun.quality, AllClassE.bag.name, AllClassE.bron.name));
		Click("StartGame", "YesButton");
		Assert.Equal(("Helper", 100), (Engine.scene, AllArg.hp));
	}

	[Fact]
	public void TheNewCharacterHasNoCaravan()
	{
		NewCharacter();
		(AllArg.cups, AllArg.trash) = (10500, 10);
		Click("caravanScene", "createCargo", "MainScene");
		Assert.Equal(1, PlayerPrefs.GetInt("savecaravancaravanCargo"));
		AllArg.hungry = 400;
		Click("researchWasteland", "restartButton", "StartGame", "YesButton", "Plus");
		AllArg.cups = 10000;
		Click("caravanScene");
		// The new character pays 10000 for the caravan again and finds no crate, with the crate
		// price back at 500.
		Assert.Equal((0, 0, 500), (AllArg.cups, AllArg.caravanCargo, AllArg.caravanCargo_PurchasedCups));
	}
}
