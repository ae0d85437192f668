/*
 * Handles one Paddy item on a grill slot. It reads its slot when it starts, and each running frame
 * it advances a cooking timer that swaps its texture and doneness label. A mouse click can make it
 * the single selected item. Slot states, the selected type and value, the item count and the game
 * status all live in static GameScript fields shared with the other food scripts.
 */
using System;
using UnityEngine;

[RequireComponent(typeof (AudioSource))]
[Serializable]
public class PaddyScript : MonoBehaviour
{
	public Texture2D raw;
	public Texture2D done;
	public Texture2D burnt;
	/// <summary>
	/// Slot name taken from GameScript.lastPosFilled at Start and compared against "One" to "Four"
	/// on click.
	/// </summary>
	private string foodPos;
	private float cookingTimer;
	private string meatValue;
	private bool currentMeatSelected;
	public GameObject spatula;
	
	public virtual void OnMouseOver()
	{
		// A click selects this item only if its own slot is "Not Free" and no other slot is
		// already "Selected", so at most one item is selected at a time; unlike SteakScript, no
		// game status is checked.
		if (Input.GetMouseButtonDown(0))
		if (this.foodPos == "One" && GameScript.posOne == "Not Free" && GameScript.posTwo != "Selected" && GameScript.posThree != "Selected" && GameScript.posFour != "Selected")
		{
			this.currentMeatSelected = true;
			GameScript.posOne = "Selected";
			this.SendSelectedMeatData();
		}
		else if (this.foodPos == "Two" && GameScript.posOne != "Selected" && GameScript.posTwo == "Not Free" && GameScript.posThree != "Selected" && GameScript.posFour != "Selected")
		{
			this.currentMeatSelected = true;
			GameScript.posTwo = "Selected";
			this.SendSelectedMeatData();
		}
		else if (this.foodPos == "Three" && GameScript.posOne != "Selected" && GameScript.posTwo != "Selected" && GameScript.posThree == "Not Free" && GameScript.posFour != "Selected")
		{
			this.currentMeatSelected = true;
			GameScript.posThree = "Selected";
			this.SendSelectedMeatData();
		}
		else if (this.foodPos == "Four" && GameScript.posOne != "Selected" && GameScript.posTwo != "Selected" && GameScript.posThree != "Selected" && GameScript.posFour == "Not Free")
		{
			this.currentMeatSelected = true;
			GameScript.posFour = "Selected";
			this.SendSelectedMeatData();
		}
	}
	
	public virtual void SendSelectedMeatData()
	{
		GameScript.selectedMeatType = "Paddy";
		GameScript.selectedMeatValue = this.meatValue;
	}
	
	public virtual void Start()
	{
		this.foodPos = GameScript.lastPosFilled;
	}
	
	public virtual void Update()
	{
		if (this.currentMeatSelected)
		{
			this.spatula.active = true;
		}
		else
		{
			this.spatula.active = false;
		}
		// Operator precedence groups this as (selected and "Remove") or Instructions or Game Over,
		// so leaving the running state clears every item, selected or not, each one decrementing
		// itemsOnBbq.
		if (this.currentMeatSelected && GameScript.selectedMeatType == "Remove" || GameScript.gameStatus == "Instructions" || GameScript.gameStatus == "Game Over")
		{
			GameScript.selectedMeatType = string.Empty;
			GameScript.itemsOnBbq--;
			GameObject.Destroy(this.gameObject);
		}
		if (GameScript.gameStatus == "Running" && !this.currentMeatSelected)
		{
			this.cookingTimer += Time.deltaTime;
			// Selected items stop cooking. Between 3 and 4 seconds, and at exactly 7, no branch
			// matches, so the last texture and value stay; at 3.5 s it still reads "Raw".
			if (this.cookingTimer <= 3)
			{
				this.renderer.material.mainTexture = this.raw;
				this.meatValue = "Raw";
			}
			if (this.cookingTimer > 4 && this.cookingTimer < 7)
			{
				this.renderer.material.mainTexture = this.done;
				this.meatValue = "Cooked";
			}
			if (this.cookingTimer > 7)
			{
				this.renderer.material.mainTexture = this.burnt;
				this.meatValue = "Burnt";
			}
		}
	}
	
}
