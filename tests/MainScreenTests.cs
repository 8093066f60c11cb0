/*
 * Plays a new character's main screen by clicks, then checks the static figures, texts, scene
 * changes, saved prefs and printed output. Exploring, random events, helping and speculating,
 * levels, the gear readout, the caravan purchase, the settings panels, sound and the music player
 * each get a test. Rolled results are checked against ranges or sets of allowed values.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainScreenTests : GameTest
{
	[Fact]
	public void ExploringPassesADayAndChangesTheFiguresAndPrices()
	{
		NewCharacter();
		Click("researchWasteland");
		Assert.Equal((1, 5), (AllArg.day, AllArg.expr));
		// One explore from 120 HP costs one or two HP; hunger, caps and both prices are rolled, so
		// only their ranges are fixed.
		Assert.InRange(AllArg.hp, 118, 119);
		Assert.InRange(AllArg.hungry, 1, 4);
		Assert.InRange(AllArg.cups, 8, 13);
		Assert.InRange(AllArg.cellEda, 40, 72);
		Assert.InRange(AllArg.cellTrash, 50, 81);
		Assert.Equal((AllArg.hp + "/120", AllArg.cups + ""), (Text("healthT"), Text("cupsT")));
	}

	/// <summary>
	/// The perk moves the hunger an explore adds: the range of 1 to 4 rises by 3 for Тяжеловес and
	/// by 8 for Гурман.
	/// </summary>
	[Theory]
	[InlineData("Нет", 1, 4)]
	[InlineData("Тяжеловес", 4, 7)]
	[InlineData("Гурман", 9, 12)]
	public void HeavyweightAndGourmetGetHungrierExploring(string perk, int least, int most)
	{
		NewCharacter();
		AllArg.perk = perk;
		Click("researchWasteland");
		Assert.InRange(AllArg.hungry, least, most);
	}

	[Fact]
	public void OverweightNearDeathAndDeathWhileExploring()
	{
		NewCharacter();
		AllArg.eda = 20;
		// Frame() runs a whole frame, Update included, between setting the food count and the
		// click.
		Frame();
		Click("researchWasteland");
		Assert.Equal(("Вы перегружены", 0), (Text("messageText"), AllArg.day));
		AllArg.eda = 0;
		AllArg.hp = 15;
		Frame();
		Click("researchWasteland");
		// At 15 HP the warning shows and the scene stays; hunger of 400 then ends in death.
		Assert.Equal(("Вы скоро умрёте", "FirstScene"), (Text("messageText"), Engine.scene));
		AllArg.hungry = 400;
		Click("researchWasteland");
		Assert.Equal("youLose", Engine.scene);
	}

	[Fact]
	public void ExperienceCrossesTheLevelThresholdsAndGivesPoints()
	{
		NewCharacter();
		// Going from 968 to 30000 expr lifts lvl from 3 to 14 at once, and pointLVL follows it to
		// 14, so points come one per level crossed. all is 14 at level 0 and grows by one each
		// level.
		foreach (var (expr, lvl) in new[] { (199, 0), (200, 1), (439, 1), (440, 2), (968, 3), (30000, 14), (31134, 15), (32617, 16) })
		{
			AllArg.expr = expr;
			Frame();
			Frame();
			Assert.Equal((lvl, lvl, 14 + lvl), (AllArg.lvl, AllArg.pointLVL, AllArg.all));
		}
		Frame();
		Assert.Equal("16 LVL", Text("myLVL"));
	}

	// The events come one click in 23: click until the wanted one shows, clearing what the others bring.
	static void ClickUntil(System.Func<bool> shown)
	{
		// clicks == 0 forces one round even when shown() already holds, so a panel left from
		// earlier doesn't count. Passing 50000 rounds fails the test instead of looping on.
		for (int clicks = 0; clicks == 0 || !shown(); clicks++)
		{
			Assert.True(clicks < 50000);
			// okeyButton closes whatever the last roll opened. Emptying the supplies keeps the
			// character from being overweight, which stops events (see NoEventWhileOverweight).
			Click("okeyButton");
			(AllArg.eda, AllArg.cola, AllArg.med, AllArg.parts, AllArg.charts) = (0, 0, 0, 0, 0);
			Click("clickSobitie");
		}
	}

	[Fact]
	public void AnEventShowsItsPanelAndItsAward()
	{
		NewCharacter();
		var events = Script<SobitieScript>();
		ClickUntil(() => events.SobitieObject.activeSelf);
		// charts was zeroed just before the last roll, so this 1 came from the event that opened
		// the panel.
		Assert.Equal(1, AllArg.charts);
		Assert.False(events.MainObject.activeSelf);
		Assert.NotEqual("", Text("sobitieT"));
		Click("okeyButton");
		Assert.Equal((true, false), (events.MainObject.activeSelf, events.SobitieObject.activeSelf));
	}

	[Fact]
	public void TheOldManTakesTheWaterOrIsLeft()
	{
		NewCharacter();
		var events = Script<SobitieScript>();
		AllArg.water = 1;
		// ClickUntil leaves water alone, so the 1 set here is still there when the old man shows.
		ClickUntil(() => Text("awardT").StartsWith("1)Отдать"));
		Assert.Equal((false, true), (events.SobitieButtonJust.activeSelf, events.SobitieButtonX.activeSelf));
		Click("FirstButton");
		// Giving the water takes it, adds 5 reputation and brings the plain close button back;
		// refusing keeps it.
		Assert.Equal((0, 5, "5"), (AllArg.water, AllArg.rep, Text("repT")));
		Assert.Equal((true, false), (events.SobitieButtonJust.activeSelf, events.SobitieButtonX.activeSelf));
		AllArg.water = 1;
		ClickUntil(() => Text("awardT").StartsWith("1)Отдать"));
		Click("SecondButton");
		Assert.Equal((1, ""), (AllArg.water, Text("awardT")));
		Assert.StartsWith("Посмотрев на старика", Text("sobitieT"));
	}

	[Fact]
	public void NoEventWhileOverweight()
	{
		NewCharacter();
		AllArg.eda = 20;
		Frame();
		for (int i = 0; i < 300; i++) Click("clickSobitie");
		Assert.Equal(0, AllArg.charts);
	}

	[Fact]
	public void HelpingAndSpeculatingMoveReputationCapsAndHunger()
	{
		NewCharacter();
		Click("plusRepF");
		Assert.InRange(AllArg.rep, 0, 3);
		// One help costs 1 HP (120 to 119) and takes hunger to 5; the speculation below adds 5
		// more, to 10.
		Assert.Equal((119, 5), (AllArg.hp, AllArg.hungry));
		(AllArg.rep, AllArg.cups) = (-60, 0);
		Click("minusRepF");
		Assert.InRange(AllArg.rep, -63, -60);
		Assert.InRange(AllArg.cups, 1, 21);
		Assert.Equal(10, AllArg.hungry);
		// Helping with a bad name costs 1 HP and speculating with a good one none: neither heals.
		(AllArg.rep, AllArg.hp) = (-100, 100);
		Click("plusRepF", "plusRepF", "plusRepF");
		Assert.Equal(97, AllArg.hp);
		(AllArg.rep, AllArg.hp) = (100, 100);
		Click("minusRepF", "minusRepF", "minusRepF");
		Assert.Equal(100, AllArg.hp);
		AllArg.eda = 20;
		Frame();
		Click("plusRepF");
		// Six more actions at 5 each took hunger from 10 to 40, so the refused overweight click
		// adds nothing.
		Assert.Equal(("Вы перегружены", 40), (Text("messageText"), AllArg.hungry));
	}

	[Fact]
	public void ActionLabelsFollowReputationWhichIsHeldWithinAHundred()
	{
		NewCharacter();
		// Each label keeps its plain text up to 33 on its side and changes by 40; values of 150
		// and -150 show as 100 and -100, with a third label.
		foreach (var (rep, shown, plus, minus) in new[] {
			(33, "33", "Помогать людям", "Спекулировать"), (40, "40", "Защищать поселение", "Спекулировать"),
			(150, "100", "Охотится на рейдеров", "Спекулировать"), (-33, "-33", "Помогать людям", "Спекулировать"),
			(-40, "-40", "Помогать людям", "Ограбить торговца"), (-150, "-100", "Помогать людям", "Ограбить караван") })
		{
			AllArg.rep = rep;
			Frame();
			Frame();
			Assert.Equal((shown, plus, minus), (Text("repT"), Text("repP"), Text("repM")));
		}
	}

	[Fact]
	public void TheMainScreenShowsTheCharacterAndTheGear()
	{
		NewCharacter();
		Frame();
		Assert.Equal(("Вася", "0 LVL", "120/120", "1/10", "(Нет)", "<...>"), (Text("myName"), Text("myLVL"), Text("healthT"), Text("weightT"), Text("ActivePerk"), Text("radioT")));
		Assert.Equal("Рюкзак: Рваный рюкзак(+МАКСВЕС:2)", Text("backpackT"));
		Assert.Equal("Броня: Телогрейка(БРН:0//ВЕС:0)", Text("armorT"));
		// Each roll upgrades the gun again. Going to Perks and back rebuilds the main scene, whose
		// gun text then takes the roll's color, from 95 down to 10. The last roll, 10, leaves the
		// gun Необычный with 6 damage.
		foreach (var (roll, color) in new[] { (95, new Color(251f / 255, 0f / 255, 255f / 255)), (80, new Color(0f / 255, 213f / 255, 255f / 255)),
			(50, new Color(220f / 255, 255f / 255, 0f / 255)), (10, new Color(144f / 255, 255f / 255, 255f / 255)) })
		{
			AllClassE.gun.upgrade(roll);
			Click("perksScene", "MainScene");
			Assert.Equal(color, Script<mainScript>().gunColor.GetComponent<Text>().color);
		}
		Assert.Equal("Необычный Пистолет 10-мм(ДМГ:6//ВЕС:1)", Text("gunT"));
	}

	[Fact]
	public void MainButtonsOpenTheirScreensAndBackLeadsHome()
	{
		NewCharacter();
		foreach (var (button, scene) in new[] { ("pipboyScene", "pipboy"), ("gunScene", "GunShop"), ("wearScene", "WearShop"),
			("FarLand", "FarLand"), ("habScene", "Hab"), ("perksScene", "Perks"), ("helperScene", "Helper") })
		{
			Click(button);
			Assert.Equal(scene, Engine.scene);
			Click(scene == "Helper" ? "Plus" : "MainScene");
			Assert.Equal("FirstScene", Engine.scene);
		}
		Click("habScene", "pipboyScene");
		Assert.Equal("pipboy", Engine.scene);
	}

	[Fact]
	public void TheCaravanIsBoughtOnceForTenThousandCaps()
	{
		NewCharacter();
		AllArg.cups = 9999;
		Click("caravanScene");
		// One cap short, the purchase is refused with a message. At 10000 every cap is spent and
		// the purchase is saved, and later visits cost nothing.
		Assert.Equal(("FirstScene", "Недостаточно крышек", 9999), (Engine.scene, Text("messageText"), AllArg.cups));
		AllArg.cups = 10000;
		Click("caravanScene");
		Assert.Equal(("caravanScene", 0, "Да"), (Engine.scene, AllArg.cups, PlayerPrefs.GetString("savecaravanPurchased")));
		Click("MainScene");
		Assert.Equal("Мой караван", Text("caravanText"));
		AllArg.cups = 50;
		Click("caravanScene");
		Assert.Equal(("caravanScene", 50), (Engine.scene, AllArg.cups));
	}

	[Fact]
	public void SoundBackgroundAndAdsSettingsAreKept()
	{
		NewCharacter();
		Click("muteAudio");
		Assert.Equal((true, 1), (AudioListener.pause, AllArg.soundSWITCHER));
		// While paused, AudioSource.Play prints nothing, so the explore leaves no output at all.
		Assert.Equal("", Printed(() => Click("researchWasteland")));
		Click("muteAudio");
		Assert.False(AudioListener.pause);
		Click("foner", "reklamaOnOff");
		Assert.False(Script<mainScript>().fon.GetComponent<Animator>().enabled);
		Assert.Equal("Реклама: OFF", Text("reklamaT"));
		// Restart resets the statics but keeps the prefs, and six seconds of frames load the main
		// screen, where the background and ads are still off.
		Restart();
		Game.Wait(6);
		Assert.False(Script<mainScript>().fon.GetComponent<Animator>().enabled);
		Assert.Equal("Реклама: OFF", Text("reklamaT"));
		Click("foner");
		Assert.True(Script<mainScript>().fon.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void SettingsAndMusicPanelsMoveAndHideEachOtherAndLinksPrint()
	{
		NewCharacter();
		var main = Script<mainScript>();
		Click("settingsObjSWITCH");
		// Opening either panel raises it to 24.3 with the other shown; closing it lowers it to 17
		// and hides the other.
		Assert.Equal((24.3f, true), (main.settingsObj.transform.position.y, main.musicPlayer.activeSelf));
		Click("settingsObjSWITCH");
		Assert.Equal((17f, false), (main.settingsObj.transform.position.y, main.musicPlayer.activeSelf));
		Click("musicPlayerSWITCH");
		Assert.Equal((24.3f, true), (main.musicPlayer.transform.position.y, main.settingsObj.activeSelf));
		Click("musicPlayerSWITCH");
		Assert.Equal((17f, false), (main.musicPlayer.transform.position.y, main.settingsObj.activeSelf));
		Click("amunSWITCH", "panelReklamaOnOff");
		Assert.Equal((false, false), (main.amunObj.activeSelf, main.panelReklama.activeSelf));
		Click("amunSWITCH", "panelReklamaOnOff");
		Assert.Equal((true, true), (main.amunObj.activeSelf, main.panelReklama.activeSelf));
		Assert.Contains("vk.com", Printed(() => Click("vk")));
		Assert.Contains("ClickerWasteland", Printed(() => Click("playmarket")));
		Assert.Contains("PocketFallout", Printed(() => Click("pocket")));
	}

	[Fact]
	public void TheMusicPlayerGoesRoundSixTracks()
	{
		NewCharacter();
		// The first Play prints clip6. A second Play prints mainClip, and plusSoundNumber after it
		// leaves the label at <...> with soundNumber 5.
		Assert.Contains("♪ clip6", Printed(() => Click("musicPlayerPlay")));
		Assert.Equal("Frank Sinatra - Let It Snow", Text("radioT"));
		Click("plusSoundNumber");
		Assert.Equal("Let’s Go Sunning-Jack Shaindlin", Text("radioT"));
		Click("minusSoundNumber", "minusSoundNumber");
		Assert.Equal("Chordettes - Lollipop", Text("radioT"));
		Assert.Contains("♪ mainClip", Printed(() => Click("musicPlayerPlay")));
		Click("plusSoundNumber");
		Assert.Equal(("<...>", 5), (Text("radioT"), AllArg.soundNumber));
	}

	[Fact]
	public void TheButtonSoundPlays()
	{
		// No character is made: after six seconds of loading, the button sound plays from the
		// first screen.
		Game.Wait(6);
		Assert.False(Scenes.current.GetComponent<AudioSource>().isPlaying);
		Click("soundButton");
		Assert.True(Scenes.current.GetComponent<AudioSource>().isPlaying);
	}
}
