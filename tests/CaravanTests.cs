/*
 * Drives the caravan screen by clicks on the running player, then checks the static figures, the
 * screen's texts and the saved prefs. Each test buys the caravan with OnCaravan and then makes
 * crates, buys upgrades, fills team slots, loads crates or sends the caravan out. Going to
 * MainScene and back rebuilds the scene, which shows what a reopening keeps.
 */
using UnityEngine;
using Xunit;

public class CaravanTests : GameTest
{
	/// <summary>
	/// Leaves the character in the caravan with exactly cups caps and trash junk. The first visit
	/// costs 10000 caps, so OnCaravan(500, 10) sets 10500 and ends with 500, the price of one
	/// crate.
	/// </summary>
	static CaravanScript OnCaravan(int cups, int trash)
	{
		NewCharacter();
		(AllArg.cups, AllArg.trash) = (10000 + cups, trash);
		Click("caravanScene");
		return Script<CaravanScript>();
	}

	[Fact]
	public void CargoIsMadeFromCapsAndJunkUpToTheStorage()
	{
		OnCaravan(6000, 200);
		// Twelve clicks meet ten slots at 500 caps and 10 junk a crate: 6000 and 200 fall to 1000
		// and 100, and the last two clicks make nothing.
		for (int i = 0; i < 12; i++) Click("createCargo");
		Assert.Equal((10, 1000, 100), (AllArg.caravanCargo, AllArg.cups, AllArg.trash));
		Assert.Equal(("10/10", "На складе 10", "10 хлама и 500 крышек) => (1 груз)"), (Text("storageText"), Text("cargoText_2"), Text("createCargoText")));
		// With one crate loaded, createCargo makes nothing, though 1000 caps would pay for one.
		Click("Cargo1", "createCargo");
		Assert.Equal((9, 1000), (AllArg.caravanCargo, AllArg.cups));
		AllArg.caravanStorage_AllSlot = 20;
		AllArg.trash = 9;
		Click("createCargo");
		Assert.Equal((9, "sound2"), (AllArg.caravanCargo, Sound.name));
		// Reopening puts the loaded crate back, so storage is 10 again.
		Click("MainScene", "caravanScene");
		Assert.Equal((10, 1000, 20), (AllArg.caravanCargo, AllArg.cups, AllArg.caravanStorage_AllSlot));
	}

	[Fact]
	public void UpgradesLowerTheCostAndGrowTheStorageToTheirLimits()
	{
		// 4999 caps can't pay for the first money upgrade, so nothing changes and sound2 plays.
		OnCaravan(4999, 0);
		Click("upgradeCraftCargo_Money");
		Assert.Equal((4999, 500, "sound2"), (AllArg.cups, AllArg.caravanCargo_PurchasedCups, Sound.name));
		AllArg.cups = 200000;
		// From 200000 caps these clicks spend 145000 and reach every limit: a crate price of 100
		// caps, 5 junk a crate and 50 slots.
		for (int i = 0; i < 9; i++) Click("upgradeCraftCargo_Money");
		for (int i = 0; i < 6; i++) Click("upgradeCraftCargo_Trash");
		for (int i = 0; i < 41; i++) Click("upgradeStorageSlot");
		Assert.Equal((55000, 100, 5, 50), (AllArg.cups, AllArg.caravanCargo_PurchasedCups, AllArg.caravanCargo_PurchasedTrash, AllArg.caravanStorage_AllSlot));
		Assert.Equal(("Улучшено максимально", "Улучшено максимально", "Улучшено максимально"), (Text("upgradeText1"), Text("upgradeText2"), Text("upgradeText3")));
		Assert.Equal((100, 5, 50), (PlayerPrefs.GetInt("savecaravanCargo_PurchasedCups"), PlayerPrefs.GetInt("savecaravanCargo_PurchasedTrash"), PlayerPrefs.GetInt("savecaravanStorage_AllSlot")));
	}

	[Fact]
	public void ATeamSlotCyclesThroughGuardTraderAndEmpty()
	{
		OnCaravan(0, 0);
		// Each click moves the slot one step: guard, trader, empty. The team count reads 1/6 with
		// no one hired.
		Click("human3");
		Assert.Equal(("Охранник", 1, 0, "Команда (2/6)"), (Text("teamText3"), AllArg.caravanSecurity, AllArg.caravanDealer, Text("teamText")));
		Click("human3");
		Assert.Equal(("Торговец", 0, 1), (Text("teamText3"), AllArg.caravanSecurity, AllArg.caravanDealer));
		Click("human3");
		Assert.Equal(("", 0, 0, "Команда (1/6)"), (Text("teamText3"), AllArg.caravanSecurity, AllArg.caravanDealer, Text("teamText")));
	}

	[Fact]
	public void CargoIsLoadedAndUnloadedFromTheStorage()
	{
		var caravan = OnCaravan(500, 10);
		// An empty storage has nothing to load. Once a crate exists, the slot loads it (1/5), and
		// a second click unloads it and hides the send button.
		Click("Cargo2");
		Assert.Equal((0, 0, "Перевозимый груз (0/5)"), (AllArg.caravanCargo, AllArg.caravanMoveSlot, Text("moveSlotText")));
		Click("createCargo", "Cargo2");
		Assert.Equal((0, 1, "Перевозимый груз (1/5)"), (AllArg.caravanCargo, AllArg.caravanMoveSlot, Text("moveSlotText")));
		Assert.True(caravan.moveBut_Main.activeSelf);
		Click("Cargo2");
		Assert.Equal((1, 0, false), (AllArg.caravanCargo, AllArg.caravanMoveSlot, caravan.moveBut_Main.activeSelf));
		// A loaded crate is saved with the storage, and is back in it, the team gone, when the caravan opens again.
		(AllArg.cups, AllArg.trash) = (500, 10);
		Click("Cargo2", "human1", "createCargo");
		// The 2 is the crate just made plus the one loaded before it.
		Assert.Equal(2, PlayerPrefs.GetInt("savecaravancaravanCargo"));
		Click("MainScene", "caravanScene");
		Assert.Equal((2, 0, 0, "Команда (1/6)"), (AllArg.caravanCargo, AllArg.caravanMoveSlot, AllArg.caravanSecurity, Text("teamText")));
	}

	[Fact]
	public void EnoughGuardsDeliverTheCargoAndPayForIt()
	{
		OnCaravan(1000, 20);
		// Two loaded crates, two guards (human1, human2) and one trader (human4 clicked twice).
		Click("createCargo", "createCargo", "Cargo1", "Cargo5", "human1", "human2", "human4", "human4", "StartMoveCaravan");
		Assert.Equal(("Груз успешно доставлен", "2", "400 кр.", "200 кр."), (Text("reportText0"), Text("reportText1"), Text("reportText3"), Text("reportText4")));
		// Caps were 0 after the two crates, so the pay lands between 1600 and 1799.
		Assert.InRange(AllArg.cups, 2000 + 200 - 600, 2000 + 399 - 600);
		Assert.Equal(AllArg.cups + " кр.", Text("reportText5"));
		Assert.Equal((0, 0, 0, 0), (AllArg.caravanCargo, AllArg.caravanMoveSlot, AllArg.caravanSecurity, AllArg.caravanDealer));
		Assert.Equal(AllArg.cups, PlayerPrefs.GetInt("saveCups"));
	}

	[Fact]
	public void TooFewGuardsBringABadOutcome()
	{
		OnCaravan(1500, 30);
		// With three crates and one guard, caps end at 2800, 1800 or 2000, alongside one of three
		// reports.
		Click("createCargo", "createCargo", "createCargo", "Cargo1", "Cargo2", "Cargo3", "human1", "StartMoveCaravan");
		Assert.Contains(Text("reportText0"), new[] {
			"Во время перевозки у нас возникли небольшие проблемы. Группа рейдеров напала на нас у входа в город, но мы быстро разобрались. Груз доставлен.",
			"На нас напали. Нам удалось отбить нападение, но один из ящиков с грузом был взорван.",
			"На нас напали. Нам удалось отбить нападение, но один из ящиков с грузом был взорван. Охранник был убит, его доля возвращается к нам в карман." });
		Assert.Equal(AllArg.cups + " кр.", Text("reportText5"));
		Assert.Contains(AllArg.cups, new[] { 2800, 1800, 2000 });
		// Five crates, a guard and a trader: every roll brings a report, and the caps it names.
		for (int i = 0; i < 50; i++)
		{
			Click("MainScene", "caravanScene");
			(AllArg.caravanCargo, AllArg.cups) = (5, 0);
			Click("Cargo1", "Cargo2", "Cargo3", "Cargo4", "Cargo5", "human1", "human2", "human2", "StartMoveCaravan");
			Assert.NotEqual("", Text("reportText0"));
			Assert.Equal(AllArg.cups + " кр.", Text("reportText5"));
		}
	}
}
