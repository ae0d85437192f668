/*
 * Follows the same selection and cooking flow as the Paddy item, with longer timings: raw up to 5
 * s, cooked until 10 s and burnt after that. It shares the same GameScript statics (slot states,
 * selected type and value, item count, game status) and reports "Sausages" as the selected type.
 */
using System;
using UnityEngine;

[RequireComponent(typeof (AudioSource))]
[Serializable]
public class SausagesScript : MonoBehaviour
{
	public Texture2D raw;
	public Texture2D done;
	public Texture2D burnt;
	private string foodPos;
	private float cookingTimer;
	private string meatValue;
	/// <summary>
	/// Becomes true once clicked; it then pauses the cooking timer, shows the spatula and makes
	/// this the item that a "Remove" request destroys.
	/// </summary>
	private bool currentMeatSelected;
	public GameObject spatula;
	
	public virtual void OnMouseOver()
	{
		// Clicks are accepted in any game status here; the four branches differ only in which slot
		// they test and claim.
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
		GameScript.selectedMeatType = "Sausages";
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
		// This groups as (selected and "Remove") or Instructions or Game Over; the destroy also
		// empties selectedMeatType and decrements itemsOnBbq.
		if (this.currentMeatSelected && GameScript.selectedMeatType == "Remove" || GameScript.gameStatus == "Instructions" || GameScript.gameStatus == "Game Over")
		{
			GameScript.selectedMeatType = string.Empty;
			GameScript.itemsOnBbq--;
			GameObject.Destroy(this.gameObject);
		}
		if (GameScript.gameStatus == "Running" && !this.currentMeatSelected)
		{
			this.cookingTimer += Time.deltaTime;
			// At exactly 10 s neither later branch matches, so "Cooked" stays for that frame; for
			// example, 7 s gives "Cooked" and 10.2 s gives "Burnt".
			if (this.cookingTimer <= 5)
			{
				this.renderer.material.mainTexture = this.raw;
				this.meatValue = "Raw";
			}
			if (this.cookingTimer > 5 && this.cookingTimer < 10)
			{
				this.renderer.material.mainTexture = this.done;
				this.meatValue = "Cooked";
			}
			if (this.cookingTimer > 10)
			{
				this.renderer.material.mainTexture = this.burnt;
				this.meatValue = "Burnt";
			}
		}
	}
	
}
