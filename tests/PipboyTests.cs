/*
 * Opens a new character's Pipboy and checks what its buttons do to the static figures: using
 * supplies, spending level-up points, the character page and its tabs, crafting from junk and
 * upgrading the gun. OnPipboy sets round figures first, so each change reads as a plain
 * difference.
 */
using UnityEngine.UI;
using Xunit;

public class PipboyTests : GameTest
{
	/// <summary>
	/// Set after the scene opens: 100 hunger, 50 HP of 200, 50 rads and one of each supply.
	/// </summary>
	static void OnPipboy(string perk = "Нет")
	{
		NewCharacter();
		Click("pipboyScene");
		(AllArg.perk, AllArg.intellekt, AllArg.hungry, AllArg.hp, AllArg.maxhp, AllArg.rads) = (perk, 2, 100, 50, 200, 50);
		(AllArg.eda, AllArg.water, AllArg.cola, AllArg.med) = (1, 1, 1, 1);
	}

	[Theory]
	[InlineData("edaButton", "Нет", -25, 10, 0, 0)]
	[InlineData("edaButton", "Гурман", -20, 15, 0, 0)]
	[InlineData("edaButton", "Полевой врач", -15, 5, 0, 0)]
	[InlineData("waterButton", "Нет", -10, 10, -5, 0)]
	[InlineData("waterButton", "Полевой врач", -5, 5, -2, 0)]
	[InlineData("colaButton", "Нет", -15, 0, 5, 3)]
	[InlineData("medButton", "Нет", 30, 20, -6, 0)]
	[InlineData("medButton", "Полевой врач", 20, 30, -8, 0)]
	public void SuppliesHealFeedAndCureWithThePerksVariants(string button, string perk, int hungry, int hp, int rads, int maxhp)
	{
		OnPipboy(perk);
		Click(button);
		// A row holds the deltas of one use. medButton with Полевой врач takes hunger from 100 to
		// 120, HP from 50 to 80 and rads from 50 to 42, and the four supplies then total 3.
		Assert.Equal((100 + hungry, 50 + hp, 50 + rads, 200 + maxhp), (AllArg.hungry, AllArg.hp, AllArg.rads, AllArg.maxhp));
		Assert.Equal(3, AllArg.eda + AllArg.water + AllArg.cola + AllArg.med);
		Assert.NotEqual("soundNo", Sound.name);
	}

	[Fact]
	public void NothingLeftSoundsNoAndTheFiguresStayWithinTheirLimits()
	{
		OnPipboy();
		(AllArg.eda, AllArg.water, AllArg.cola, AllArg.med) = (0, 0, 0, 0);
		foreach (var button in new[] { "edaButton", "waterButton", "colaButton", "medButton" })
		{
			// With the stock empty, each button plays soundNo and leaves hunger and HP as they
			// were.
			Click(button);
			Assert.Equal(("soundNo", 100, 50), (Sound.name, AllArg.hungry, AllArg.hp));
		}
		(AllArg.hp, AllArg.rads, AllArg.hungry) = (500, -5, -5);
		// Two frames pull HP down to maxhp 200 and lift negative rads and hunger to 0.
		Frame();
		Frame();
		Assert.Equal((200, 0, 0), (AllArg.hp, AllArg.rads, AllArg.hungry));
		Assert.Equal(("200/200", "0"), (Text("healthT"), Text("radsT")));
	}

	[Fact]
	public void LevelUpPointsRaiseAttributesUpToTen()
	{
		NewCharacter();
		Click("pipboyScene");
		(AllArg.power, AllArg.intellekt, AllArg.charizma, AllArg.luck, AllArg.pointLVL, AllArg.maxhp) = (9, 5, 5, 1, 1, 180);
		Frame();
		Assert.True(Script<pipboyPlusScript>().panelPlus.activeSelf);
		// The one point takes power from 9 to the cap of 10 and maxhp from 180 to 190, so luck
		// stays at 1.
		Click("plusPower", "plusLuck");
		Assert.Equal((10, 1, 190), (AllArg.power, AllArg.luck, AllArg.maxhp));
		Assert.Equal("MAX", Script<pipboyPlusScript>().text1.text);
		Assert.False(Script<pipboyPlusScript>().panelPlus.activeSelf);
		AllArg.pointLVL = 2;
		Frame();
		// Power is already 10, so plusPower changes neither power nor maxhp, while charizma rises
		// from 5 to 6.
		Click("plusPower", "plusCharizma");
		Assert.Equal((10, 6, 190), (AllArg.power, AllArg.charizma, AllArg.maxhp));
	}

	[Fact]
	public void TheCharacterPageNamesTheStrongestAttributeAndSwitchesTabs()
	{
		NewCharacter();
		Click("pipboyScene");
		Assert.Equal(("Имя: Вася", "Урон: 5", "Количество слотов рюкзака: 2"), (Text("mynameT"), Text("damageT"), Text("slotsT")));
		// NewCharacter's two power points make power lead; luck at 5 switches the text to pistols,
		// and all four at 10 switch it to any weapon.
		Assert.Equal("Персонаж эффективно использует тяжелое оружие!", Text("priorT"));
		AllArg.luck = 5;
		Frame();
		Assert.Equal("Персонаж эффективно использует пистолеты и снайперские винтовки!", Text("priorT"));
		(AllArg.power, AllArg.intellekt, AllArg.charizma, AllArg.luck) = (10, 10, 10, 10);
		Frame();
		Assert.Equal("Персонаж эффективно использует любое оружие!", Text("priorT"));
		var page = Script<pipboyMEscript>();
		Click("objButton2");
		Assert.Equal((false, true, false), (page.obj1.activeSelf, page.obj2.activeSelf, page.obj3.activeSelf));
		Assert.Equal(140f / 255, page.text2.color.a);
		Click("objButton3");
		Assert.Equal((false, true, false), (page.obj2.activeSelf, page.obj3.activeSelf, Script<pipboyCraftScript>().gear.activeSelf));
		Click("objButton1");
		Assert.Equal((true, false, 1f), (page.obj1.activeSelf, page.obj3.activeSelf, page.text3.color.a));
	}

	[Fact]
	public void CraftingTurnsOneJunkIntoASupply()
	{
		NewCharacter();
		Click("pipboyScene");
		AllArg.trash = 1;
		Click("Craft");
		// One junk becomes exactly one supply or part; the second click, with no junk left, plays
		// sound2.
		Assert.Equal((0, 1), (AllArg.trash, AllArg.eda + AllArg.water + AllArg.cola + AllArg.med + AllArg.parts));
		Assert.StartsWith("Получен", Text("resultT"));
		Assert.Equal("ХЛАМ: 0", Text("trashT"));
		Click("Craft");
		Assert.Equal("sound2", Sound.name);
	}

	[Fact]
	public void UpgradingTheGunTakesABlueprintAndFiveParts()
	{
		NewCharacter();
		Click("pipboyScene");
		(AllArg.charts, AllArg.parts) = (1, 4);
		Click("upgradeGun");
		// Four parts are too few, so sound2 plays and the gun gets no quality. With five, the
		// blueprint and parts are used up, the gun gets one of four qualities, and its damage
		// becomes 5 times its multiplier, truncated, above 5.
		Assert.Equal(("sound2", ""), (Sound.name, AllClassE.gun.quality));
		AllArg.parts = 5;
		Click("upgradeGun");
		Assert.Equal((0, 0, "sound1"), (AllArg.charts, AllArg.parts, Sound.name));
		Assert.Contains(AllClassE.gun.quality, new[] { "Легендарный", "Крайне редкий", "Редкий", "Необычный" });
		Assert.Equal("Теперь у меня " + AllClassE.gun.quality + " Пистолет 10-мм", Text("resultT"));
		Assert.Equal((int)(5 * AllClassE.gun.mnoz), AllClassE.gun.dmg());
		Assert.True(AllClassE.gun.dmg() > 5);
	}
}
