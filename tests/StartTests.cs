/*
 * Tests for the start of the game: the loading screen, attribute allocation on "Razbor", the
 * "Helper" screen and continuing a saved game after Restart. Characters start with every attribute
 * at 1 and 16 points to spend, and each + or − button moves one point between the attribute and
 * that pool.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void LoadingShowsAPictureThenANewGameAfterFiveSeconds()
	{
		var loading = Script<LoadingScript>();
		Assert.Contains(loading.mainImage.sprite, new[] { loading.Image0, loading.Image1, loading.Image2, loading.Image3, loading.Image4 });
		// The switch to "Razbor" must happen between 4.8 s and 5.2 s.
		Game.Wait(4.8f);
		Assert.Equal("Loading", Engine.scene);
		Game.Wait(0.4f);
		Assert.Equal("Razbor", Engine.scene);
	}

	[Fact]
	public void NewCharacterSpendsSixteenPointsAndOpensHelper()
	{
		Game.Wait(6);
		Click("plusPower", "plusIntellekt", "plusCharizma", "plusLuck", "minusLuck");
		// Three points are spent and the luck point is refunded, so 16 − 3 = 13 remain.
		Assert.Equal(("2", "2", "2", "1", "13"), (Text("powerT"), Text("intellektT"), Text("charizmaT"), Text("luckT"), Text("allT")));
		Game.Field("nameT").text = "Вася";
		Click("StartGame");
		// StartGame opens a confirmation that hides the start panel; NoButton brings the panel
		// back.
		Assert.False(Script<RazborScript>().StartPanel.activeSelf);
		Click("NoButton");
		Assert.True(Script<RazborScript>().StartPanel.activeSelf);
		Click("StartGame", "YesButton");
		Assert.Equal("Helper", Engine.scene);
		Assert.Equal(("Вася", 2, 110), (PlayerPrefs.GetString("saveMyName"), PlayerPrefs.GetInt("savePower"), PlayerPrefs.GetInt("saveHp")));
	}

	[Fact]
	public void AttributesStayWithinOneToTenAndThePointsLeft()
	{
		Game.Wait(6);
		Click("minusPower");
		// Attributes never fall below 1, and a refused minus does not add a point to the pool.
		Assert.Equal(("1", "16"), (Text("powerT"), Text("allT")));
		for (int i = 0; i < 12; i++) Click("plusPower");
		// Power stops at 10 after nine of the twelve clicks, leaving 16 − 9 = 7 points.
		Assert.Equal(("10", "7"), (Text("powerT"), Text("allT")));
		for (int i = 0; i < 10; i++) Click("plusIntellekt");
		Click("plusCharizma");
		// Intelligence gets only the remaining 7 points, reaching 8; Charisma then can't rise
		// because the pool is empty.
		Assert.Equal(("8", "0", "1"), (Text("intellektT"), Text("allT"), Text("charizmaT")));
	}

	[Fact]
	public void HelperLeadsToTheMainScreenAndPrintsItsLinks()
	{
		NewCharacter();
		Click("helperScene");
		Assert.Contains("play.google.com", Printed(() => Click("Rate")));
		Assert.Contains("vk.com", Printed(() => Click("RateVK")));
		Assert.Contains("pocketgame", Printed(() => Click("pocket")));
		Click("Plus");
		Assert.Equal(("FirstScene", "Вася", "120/120", "0 LVL"), (Engine.scene, Text("myName"), Text("healthT"), Text("myLVL")));
	}

	[Fact]
	public void ASavedGameContinuesOnTheNextStart()
	{
		NewCharacter();
		Click("researchWasteland", "researchWasteland");
		AllClassE.gun.upgrade(50);
		Game.Wait(0.02f);
		// Values are captured after a short wait so they can be compared with what loads after
		// Restart.
		var (cups, hp, expr) = (AllArg.cups, AllArg.hp, AllArg.expr);
		Restart();
		Game.Wait(6);
		Assert.Equal("FirstScene", Engine.scene);
		Assert.Equal(("Вася", cups, hp, expr, 3), (Text("myName"), AllArg.cups, AllArg.hp, AllArg.expr, AllArg.power));
		// The upgraded quality must survive the restart and appear at the start of the gun label.
		Assert.Equal("Редкий", AllClassE.gun.quality);
		Assert.StartsWith("Редкий Пистолет 10-мм(ДМГ:7", Text("gunT"));
	}
}
