/*
 * Runs the game's state machine and scoring, and holds in static fields the state the other
 * scripts read and write. Update shows the panel that matches gameStatus, drains gas while the
 * game runs, ends the game when the gas is gone, and calls CalculateScore every frame. Scoring
 * fires once a food has published its type and doneness and an order slip has supplied an order
 * number. It then awards points, plays a sound, spawns a score pop-up, frees the selected slot and
 * tells the food to remove itself. Start sets the slots, gas and state to their initial values.
 */
using System;

[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class GameScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip positiveA;
	public UnityEngine.AudioClip positiveB;
	public UnityEngine.AudioClip positiveC;
	public UnityEngine.AudioClip negitiveA;
	public UnityEngine.AudioClip negitiveB;
	public UnityEngine.AudioClip negitiveC;
	public UnityEngine.GameObject instructions;
	public UnityEngine.GameObject instructions2;
	public UnityEngine.GameObject startButton;
	public UnityEngine.GameObject scoreScreen;
	/// <summary>
	/// Running total. Points are only ever added, and a miss adds zero.
	/// </summary>
	[System.NonSerialized]
	public static int score;
	/// <summary>
	/// Points shown by the next pop-up, with -1 marking a miss. It is set just before each pop-up
	/// is spawned.
	/// </summary>
	[System.NonSerialized]
	public static int popUpScoreValue;
	public UnityEngine.GameObject popUpTextObject;
	/// <summary>
	/// Remaining gas. It starts at 100 and loses one unit per second of running time, so a full
	/// tank lasts 100 seconds.
	/// </summary>
	[System.NonSerialized]
	public static float gasLevel;
	/// <summary>
	/// Holds "Instructions", "Instructions2", "Waiting for Start", "Running" or "Game Over". Each
	/// screen object is shown only in its matching state.
	/// </summary>
	[System.NonSerialized]
	public static string gameStatus;
	/// <summary>
	/// Count of food on the grill. AddFoodScript raises it, and it drops when a food destroys
	/// itself.
	/// </summary>
	[System.NonSerialized]
	public static int itemsOnBbq;
	/// <summary>
	/// Each grill slot is "Free", "Not Free" while holding food, or "Selected" while its food is
	/// picked for delivery.
	/// </summary>
	[System.NonSerialized]
	public static string posOne;
	[System.NonSerialized]
	public static string posTwo;
	[System.NonSerialized]
	public static string posThree;
	[System.NonSerialized]
	public static string posFour;
	/// <summary>
	/// Name of the slot most recently filled, "One" to "Four". A newly spawned food reads it to
	/// learn its own slot.
	/// </summary>
	[System.NonSerialized]
	public static string lastPosFilled;
	/// <summary>
	/// Grill capacity, equal to the four slots.
	/// </summary>
	[System.NonSerialized]
	public static int maxItemsOnBbq = 4;
	public UnityEngine.AudioClip badFoodSfx;
	public UnityEngine.AudioClip goodFoodSfx;
	public UnityEngine.AudioClip perfectFoodSfx;

	/// <summary>
	/// Records whether the gas sound has been started, so Play is called once per running stretch
	/// rather than every frame.
	/// </summary>
	private bool gasOn;
	/// <summary>
	/// Order number handed over by a clicked slip. 0 means none, 1 to 5 are steak from rare to well
	/// done, 6 is Paddy, 7 is sausages and 8 is bacon.
	/// </summary>
	[System.NonSerialized]
	public static int selectedOrderType;

	public GameScript()
	{
	}

	/// <summary>
	/// Resets the score, slots and gas, and opens on the first instructions page with the gas sound
	/// not yet playing.
	/// </summary>
	public virtual void Start()
	{
		score = 0;
		lastPosFilled = String.Empty;
		posOne = "Free";
		posTwo = "Free";
		posThree = "Free";
		posFour = "Free";
		gasOn = false;
		gasLevel = 100;
		gameStatus = "Instructions";
	}

	/// <summary>
	/// Each frame it toggles the UI objects to match the state, scores any pending delivery, then
	/// advances the gas countdown.
	/// </summary>
	public virtual void Update()
	{
		if (gameStatus == "Waiting for Start")
		{
			startButton.active = true;
		}
		else
		{
			startButton.active = false;
		}
		if (gameStatus == "Instructions")
		{
			instructions.active = true;
		}
		else
		{
			instructions.active = false;
		}
		if (gameStatus == "Instructions2")
		{
			instructions2.active = true;
		}
		else
		{
			instructions2.active = false;
		}
		// While the game is over, every slot is forced back to "Free" each frame, ready for the
		// next round.
		if (gameStatus == "Game Over")
		{
			scoreScreen.active = true;
			posOne = "Free";
			posTwo = "Free";
			posThree = "Free";
			posFour = "Free";
		}
		else
		{
			scoreScreen.active = false;
		}
		// Called every frame, but it does nothing unless a delivery is pending.
		CalculateScore();
		// The first running frame starts the gas sound, and gasOn keeps later frames from
		// restarting it.
		if (gameStatus == "Running")
		{
			gasLevel -= UnityEngine.Time.deltaTime;
			if (gasOn == false)
			{
				this.audio.Play();
				gasOn = true;
			}
		}
		// This check runs in every state. When gas reaches zero it is clamped to 0, the sound
		// stops and the game ends. For example, at 0.01 gas a 0.02 s frame drives it negative and
		// triggers this.
		if (gasLevel <= 0)
		{
			gasLevel = 0;
			this.audio.Stop();
			gasOn = false;
			gameStatus = "Game Over";
		}
	}

	/// <summary>
	/// Scores a delivery of the selected food against the chosen order, then clears the hand-off so
	/// the delivery is scored only once.
	/// </summary>
	public virtual void CalculateScore()
	{
		// Requires a real meat type and a nonzero order. "Remove" is excluded so a delivery just
		// scored is not scored again before its food removes itself.
		if (selectedMeatType != String.Empty && selectedMeatType != "Remove" && selectedOrderType != 0)
		{
			// For steak, burnt or raw is a miss, and otherwise the points depend on how close the
			// doneness is to the one ordered. A doneness that matches none of the names below
			// scores nothing and spawns no pop-up, but the cleanup still runs.
			if (selectedMeatType == "Steak")
			{
				if (selectedMeatValue == "Burnt" || selectedMeatValue == "Raw")
				{
					score += 0;
					this.audio.PlayOneShot(negitiveB);
					popUpScoreValue = -1;
					UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
				}
				else if (selectedOrderType == 1)
				{
					// Order 1, rare: an exact match gives 10, and each step further cooked gives 2
					// less, down to 2 for well done.
					if (selectedMeatValue == "Rare")
					{
						this.audio.PlayOneShot(positiveA);
						score += 10;
						popUpScoreValue = 10;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Medium Rare")
					{
						this.audio.PlayOneShot(positiveC);
						score += 8;
						popUpScoreValue = 8;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Medium")
					{
						this.audio.PlayOneShot(positiveB);
						score += 6;
						popUpScoreValue = 6;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Medium Well Done")
					{
						this.audio.PlayOneShot(positiveB);
						score += 4;
						popUpScoreValue = 4;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Well Done")
					{
						this.audio.PlayOneShot(positiveB);
						score += 2;
						popUpScoreValue = 2;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
				}
				else if (selectedOrderType == 2)
				{
					// Order 2, medium rare: an exact match gives 12 with the top sound. One step
					// off either way gives 8, then 6 and 4.
					if (selectedMeatValue == "Rare")
					{
						this.audio.PlayOneShot(positiveC);
						score += 8;
						popUpScoreValue = 8;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Medium Rare")
					{
						this.audio.PlayOneShot(positiveA);
						score += 12;
						popUpScoreValue = 12;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Medium")
					{
						this.audio.PlayOneShot(positiveC);
						score += 8;
						popUpScoreValue = 8;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Medium Well Done")
					{
						this.audio.PlayOneShot(positiveB);
						score += 6;
						popUpScoreValue = 6;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Well Done")
					{
						this.audio.PlayOneShot(positiveB);
						score += 4;
						popUpScoreValue = 4;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
				}
				else if (selectedOrderType == 3)
				{
					// Order 3, medium: an exact match gives 14, one step away gives 8, and two
					// steps away give 6.
					if (selectedMeatValue == "Rare")
					{
						this.audio.PlayOneShot(positiveB);
						score += 6;
						popUpScoreValue = 6;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Medium Rare")
					{
						this.audio.PlayOneShot(positiveC);
						score += 8;
						popUpScoreValue = 8;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Medium")
					{
						this.audio.PlayOneShot(positiveA);
						score += 14;
						popUpScoreValue = 14;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Medium Well Done")
					{
						this.audio.PlayOneShot(positiveC);
						score += 8;
						popUpScoreValue = 8;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Well Done")
					{
						this.audio.PlayOneShot(positiveB);
						score += 6;
						popUpScoreValue = 6;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
				}
				else if (selectedOrderType == 4)
				{
					// Order 4, medium well done: an exact match gives 16, one step away gives 8,
					// then 6 and 4 towards rare.
					if (selectedMeatValue == "Rare")
					{
						this.audio.PlayOneShot(positiveB);
						score += 4;
						popUpScoreValue = 4;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Medium Rare")
					{
						this.audio.PlayOneShot(positiveB);
						score += 6;
						popUpScoreValue = 6;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Medium")
					{
						this.audio.PlayOneShot(positiveC);
						score += 8;
						popUpScoreValue = 8;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Medium Well Done")
					{
						this.audio.PlayOneShot(positiveA);
						score += 16;
						popUpScoreValue = 16;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Well Done")
					{
						this.audio.PlayOneShot(positiveC);
						score += 8;
						popUpScoreValue = 8;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
				}
				else if (selectedOrderType == 5)
				{
					// Order 5, well done: an exact match gives 20, then 8, 6, 4 and 2 for rarer
					// steaks.
					if (selectedMeatValue == "Rare")
					{
						this.audio.PlayOneShot(positiveB);
						score += 2;
						popUpScoreValue = 2;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Medium Rare")
					{
						this.audio.PlayOneShot(positiveB);
						score += 4;
						popUpScoreValue = 4;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Medium")
					{
						this.audio.PlayOneShot(positiveB);
						score += 6;
						popUpScoreValue = 6;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Medium Well Done")
					{
						this.audio.PlayOneShot(positiveC);
						score += 8;
						popUpScoreValue = 8;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					if (selectedMeatValue == "Well Done")
					{
						this.audio.PlayOneShot(positiveA);
						score += 20;
						popUpScoreValue = 20;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
				}
				else if (selectedOrderType >= 6)
				{
					// A steak handed to a non-steak order is a miss.
					score += 0;
					this.audio.PlayOneShot(negitiveC);
					popUpScoreValue = -1;
					UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
				}
			}
			else if (selectedMeatType == "Paddy")
			{
				// Paddy scores only against order 6. It earns 15 if neither burnt nor raw, and is
				// a miss otherwise.
				if (selectedOrderType != 6)
				{
					score += 0;
					this.audio.PlayOneShot(negitiveA);
					popUpScoreValue = -1;
					UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
				}
				else if (selectedOrderType == 6)
				{
					if (selectedMeatValue == "Burnt" || selectedMeatValue == "Raw")
					{
						score += 0;
						this.audio.PlayOneShot(negitiveB);
						popUpScoreValue = -1;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					else
					{
						score += 15;
						this.audio.PlayOneShot(positiveC);
						popUpScoreValue = 15;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
				}
			}
			else if (selectedMeatType == "Sausages")
			{
				// Sausages score only against order 7, earning 10 if neither burnt nor raw.
				if (selectedOrderType != 7)
				{
					score += 0;
					this.audio.PlayOneShot(negitiveA);
					popUpScoreValue = -1;
					UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
				}
				else if (selectedOrderType == 7)
				{
					if (selectedMeatValue == "Burnt" || selectedMeatValue == "Raw")
					{
						score += 0;
						this.audio.PlayOneShot(negitiveC);
						popUpScoreValue = -1;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					else
					{
						score += 10;
						this.audio.PlayOneShot(positiveC);
						popUpScoreValue = 10;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
				}
			}
			else if (selectedMeatType == "Bacon")
			{
				// Bacon scores only against order 8, earning 20 unless burnt or raw. For example,
				// a "Cooked" piece earns 20 on order 8 and is a miss on order 7.
				if (selectedOrderType != 8)
				{
					score += 0;
					this.audio.PlayOneShot(negitiveB);
					popUpScoreValue = -1;
					UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
				}
				else if (selectedOrderType == 8)
				{
					if (selectedMeatValue == "Burnt" || selectedMeatValue == "Raw")
					{
						score += 0;
						this.audio.PlayOneShot(negitiveA);
						popUpScoreValue = -1;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
					else
					{
						score += 20;
						this.audio.PlayOneShot(positiveA);
						popUpScoreValue = 20;
						UnityEngine.Object.Instantiate(popUpTextObject, new UnityEngine.Vector3(0, 3, -3.8f), UnityEngine.Quaternion.AngleAxis(0, UnityEngine.Vector3.down));
					}
				}
			}
			// Frees whichever slot was selected, so AddFoodScript can place new food there.
			if (posOne == "Selected")
			{
				posOne = "Free";
			}
			if (posTwo == "Selected")
			{
				posTwo = "Free";
			}
			if (posThree == "Selected")
			{
				posThree = "Free";
			}
			if (posFour == "Selected")
			{
				posFour = "Free";
			}
			// "Remove" tells the selected food to destroy itself on its next Update. Zeroing the
			// order stops this block from firing again.
			selectedMeatType = "Remove";
			selectedMeatValue = String.Empty;
			selectedOrderType = 0;
		}
	}

	/// <summary>
	/// Empty when nothing is selected, "Remove" after scoring, and otherwise the selected food's
	/// type name.
	/// </summary>
	[System.NonSerialized]
	public static String selectedMeatType = String.Empty;
	/// <summary>
	/// Doneness of the selected food as that food reported it when it was selected.
	/// </summary>
	[System.NonSerialized]
	public static String selectedMeatValue = String.Empty;
}
