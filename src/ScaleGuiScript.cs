/*
 * Rescales a GUITexture's inset, or a GUIText's font size and offset, in proportion to screen
 * height, treating the values set in the scene as a 1000-pixel-tall baseline. Start caches those
 * originals, and Update reapplies them multiplied by height/1000 whenever the screen area changes.
 */
using System;
using UnityEngine;

[Serializable]
public class ScaleGuiScript : MonoBehaviour
{
	private float pixelWidth;
	private float pixelHeight;
	private float positionX;
	private float positionY;
	private float textSize;
	private float textX;
	private float textY;
	/// <summary>
	/// Last screen area (width times height) applied; Start zeroes it so the first Update always
	/// rescales.
	/// </summary>
	private float screenResolution;
	private float guiHeightRatio;
	
	public ScaleGuiScript()
	{
		// At 720px tall the ratio is 0.72, so a 200px inset becomes 144px.
		this.guiHeightRatio = Screen.height * 0.001f;
	}
	
	public virtual void Start()
	{
		// The texture takes priority; if the object has both a texture and text, only the texture
		// is scaled.
		if (this.gameObject.guiTexture)
		{
			this.pixelWidth = this.gameObject.guiTexture.pixelInset.width;
			this.pixelHeight = this.gameObject.guiTexture.pixelInset.height;
			this.positionX = this.gameObject.guiTexture.pixelInset.x;
			this.positionY = this.gameObject.guiTexture.pixelInset.y;
		}
		else if (this.gameObject.guiText)
		{
			this.textSize = this.gameObject.guiText.fontSize;
			this.textX = this.gameObject.guiText.pixelOffset.x;
			this.textY = this.gameObject.guiText.pixelOffset.y;
		}
		this.screenResolution = 0;
	}
	
	public virtual void Update()
	{
		if (this.screenResolution != Screen.width * Screen.height)
		{
			this.guiHeightRatio = Screen.height * 0.001f;
			if (this.gameObject.guiTexture)
			{
				// pixelInset returns a Rect copy, so each field is changed on a local and written
				// back. A 200-wide inset on a 1080-tall screen becomes 216.
				Rect widthInset = this.gameObject.guiTexture.pixelInset;
				widthInset.width = this.pixelWidth * this.guiHeightRatio;
				this.gameObject.guiTexture.pixelInset = widthInset;
				Rect heightInset = this.gameObject.guiTexture.pixelInset;
				heightInset.height = this.pixelHeight * this.guiHeightRatio;
				this.gameObject.guiTexture.pixelInset = heightInset;
				Rect xInset = this.gameObject.guiTexture.pixelInset;
				xInset.x = this.positionX * this.guiHeightRatio;
				this.gameObject.guiTexture.pixelInset = xInset;
				Rect yInset = this.gameObject.guiTexture.pixelInset;
				yInset.y = this.positionY * this.guiHeightRatio;
				this.gameObject.guiTexture.pixelInset = yInset;
				this.screenResolution = Screen.width * Screen.height;
			}
			else if (this.gameObject.guiText)
			{
				this.gameObject.guiText.fontSize = (int)(this.textSize * this.guiHeightRatio);
				Vector2 offsetX = this.gameObject.guiText.pixelOffset;
				offsetX.x = this.textX * this.guiHeightRatio;
				this.gameObject.guiText.pixelOffset = offsetX;
				Vector2 offsetY = this.gameObject.guiText.pixelOffset;
				offsetY.y = this.textY * this.guiHeightRatio;
				this.gameObject.guiText.pixelOffset = offsetY;
			}
		}
	}
	
}
