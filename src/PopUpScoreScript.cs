/*
 * Floating score text that reads GameScript.popUpScoreValue once at Start, then fades, drifts
 * along z and destroys itself after lifeSpan seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class PopUpScoreScript : MonoBehaviour
{
	public int popUpScoreValue;
	public TextMesh gameObjectText;
	public float lifeSpan;
	
	public PopUpScoreScript()
	{
		this.lifeSpan = 2f;
	}
	
	public virtual void Start()
	{
		this.popUpScoreValue = GameScript.popUpScoreValue;
		// A value of 0 matches no branch, which leaves the text as it was set in the scene.
		if (GameScript.popUpScoreValue >= 10)
		{
			this.gameObjectText.text = "PERFECT +" + popUpScoreValue;
		}
		else if (GameScript.popUpScoreValue < 10 && GameScript.popUpScoreValue > 0)
		{
			this.gameObjectText.text = "+" + popUpScoreValue;
		}
		else if (GameScript.popUpScoreValue < 0)
		{
			this.gameObjectText.text = "YUCK!";
		}
	}
	
	public virtual void Update()
	{
		this.lifeSpan -= Time.deltaTime;
		Color textColor = this.gameObjectText.color;
		// Alpha drops by one per second, so a fully opaque text is invisible after one second of
		// its two-second life.
		textColor.a -= Time.deltaTime;
		this.gameObjectText.color = textColor;
		Vector3 textPosition = this.gameObjectText.transform.position;
		textPosition.z += Time.deltaTime / 2f;
		this.gameObjectText.transform.position = textPosition;
		if (this.lifeSpan < 0)
		{
			GameObject.Destroy(this.gameObject);
		}
	}
	
}
