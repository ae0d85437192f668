/*
 * Builds the whole playable scene in code: a Game object with GameScript, its sounds and menu
 * panels, four trays that each hold a food prefab, three order slips, a gas gauge and two GUI
 * elements. Each new GameObject joins Engine.objects as it is made, so the order of creation here
 * sets the numbers that the text view and "click <number>" use. Food and pop-up templates are
 * taken out of the scene and appear only as clones.
 */
using UnityEngine;

// Builds the game's scene in code, as the scene file would. Art and sound are blank placeholders,
// each named after the field it fills.
public static class GrillScene
{
	public static void Build()
	{
		// game.audio looks up an AudioSource, so this line needs one to have come with GameScript;
		// without it audio is null and this throws. The clip's name gives the "play burner" and
		// "stop burner" sounds.
		var game = new GameObject("Game").AddComponent<GameScript>();
		game.audio.clip = Clip("burner");
		game.positiveA = Clip("positiveA");
		game.positiveB = Clip("positiveB");
		game.positiveC = Clip("positiveC");
		game.negitiveA = Clip("negitiveA");
		game.negitiveB = Clip("negitiveB");
		game.negitiveC = Clip("negitiveC");
		game.instructions = Place(new GameObject("Instructions"), null, 0, 5, 0);
		game.instructions.AddComponent<InstructionsScript>();
		game.instructions2 = Place(new GameObject("Instructions2"), null, 0, 5, 0);
		game.instructions2.AddComponent<Instructions2Script>();
		game.startButton = Place(new GameObject("Start Button"), null, 0, 5, 0);
		game.startButton.AddComponent<StartGameButtonScript>();
		game.scoreScreen = Place(new GameObject("Score Screen"), null, 0, 5, 0);
		var scoreScreen = game.scoreScreen.AddComponent<ScoreScreenScript>();
		// The score and message texts are children of the score screen, so they are shown and
		// updated only while that panel is active.
		scoreScreen.scoreText = Place(new GameObject("Score Text"), game.scoreScreen, 0, 0, 1).AddComponent<TextMesh>();
		scoreScreen.messageText = Place(new GameObject("Message Text"), game.scoreScreen, 0, 0, 0).AddComponent<TextMesh>();
		Place(new GameObject("Instructions Button"), game.scoreScreen, 0, 0, -2).AddComponent<InstructionsButtonScript>();
		// The template leaves the scene before its components are added. Each Instantiate copy
		// gets its own TextMesh, and gameObjectText is pointed at that copy.
		game.popUpTextObject = Engine.Prefab(new GameObject("Pop Up Score"));
		game.popUpTextObject.AddComponent<PopUpScoreScript>().gameObjectText = game.popUpTextObject.AddComponent<TextMesh>();

		var steak = Food("Steak Tray", -6);
		var steakScript = steak.AddComponent<SteakScript>();
		steakScript.raw = Art("raw");
		steakScript.rare = Art("rare");
		steakScript.mediumRare = Art("mediumRare");
		steakScript.medium = Art("medium");
		steakScript.mediumWellDone = Art("mediumWellDone");
		steakScript.wellDone = Art("wellDone");
		steakScript.overDone = Art("overDone");
		steakScript.burnt = Art("burnt");
		// The spatula is a child of the food prefab, so each placed clone brings its own hidden
		// spatula, and the script's field points at the copy.
		steakScript.spatula = Spatula(steak);
		var paddy = Food("Paddy Tray", -2).AddComponent<PaddyScript>();
		paddy.raw = Art("raw");
		paddy.done = Art("done");
		paddy.burnt = Art("burnt");
		paddy.spatula = Spatula(paddy.gameObject);
		var sausages = Food("Sausages Tray", 2).AddComponent<SausagesScript>();
		sausages.raw = Art("raw");
		sausages.done = Art("done");
		sausages.burnt = Art("burnt");
		sausages.spatula = Spatula(sausages.gameObject);
		var bacon = Food("Bacon Tray", 6).AddComponent<BaconScript>();
		bacon.raw = Art("raw");
		bacon.done = Art("done");
		bacon.burnt = Art("burnt");
		bacon.spatula = Spatula(bacon.gameObject);

		for (int number = 1; number <= 3; number++)
		{
			var name = "Slip " + number;
			// With x = number * 4 - 8, the slips sit at x -4, 0 and 4, all at z 5.85, and their
			// orderTime values are 2, 5 and 8.
			var slip = Place(new GameObject(name), null, number * 4 - 8, 2, 5.85f).AddComponent<OrderSlipScript>();
			slip.orderTime = number * 3 - 1;
			slip.newOrderSound = Clip("newOrderSound");
			slip.steakRareOrder = Clip("steakRareOrder");
			slip.steakMediumRareOrder = Clip("steakMediumRareOrder");
			slip.steakMediumOrder = Clip("steakMediumOrder");
			slip.steakMediumWellDoneOrder = Clip("steakMediumWellDoneOrder");
			slip.steakWellDone = Clip("steakWellDone");
			slip.paddyOrder = Clip("paddyOrder");
			slip.sausagesOrder = Clip("sausagesOrder");
			slip.baconOrder = Clip("baconOrder");
			slip.textLineA = Place(new GameObject(name + " Line A"), slip.gameObject, 0, 0.1f, 0.3f).AddComponent<TextMesh>();
			slip.textLineB = Place(new GameObject(name + " Line B"), slip.gameObject, 0, 0.1f, -0.3f).AddComponent<TextMesh>();
		}

		Place(new GameObject("Gas Gauge"), null, 7, 1, 3).AddComponent<GasGaugeScript>();
		var logo = new GameObject("Logo");
		// These are base values for a screen 1000 pixels high. The tests expect them unchanged at
		// height 1000 and scaled by 0.72 at height 720, giving inset (-72, 216, 144 x 72).
		logo.AddComponent<GUITexture>().pixelInset = new Rect(-100, 300, 200, 100);
		logo.AddComponent<ScaleGuiScript>();
		var label = new GameObject("Grill Label");
		label.AddComponent<GUIText>().fontSize = 30;
		label.guiText.pixelOffset = new Vector2(50, -40);
		label.AddComponent<ScaleGuiScript>();
	}

	// A food source whose prefab (kept out of the scene) carries a renderer; the caller adds the
	// food's script.
	private static GameObject Food(string source, float x)
	{
		// The prefab's name drops " Tray", so "Steak Tray" gives "Steak", and its clones show as
		// "Steak(Clone)". The renderer lets the view print each clone's current texture.
		var food = Engine.Prefab(new GameObject(source.Replace(" Tray", "")));
		food.AddComponent<Renderer>();
		Place(new GameObject(source), null, x, 0, 4).AddComponent<AddFoodScript>().food = food;
		return food;
	}

	private static GameObject Spatula(GameObject food)
	{
		var spatula = Place(new GameObject("Spatula"), food, 0, 0.5f, 0);
		// While inactive, the spatula is left out of the view and out of every frame.
		spatula.active = false;
		return spatula;
	}

	private static GameObject Place(GameObject gameObject, GameObject parent, float x, float y, float z)
	{
		gameObject.transform.parent = parent == null ? null : parent.transform;
		gameObject.transform.localPosition = new Vector3(x, y, z);
		return gameObject;
	}

	private static AudioClip Clip(string name)
	{
		// Only the name matters, because the engine logs sounds by clip name.
		return new AudioClip { name = name };
	}

	private static Texture2D Art(string name)
	{
		return new Texture2D { name = name };
	}
}
