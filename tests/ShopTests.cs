/*
 * Tests for the shops, the ad-for-supplies button, the perk picker and the terminal hacking game,
 * each starting from a fresh character made by NewCharacter. They drive the game only through
 * named buttons and then check AllArg and AllClassE state, the PlayerPrefs save keys, label text
 * and the last sound played. In the shop tests, a rejected purchase is recognised by "sound2" with
 * cups unchanged, and a successful gun purchase by "sound1". FramesUntil lets the terminal test
 * wait on the letters cycling in the UI without a fixed delay.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class ShopTests : GameTest
{
	[Fact]
	public void TheHabSellsAtItsPricesAndBuysJunkAndParts()
	{
		NewCharacter();
		Click("habScene");
		(AllArg.cups, AllArg.trash, AllArg.parts) = (1000, 1, 1);
		// Expected balance is the starting 1000, minus each of the five supply prices, plus the
		// sale prices of one junk item and one part.
		int cups = 1000 - AllArg.cellEda - AllArg.cellWater - AllArg.cellCola - AllArg.cellMed - AllArg.cellFilter + AllArg.cellTrash + AllArg.cellParts;
		Click("buyEda", "buyWater", "buyCola", "buyMed", "buyFilter", "cellTrash", "cellParts");
		Assert.Equal((1, 1, 1, 1, 1, 0, 0), (AllArg.eda, AllArg.water, AllArg.cola, AllArg.med, AllArg.filter, AllArg.trash, AllArg.parts));
		// The balance must match in memory, in the "saveCups" save and on the cups label.
		Assert.Equal((cups, cups, cups + ""), (AllArg.cups, PlayerPrefs.GetInt("saveCups"), Text("cupsT")));
		// With only 60 cups every purchase is refused, and selling does nothing because junk and
		// parts are already zero, so the five supplies stay at one each.
		AllArg.cups = 60;
		foreach (var button in new[] { "buyEda", "buyWater", "buyCola", "buyMed", "buyFilter", "cellTrash", "cellParts" })
		{
			Click(button);
			Assert.Equal(("sound2", 60), (Sound.name, AllArg.cups));
		}
		Assert.Equal(5, AllArg.eda + AllArg.water + AllArg.cola + AllArg.med + AllArg.filter);
	}

	[Fact]
	public void BeggingWatchesAnAdForASupply()
	{
		NewCharacter();
		Click("habScene");
		// Printed captures the game's output so the test can confirm the ad was requested; a
		// finished ad grants exactly one supply.
		Assert.Contains("Advertisement shown", Printed(() => Click("reklama")));
		Assert.Equal(1, AllArg.eda + AllArg.water + AllArg.cola + AllArg.med);
		Assert.Equal("Попрошайничать\n(Смотреть рекламу)", Text("reklamaT"));
		// A skipped ad must grant nothing, so the supply total stays at one.
		Advertisement.result = ShowResult.Skipped;
		Click("reklama");
		Assert.Equal(1, AllArg.eda + AllArg.water + AllArg.cola + AllArg.med);
	}

	[Fact]
	public void APerkIsChosenSavedAndShown()
	{
		NewCharacter();
		Click("perksScene");
		foreach (var (button, perk) in new[] { ("changePerk1", "Тяжеловес"), ("changePerk2", "Дитя радиации"), ("changePerk3", "Мозговитый"),
			("changePerk4", "Путешественник"), ("changePerk5", "Полевой врач"), ("changePerk0", "Нет"), ("changePerk6", "Гурман") })
		{
			Click(button);
			Assert.Equal((perk, perk), (Text("activePerkText"), PlayerPrefs.GetString("savePerk")));
		}
		Click("MainScene");
		Assert.Equal("(Гурман)", Text("ActivePerk"));
	}

	[Fact]
	public void EachGunSellsAtItsPrice()
	{
		NewCharacter();
		Click("gunScene");
		foreach (var (button, gun, price) in new[] { ("buyGun1", "Револьвер", 600), ("buyGun2", "Помп.ружье", 1000), ("buyGun3", "Китайский автомат", 1800),
			("buyGun4", "Автомат НКР", 2200), ("buyGun5", "АСВАЛ 2077", 2800), ("buyGun6", "Лазерная винтовка", 2800), ("buyGun7", "Пулемет", 3000),
			("buyGun8", "Огнемет", 3000), ("buyGun9", "Снайперская винтовка", 4500), ("buyGun10", "Миниган", 8000),
			("buyGun11", "Дезинтегратор", 12000), ("buyGun12", "Слонобой", 14000) })
		{
			// One cup short must be refused; the exact price must succeed, leaving zero cups and
			// equipping the gun.
			AllArg.cups = price - 1;
			Click(button);
			Assert.Equal("sound2", Sound.name);
			AllArg.cups = price;
			Click(button);
			Assert.Equal((gun, 0, "sound1"), (AllClassE.gun.name, AllArg.cups, Sound.name));
		}
	}

	[Fact]
	public void AGunIsNotBoughtTwiceAndShowsAsOwned()
	{
		NewCharacter();
		(AllArg.cups, AllArg.parts) = (2000, 1);
		// The second click on an owned gun is refused, so only 600 is taken from 2000.
		Click("gunScene", "buyGun1", "buyGun1");
		Assert.Equal(("Револьвер", 1400, "sound2"), (AllClassE.gun.name, AllArg.cups, Sound.name));
		Frame();
		Assert.Equal(("3/10", "1400"), (Text("weightT"), Text("cupsT")));
		Click("MainScene", "gunScene");
		var shop = Script<gunShopScript>();
		// After re-entering the shop, only the owned revolver's cell is active.
		Assert.Equal((true, false, false), (shop.cellObj1.activeSelf, shop.cellObj2.activeSelf, shop.cellObj12.activeSelf));
		Assert.Equal("Револьвер", JsonUtility.FromJson<AllClassE.myGun>(PlayerPrefs.GetString("myGun")).name);
	}

	[Fact]
	public void TheWearShopSwitchesBetweenBackpacksAndArmour()
	{
		NewCharacter();
		Click("wearScene");
		var wear = Script<WearShopScript>();
		Assert.Equal(("Рюкзаки", true, false), (Text("kakayaPanel"), wear.bagpackPanel.activeSelf, wear.maskPanel.activeSelf));
		Click("plus");
		Assert.Equal(("Броня", false, true), (Text("kakayaPanel"), wear.bagpackPanel.activeSelf, wear.maskPanel.activeSelf));
		Click("plus");
		Assert.Equal("Рюкзаки", Text("kakayaPanel"));
		Click("minus");
		Assert.Equal("Броня", Text("kakayaPanel"));
	}

	[Fact]
	public void GearSellsByLevelAndPriceAndShowsAsOwned()
	{
		NewCharacter();
		Click("wearScene");
		foreach (var (button, gear, price, level) in new[] { ("buyPack1", "Школьный портфель", 800, 2), ("buyPack2", "Военный рюкзак", 1500, 4),
			("buyPack3", "Походная сумка", 3500, 8), ("buyMask1", "Гражданский бронежилет", 2500, 3), ("buyMask2", "Кастомная броня", 6000, 5),
			("buyMask3", "Жилет SWAT", 8000, 8), ("buyMask4", "Тяжёлая броня", 12000, 12) })
		{
			(AllArg.cups, AllArg.lvl) = (price, level - 1);
			Click(button);
			(AllArg.cups, AllArg.lvl) = (price - 1, level);
			Click(button);
			Assert.Equal("sound2", Sound.name);
			AllArg.cups = price;
			Click(button);
			Assert.Equal((gear, 0), (button.StartsWith("buyPack") ? AllClassE.bag.name : AllClassE.bron.name, AllArg.cups));
			AllArg.cups = price;
			Click(button);
			Assert.Equal(price, AllArg.cups);
		}
		// The stats checked here belong to the last pack and armour bought.
		Assert.Equal((40, 4, 14), (AllClassE.bag.bagSlots, AllClassE.bron.arm, AllClassE.bron.weight));
		Assert.True(Script<bagPackScript>().SumkaSellObj3.activeSelf && Script<armScript>().maskaSellObj4.activeSelf);
		Assert.Equal("Тяжёлая броня", JsonUtility.FromJson<AllClassE.myArmor>(PlayerPrefs.GetString("myArmor")).name);
		// Swapping back to the first pack must make its sell object active again and hide the
		// second's.
		AllClassE.bag.replace("Школьный портфель", 10);
		Frame();
		Assert.Equal((true, false), (Script<bagPackScript>().SumkaSellObj1.activeSelf, Script<bagPackScript>().SumkaSellObj2.activeSelf));
	}

	/// <summary>
	/// Advances one frame at a time until the condition holds, failing the test if that takes 1000
	/// frames.
	/// </summary>
	static void FramesUntil(System.Func<bool> shown)
	{
		for (int frames = 0; !shown(); frames++)
		{
			Assert.True(frames < 1000);
			Frame();
		}
	}

	[Fact]
	public void TheTerminalChecksEachPickAndAWrongOneCostsAnAttempt()
	{
		NewCharacter();
		Click("FarLand");
		var hack = Script<hackScript>();
		string word = Text("textTrueVariant");
		Assert.Contains(word, hack.varArrays);
		// The first letter must change between 0.5 s and 1.1 s, showing that the letters cycle.
		Game.Wait(0.5f);
		string letter = Text("text0");
		Game.Wait(0.6f);
		Assert.NotEqual(letter, Text("text0"));
		// Picking the correct first letter keeps three attempts and moves the frame on to the
		// second slot.
		FramesUntil(() => Text("text0") == word[0] + "");
		Click("change");
		Assert.Equal(("Осталось попыток: 3", false, true), (Text("attemptText"), hack.ramka0.activeSelf, hack.ramka1.activeSelf));
		// A wrong pick on the second slot costs an attempt and sends the frame back to the first
		// slot.
		FramesUntil(() => Text("text1") != word[1] + "");
		Click("change");
		Assert.Equal(("Осталось попыток: 2", true, false), (Text("attemptText"), hack.ramka0.activeSelf, hack.ramka2.activeSelf));
		FramesUntil(() => Text("text0") != word[0] + "");
		Click("change");
		Assert.Equal("Осталось попыток: 1", Text("attemptText"));
		// Two more wrong picks bring the counter to zero.
		for (int i = 0; i < 2; i++)
		{
			FramesUntil(() => Text("text0") != word[0] + "");
			Click("change");
		}
		Assert.Equal("Осталось попыток: 0", Text("attemptText"));
	}
}
