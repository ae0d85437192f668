/*
 * Handles a steak on a grill slot with eight doneness stages, from raw to burnt, each lasting two
 * or three seconds. It records its slot at Start and cooks only while the game is running and it
 * is unselected. On a click it claims its slot as the single selected item, reporting "Steak" and
 * its current stage through GameScript statics.
 */
using System;
using UnityEngine;

[RequireComponent(typeof (AudioSource))]
[Serializable]
public class SteakScript : MonoBehaviour
{
	public Texture2D raw;
	public Texture2D rare;
	public Texture2D mediumRare;
	public Texture2D medium;
	public Texture2D mediumWellDone;
	public Texture2D wellDone;
	public Texture2D overDone;
	public Texture2D burnt;
	/// <summary>
	/// Slot label copied from lastPosFilled, so GameScript must set it before this object's first
	/// frame.
	/// </summary>
	private string foodPos;
	private float cookingTimer;
	private string meatValue;
	private bool currentMeatSelected;
	public GameObject spatula;
	
	public virtual void OnMouseOver()
	{
		// Unlike the other foods, clicks count only while the status is "Running". Selection needs
		// this slot to be "Not Free" and no slot to be "Selected".
		if (Input.GetMouseButtonDown(0) && GameScript.gameStatus == "Running")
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
		GameScript.selectedMeatType = "Steak";
		// meatValue is whatever the last cooking frame set, so it is the stage at the moment of
		// the click.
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
		// && binds tighter than ||: a "Remove" request destroys only the selected item, but
		// Instructions or Game Over destroys every steak, each one decrementing itemsOnBbq.
		if (this.currentMeatSelected && GameScript.selectedMeatType == "Remove" || GameScript.gameStatus == "Instructions" || GameScript.gameStatus == "Game Over")
		{
			GameScript.selectedMeatType = string.Empty;
			GameScript.itemsOnBbq--;
			GameObject.Destroy(this.gameObject);
		}
		if (GameScript.gameStatus == "Running" && !this.currentMeatSelected)
		{
			// Time accumulates only while running and unselected, so any other game status stops
			// the cooking.
			this.cookingTimer += Time.deltaTime;
			// Stage bounds are: up to 3 raw, 3–6 rare, 6–9 medium rare, 9–12 medium, 12–14 medium
			// well done, 14–16 well done, 16–18 over done and above 18 burnt. Exact boundaries
			// other than 3 match no branch and keep the previous stage; for example, 10 s gives
			// "Medium".
			if (this.cookingTimer <= 3)
			{
				this.renderer.material.mainTexture = this.raw;
				this.meatValue = "Raw";
			}
			if (this.cookingTimer > 3 && this.cookingTimer < 6)
			{
				this.renderer.material.mainTexture = this.rare;
				this.meatValue = "Rare";
			}
			if (this.cookingTimer > 6 && this.cookingTimer < 9)
			{
				this.renderer.material.mainTexture = this.mediumRare;
				this.meatValue = "Medium Rare";
			}
			if (this.cookingTimer > 9 && this.cookingTimer < 12)
			{
				this.renderer.material.mainTexture = this.medium;
				this.meatValue = "Medium";
			}
			if (this.cookingTimer > 12 && this.cookingTimer < 14)
			{
				this.renderer.material.mainTexture = this.mediumWellDone;
				this.meatValue = "Medium Well Done";
			}
			if (this.cookingTimer > 14 && this.cookingTimer < 16)
			{
				this.renderer.material.mainTexture = this.wellDone;
				this.meatValue = "Well Done";
			}
			if (this.cookingTimer > 16 && this.cookingTimer < 18)
			{
				this.renderer.material.mainTexture = this.overDone;
				this.meatValue = "Over Done";
			}
			if (this.cookingTimer > 18)
			{
				this.renderer.material.mainTexture = this.burnt;
				this.meatValue = "Burnt";
			}
		}
	}
	
}
