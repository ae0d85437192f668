/*
 * xUnit tests drive the game only through Program.Start and Program.Command, then check GameScript
 * statics, object positions and the text view. The constructor wipes the engine, resets the
 * statics and rebuilds the scene for every test, because that state outlives a test. Round clicks
 * through the two instruction pages and the start button. Serve skips picking food up by writing
 * the selection statics directly. Timings follow Engine.step: "wait s" runs round(s * 32) frames,
 * so 0.1 s is 3 frames.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the scene as the game's start does and plays it with the start's own commands.
public class GrillTests
{
	/// <summary>
	/// xUnit makes a new instance per test, so this runs before each one. Screen.height is restored
	/// because one test changes it.
	/// </summary>
	public GrillTests()
	{
		Engine.Clear();
		GameScript.itemsOnBbq = 0;
		GameScript.selectedMeatType = "";
		GameScript.selectedMeatValue = "";
		GameScript.selectedOrderType = 0;
		Screen.height = 720;
		Program.Start();
	}

	/// <summary>
	/// The views of all the commands are joined, so sounds from every step show in the result.
	/// </summary>
	private static string Play(params string[] lines)
	{
		return string.Concat(lines.Select(Program.Command));
	}

	private static string Round()
	{
		return Play("click Instructions", "click Instructions2", "click Start Button");
	}

	/// <summary>
	/// This gives null for an object that is hidden, while Text also finds hidden objects.
	/// </summary>
	private static GameObject Shown(string name)
	{
		return Engine.Shown().Find(gameObject => gameObject.name == name);
	}

	private static string Text(string name)
	{
		return Engine.objects.Find(gameObject => gameObject.name == name).GetComponent<TextMesh>().text;
	}

	private static string Serve(string meat, string value, int order)
	{
		GameScript.selectedMeatType = meat;
		GameScript.selectedMeatValue = value;
		GameScript.selectedOrderType = order;
		return Play("wait 0.1");
	}

	/// <summary>
	/// Lists the visible menu panels in a fixed order, so each assertion checks exactly which
	/// single panel is up.
	/// </summary>
	private static string[] Panels()
	{
		return new[] { "Instructions", "Instructions2", "Start Button", "Score Screen" }.Where(name => Shown(name) != null).ToArray();
	}

	[Fact]
	public void MenuLeadsThroughBothPagesToTheRound()
	{
		Assert.Equal(new[] { "Instructions" }, Panels());
		Play("click Instructions");
		Assert.Equal("Instructions2", GameScript.gameStatus);
		Assert.Equal(new[] { "Instructions2" }, Panels());
		// The score is set to 5 so the next click can be seen resetting it to 0.
		GameScript.score = 5;
		Play("click Instructions2");
		Assert.Equal("Waiting for Start", GameScript.gameStatus);
		Assert.Equal(0, GameScript.score);
		Assert.Equal(new[] { "Start Button" }, Panels());
		Play("click Start Button");
		Assert.Equal("Running", GameScript.gameStatus);
		Assert.Empty(Panels());
	}

	[Fact]
	public void FoodGoesOnTheFirstFreeSlotOnlyWhileTheRoundRuns()
	{
		// A tray clicked before the round starts places nothing.
		Play("click Instructions", "click Instructions2", "click Steak Tray");
		Assert.Null(Shown("Steak(Clone)"));
		// The fifth click finds all four slots taken and adds no clone.
		Play("click Start Button", "click Steak Tray", "click Paddy Tray", "click Sausages Tray", "click Bacon Tray", "click Steak Tray");
		var placed = Engine.Shown().Where(gameObject => gameObject.name.EndsWith("(Clone)")).Select(gameObject => gameObject.name + " " + gameObject.transform.position);
		Assert.Equal(new[] { "Steak(Clone) (-4.5, 1, -3)", "Paddy(Clone) (-2, 1, -2)", "Sausages(Clone) (2, 1, -3)", "Bacon(Clone) (4.5, 1, -2)" }, placed);
	}

	// Each stage is "seconds to wait, texture then", checked just past the stage's start.
	[Theory]
	[InlineData("Steak", "2.5 raw", "1 rare", "3 mediumRare", "3 medium", "3 mediumWellDone", "2 wellDone", "2 overDone", "2 burnt")]
	[InlineData("Paddy", "2.5 raw", "2 done", "3 burnt")]
	[InlineData("Sausages", "4.5 raw", "1 done", "5 burnt")]
	[InlineData("Bacon", "1.5 raw", "1 done", "3 burnt")]
	public void FoodCooksThroughItsStages(string food, params string[] stages)
	{
		Round();
		Play("click " + food + " Tray");
		foreach (var stage in stages.Select(stage => stage.Split(' ')))
		{
			// The waits add up: for Paddy the checks fall 2.5, 4.5 and 7.5 seconds after placing,
			// which is 80, 144 and 240 frames.
			Play("wait " + stage[0]);
			Assert.Equal(stage[1], Shown(food + "(Clone)").GetComponent<Renderer>().material.mainTexture.name);
		}
	}

	// Two of the food go on the grill; the one on slot two is picked up, then the other refused.
	[Theory]
	[InlineData("Steak", "Rare", "rare")]
	[InlineData("Paddy", "Cooked", "done")]
	[InlineData("Sausages", "Raw", "raw")]
	[InlineData("Bacon", "Cooked", "done")]
	public void ClickingFoodPicksItUpAndHoldsOneAtATime(string food, string doneness, string texture)
	{
		Round();
		Play("click " + food + " Tray", "click " + food + " Tray", "wait 4.5");
		// Clones keep their creation order, so the last one shown is the one on slot two and is
		// clicked by number. Clicking by name then finds the first one, on slot one, which is
		// refused while the first is held.
		Play("click " + (Engine.Shown().FindLastIndex(gameObject => gameObject.name == food + "(Clone)") + 1), "click " + food + "(Clone)", "wait 10");
		Assert.Equal(food, GameScript.selectedMeatType);
		Assert.Equal(doneness, GameScript.selectedMeatValue);
		Assert.Equal("Not Free", GameScript.posOne);
		Assert.Equal("Selected", GameScript.posTwo);
		// Exactly one spatula shows, and its parent is the held food at slot two's x of -2.
		var held = Engine.Shown().Single(gameObject => gameObject.name == "Spatula").transform.parent.gameObject;
		Assert.Equal(-2, held.transform.position.x);
		Assert.Equal(texture, held.GetComponent<Renderer>().material.mainTexture.name);
	}

	[Fact]
	public void SlipDrawsAnOrderAndSlidesOutWhenTheRoundEnds()
	{
		// Each key is Line A and Line B joined by "/", mapped to the voice clip the slip should
		// play.
		var calls = new Dictionary<string, string>
		{
			["Steak/Rare"] = "steakRareOrder",
			["Steak/Medium \n Rare"] = "steakMediumRareOrder",
			["Steak/Medium"] = "steakMediumOrder",
			["Steak/Medium \n Well Done"] = "steakMediumWellDoneOrder",
			["Steak/Well Done"] = "steakWellDone",
			["Burger \n Paddy/"] = "paddyOrder",
			["Sausages/"] = "sausagesOrder",
			["Bacon/"] = "baconOrder",
		};
		Round();
		var view = Play("wait 3");
		// The order's call comes before newOrderSound, and the slip has slid in from z 5.85 to
		// about 4.
		Assert.Contains("sounds: " + calls[Text("Slip 1 Line A") + "/" + Text("Slip 1 Line B")] + ", newOrderSound", view);
		Assert.InRange(Shown("Slip 1").transform.position.z, 3.9f, 4.04f);
		// After 100 seconds the gas has run out, so the slip slides back out.
		Play("wait 100");
		Assert.InRange(Shown("Slip 1").transform.position.z, 5.85f, 5.95f);
	}

	[Fact]
	public void ServingScoresTheItemFreesItsSlotAndSendsTheSlipOut()
	{
		Round();
		Play("click Paddy Tray", "wait 5", "click Paddy(Clone)");
		// Slip 1's order is random, so the expected score and sound depend on whether it asked for
		// a burger patty.
		var paddyOrdered = Text("Slip 1 Line A") == "Burger \n Paddy";
		var view = Play("click Slip 1", "wait 0.7");
		Assert.Equal(paddyOrdered ? 15 : 0, GameScript.score);
		Assert.Contains(paddyOrdered ? "positiveC" : "negitiveA", view);
		Assert.NotNull(Shown("Pop Up Score(Clone)"));
		Assert.Null(Shown("Paddy(Clone)"));
		Assert.Equal("Free", GameScript.posOne);
		Assert.Equal(0, GameScript.itemsOnBbq);
		Assert.True(Shown("Slip 1").transform.position.z >= 5.85f);
	}

	[Theory]
	[InlineData("Steak", "Rare", 1, 10, "positiveA", "PERFECT +10")]
	[InlineData("Steak", "Medium", 1, 6, "positiveB", "+6")]
	[InlineData("Steak", "Medium Rare", 2, 12, "positiveA", "PERFECT +12")]
	[InlineData("Steak", "Medium", 3, 14, "positiveA", "PERFECT +14")]
	[InlineData("Steak", "Medium Well Done", 4, 16, "positiveA", "PERFECT +16")]
	[InlineData("Steak", "Well Done", 5, 20, "positiveA", "PERFECT +20")]
	[InlineData("Steak", "Burnt", 3, 0, "negitiveB", "YUCK!")]
	[InlineData("Steak", "Medium", 6, 0, "negitiveC", "YUCK!")]
	[InlineData("Steak", "Medium", 8, 0, "negitiveC", "YUCK!")]
	[InlineData("Paddy", "Cooked", 6, 15, "positiveC", "PERFECT +15")]
	[InlineData("Paddy", "Cooked", 7, 0, "negitiveA", "YUCK!")]
	[InlineData("Paddy", "Raw", 6, 0, "negitiveB", "YUCK!")]
	[InlineData("Sausages", "Cooked", 7, 10, "positiveC", "PERFECT +10")]
	[InlineData("Sausages", "Cooked", 1, 0, "negitiveA", "YUCK!")]
	[InlineData("Sausages", "Burnt", 7, 0, "negitiveC", "YUCK!")]
	[InlineData("Bacon", "Cooked", 8, 20, "positiveA", "PERFECT +20")]
	[InlineData("Bacon", "Cooked", 6, 0, "negitiveB", "YUCK!")]
	[InlineData("Bacon", "Burnt", 8, 0, "negitiveA", "YUCK!")]
	public void ServeIsScoredByItsTable(string meat, string value, int order, int points, string sound, string popUp)
	{
		// Order numbers pick the row: the same Steak Medium scores PERFECT +14 on order 3 but only
		// +6 on order 1.
		var view = Serve(meat, value, order);
		Assert.Equal(points, GameScript.score);
		Assert.Contains("sounds: " + sound, view);
		Assert.Equal(popUp, Shown("Pop Up Score(Clone)").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void SlipClickedWithNothingHeldKeepsItsOrder()
	{
		Round();
		// A slip clicked with nothing held sets no order type and stays in.
		Play("wait 3", "click Slip 1", "wait 1");
		Assert.Equal(0, GameScript.selectedOrderType);
		Assert.True(Shown("Slip 1").transform.position.z <= 4.04f);
	}

	[Fact]
	public void PopUpFadesRisesAndIsGoneAfterTwoSeconds()
	{
		Serve("Paddy", "Cooked", 6);
		var popUp = Shown("Pop Up Score(Clone)").GetComponent<TextMesh>();
		// After 0.9 s the pop-up is nearly transparent and has moved to z of about -3.3. It still
		// exists at 1.8 s and is gone at 2.0 s.
		Play("wait 0.9");
		Assert.InRange(popUp.color.a, 0f, 0.05f);
		Assert.InRange(popUp.transform.position.z, -3.33f, -3.3f);
		Play("wait 0.9");
		Assert.NotNull(Shown("Pop Up Score(Clone)"));
		Play("wait 0.2");
		Assert.Null(Shown("Pop Up Score(Clone)"));
	}

	[Fact]
	public void GasDrainsTurnsTheGaugeAndEndsTheRound()
	{
		Assert.Contains("play burner", Round());
		Play("click Steak Tray", "wait 50");
		// Halfway through the gas the gauge has turned to y 180. At the end it reads 65, the round
		// is over, and the grill is empty.
		Assert.Equal(180, Shown("Gas Gauge").transform.rotation.eulerAngles.y, 0);
		var view = Play("wait 50");
		Assert.Equal("Game Over", GameScript.gameStatus);
		Assert.Contains("stop burner", view);
		Assert.Equal(65, Shown("Gas Gauge").transform.rotation.eulerAngles.y, 3);
		Assert.Null(Shown("Steak(Clone)"));
		Assert.Equal(0, GameScript.itemsOnBbq);
	}

	[Fact]
	public void ScoreScreenRatesTheRoundAndItsButtonsStartAgain()
	{
		Round();
		GameScript.score = 60;
		Play("wait 101");
		Assert.Equal(new[] { "Score Screen" }, Panels());
		Assert.Equal("60", Text("Score Text"));
		Assert.Equal("Not... bad... but... try again.", Text("Message Text"));
		Play("click Score Screen");
		Assert.Equal("Running", GameScript.gameStatus);
		Assert.Equal(0, GameScript.score);
		// Restarting happens in OnMouseOver, before that frame's Update. The gas may already be a
		// frame's drain below 100, but the return to the instructions leaves it at exactly 100.
		Assert.InRange(GameScript.gasLevel, 99.9f, 100f);
		Play("wait 101", "click Instructions Button");
		Assert.Equal("Instructions", GameScript.gameStatus);
		Assert.Equal(100, GameScript.gasLevel);
	}

	[Theory]
	[InlineData(10, "Oh come on, your not even trying!")]
	[InlineData(230, "Super Average Dad")]
	[InlineData(301, "M-M-M-MASTER")]
	public void ScoreScreenPicksTheMessageOfTheScoresBand(int score, string message)
	{
		// Empty gas ends the round on the next frame without a Round, and the score alone picks
		// the message.
		GameScript.gasLevel = 0;
		GameScript.score = score;
		Play("wait 0.1");
		Assert.Equal(message, Text("Message Text"));
	}

	[Fact]
	public void GuiObjectsScaleWithTheScreenHeight()
	{
		// At the default height of 720 the logo and label are scaled by 0.72. At height 1000 they
		// keep the values from the scene.
		var view = Play("wait 0.1");
		Assert.Contains("Logo at (0, 0, 0) inset (-72, 216, 144 x 72)", view);
		Assert.Contains("Grill Label at (0, 0, 0) font 21 offset (36, -28.8)", view);
		Screen.height = 1000;
		view = Play("wait 0.1");
		Assert.Contains("Logo at (0, 0, 0) inset (-100, 300, 200 x 100)", view);
		Assert.Contains("Grill Label at (0, 0, 0) font 30 offset (50, -40)", view);
	}
}
