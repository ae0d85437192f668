/*
 * A bacon piece on the grill that cooks over time, shows its doneness through its texture, and can
 * be picked for delivery. A click marks its slot "Selected" and publishes its type and doneness
 * through GameScript statics. While selected it stops cooking and shows the spatula. After
 * GameScript scores it, the piece removes itself.
 */
using System;

[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class BaconScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D raw;
	public UnityEngine.Texture2D done;
	public UnityEngine.Texture2D burnt;
	
	private string foodPos;
	
	private float cookingTimer;
	private string meatValue;
	private bool currentMeatSelected;
	public UnityEngine.GameObject spatula;

	public BaconScript()
	{
	}

	public virtual void OnMouseOver()
	{
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			// Selection works only if this piece's slot is occupied and no other slot is already
			// selected, so only one piece can be picked at a time.
			if (foodPos == "One" && GameScript.posOne == "Not Free"
				&& GameScript.posTwo != "Selected" && GameScript.posThree != "Selected" && GameScript.posFour != "Selected")
			{
				currentMeatSelected = true;
				GameScript.posOne = "Selected";
				SendSelectedMeatData();
			}
			else if (foodPos == "Two" && GameScript.posOne != "Selected"
				&& GameScript.posTwo == "Not Free" && GameScript.posThree != "Selected" && GameScript.posFour != "Selected")
			{
				currentMeatSelected = true;
				GameScript.posTwo = "Selected";
				SendSelectedMeatData();
			}
			else if (foodPos == "Three" && GameScript.posOne != "Selected"
				&& GameScript.posTwo != "Selected" && GameScript.posThree == "Not Free" && GameScript.posFour != "Selected")
			{
				currentMeatSelected = true;
				GameScript.posThree = "Selected";
				SendSelectedMeatData();
			}
			else if (foodPos == "Four" && GameScript.posOne != "Selected"
				&& GameScript.posTwo != "Selected" && GameScript.posThree != "Selected" && GameScript.posFour == "Not Free")
			{
				currentMeatSelected = true;
				GameScript.posFour = "Selected";
				SendSelectedMeatData();
			}
		}
	}

	public virtual void SendSelectedMeatData()
	{
		GameScript.selectedMeatType = "Bacon";
		GameScript.selectedMeatValue = meatValue;
	}

	public virtual void Start()
	{
		// Depends on AddFoodScript setting lastPosFilled just before it instantiates this object.
		foodPos = GameScript.lastPosFilled;
	}

	public virtual void Update()
	{
		if (currentMeatSelected)
		{
			spatula.active = true;
		}
		else
		{
			spatula.active = false;
		}
		// When GameScript sets "Remove", this piece clears the type back to empty, lowers the item
		// count and destroys itself. Entering the instructions or game-over state removes it the
		// same way.
		if ((currentMeatSelected && GameScript.selectedMeatType == "Remove") || GameScript.gameStatus == "Instructions" || GameScript.gameStatus == "Game Over")
		{
			GameScript.selectedMeatType = String.Empty;
			GameScript.itemsOnBbq--;
			UnityEngine.Object.Destroy(this.gameObject);
		}
		if (GameScript.gameStatus == "Running" && currentMeatSelected == false)
		{
			cookingTimer += UnityEngine.Time.deltaTime;
			// Doneness bands are up to 2 s raw, between 2 and 5 s cooked, and over 5 s burnt. At
			// exactly 5 s the previous value stays.
			if (cookingTimer <= 2)
			{
				this.renderer.material.mainTexture = raw;
				meatValue = "Raw";
			}
			if (cookingTimer > 2 && cookingTimer < 5)
			{
				this.renderer.material.mainTexture = done;
				meatValue = "Cooked";
			}
			if (cookingTimer > 5)
			{
				this.renderer.material.mainTexture = burnt;
				meatValue = "Burnt";
			}
		}
	}
}
