/*
 * Shows GameScript.score on the end screen with a message picked from score bands, and restarts
 * the game on click.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreScreenScript : MonoBehaviour
{
	public TextMesh scoreText;
	public int scoreValue;
	public TextMesh messageText;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		this.scoreValue = GameScript.score;
		this.scoreText.text = "" + scoreValue;
		// The bands are contiguous and do not overlap, so exactly one message is set each frame;
		// scores of 10 or less, including negatives, get the first. For example, 200 falls in the
		// 191–230 band.
		if (this.scoreValue <= 10)
		{
			this.messageText.text = "Oh come on, your not even trying!";
		}
		if (this.scoreValue > 10 && this.scoreValue <= 50)
		{
			this.messageText.text = "Well.. it's something..";
		}
		if (this.scoreValue > 50 && this.scoreValue <= 70)
		{
			this.messageText.text = "Not... bad... but... try again.";
		}
		if (this.scoreValue > 70 && this.scoreValue <= 90)
		{
			this.messageText.text = "Not as bad as some people...";
		}
		if (this.scoreValue > 90 && this.scoreValue <= 120)
		{
			this.messageText.text = "Below Average..";
		}
		if (this.scoreValue > 120 && this.scoreValue <= 160)
		{
			this.messageText.text = "Average.. be better! Try again!";
		}
		if (this.scoreValue > 160 && this.scoreValue <= 190)
		{
			this.messageText.text = "Ok... pretty good..";
		}
		if (this.scoreValue > 190 && this.scoreValue <= 230)
		{
			this.messageText.text = "Super Average Dad";
		}
		if (this.scoreValue > 230 && this.scoreValue <= 250)
		{
			this.messageText.text = "Super Dad";
		}
		if (this.scoreValue > 250 && this.scoreValue <= 300)
		{
			this.messageText.text = "DAD OF THE YEAR";
		}
		if (this.scoreValue > 300)
		{
			this.messageText.text = "M-M-M-MASTER";
		}
	}
	
	public virtual void OnMouseOver()
	{
		// Restart sets the status back to "Running" and resets gas to 100 and score to 0; if this
		// screen is still active, the next Update shows 0 and the lowest message.
		if (Input.GetMouseButtonDown(0))
		{
			GameScript.gameStatus = "Running";
			GameScript.gasLevel = 100;
			GameScript.score = 0;
		}
	}
	
}
