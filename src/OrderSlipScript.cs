/*
 * An order slip that, while the game runs, waits orderTime seconds, then draws a random order from
 * 1 to 8. It writes the order on its text lines, announces it and slides into view. Clicking it
 * while a food is selected hands the order number to GameScript for scoring and sends the slip
 * back to wait for its next order.
 */
using System;

[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class OrderSlipScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip baconOrder;
	public UnityEngine.AudioClip sausagesOrder;
	public UnityEngine.AudioClip paddyOrder;
	public UnityEngine.AudioClip steakRareOrder;
	public UnityEngine.AudioClip steakMediumRareOrder;
	public UnityEngine.AudioClip steakMediumOrder;
	public UnityEngine.AudioClip steakMediumWellDoneOrder;
	public UnityEngine.AudioClip steakWellDone;

	public string orderLevel;
	public string orderStatus;

	/// <summary>
	/// Z bounds of the slide: 4.04 is in view and 5.85 is hidden.
	/// </summary>
	private float activePosition = 4.04f;
	private float inactivePosition = 5.85f;
	public bool activeOrder;

	private float orderTimer;
	public float orderTime;
	public UnityEngine.AudioClip newOrderSound;
	public UnityEngine.TextMesh textLineA;
	public UnityEngine.TextMesh textLineB;

	/// <summary>
	/// Random.Range with integers excludes the upper bound, so 9 yields orders 1 to 8.
	/// </summary>
	private int numberOfOrderTypes = 9;
	private int orderType;

	public OrderSlipScript()
	{
	}

	/// <summary>
	/// Any nonempty selected type enables the hand-off. The timer restarts, so the next order
	/// appears after another orderTime seconds.
	/// </summary>
	public virtual void OnMouseOver()
	{
		if (UnityEngine.Input.GetMouseButtonDown(0) && GameScript.selectedMeatType != String.Empty)
		{
			GameScript.selectedOrderType = orderType;
			orderStatus = "Unset Order";
			activeOrder = false;
			orderTimer = orderTime;
		}
	}

	public virtual void Start()
	{
		orderStatus = "Unset Order";
		orderTimer = orderTime;
	}

	public virtual void Update()
	{
		if (GameScript.gameStatus == "Running")
		{
			orderTimer -= UnityEngine.Time.deltaTime;
			// A new order is drawn only after the timer has dropped below zero while no order is
			// showing.
			if (orderStatus == "Unset Order" && orderTimer < 0)
			{
				orderType = UnityEngine.Random.Range(1, numberOfOrderTypes);
				orderStatus = "Order";
				OrderSlipText();
				activeOrder = true;
				this.audio.PlayOneShot(newOrderSound);
			}
			if (orderStatus == "Complete")
			{
				orderTimer = orderTime;
				activeOrder = false;
			}
		}
		else
		{
			// Outside a running game the slip drops its order and its timer starts over.
			orderStatus = "Unset Order";
			activeOrder = false;
			orderTimer = orderTime;
		}
		OrderSlipPosition();
	}

	/// <summary>
	/// Moves the slip 3 units per second toward its target z and stops once past it. For example,
	/// at 60 frames per second each step is 0.05.
	/// </summary>
	public virtual void OrderSlipPosition()
	{
		UnityEngine.Vector3 position;
		if (activeOrder)
		{
			if (this.gameObject.transform.position.z > activePosition)
			{
				position = this.gameObject.transform.position;
				position.z -= UnityEngine.Time.deltaTime * 3;
				this.gameObject.transform.position = position;
			}
		}
		if (activeOrder == false)
		{
			if (this.gameObject.transform.position.z < inactivePosition)
			{
				position = this.gameObject.transform.position;
				position.z += UnityEngine.Time.deltaTime * 3;
				this.gameObject.transform.position = position;
			}
		}
	}

	/// <summary>
	/// Maps the order number to the slip text and voice line, using the same numbering as
	/// CalculateScore. Any other number leaves the text unchanged.
	/// </summary>
	public virtual void OrderSlipText()
	{

		if (orderType == 1)
		{
			textLineA.text = "Steak";
			textLineB.text = "Rare";
			this.audio.PlayOneShot(steakRareOrder);
		}
		if (orderType == 2)
		{
			textLineA.text = "Steak";
			textLineB.text = "Medium \n Rare";
			this.audio.PlayOneShot(steakMediumRareOrder);
		}
		if (orderType == 3)
		{
			textLineA.text = "Steak";
			textLineB.text = "Medium";
			this.audio.PlayOneShot(steakMediumOrder);
		}
		if (orderType == 4)
		{
			textLineA.text = "Steak";
			textLineB.text = "Medium \n Well Done";
			this.audio.PlayOneShot(steakMediumWellDoneOrder);
		}
		if (orderType == 5)
		{
			textLineA.text = "Steak";
			textLineB.text = "Well Done";
			this.audio.PlayOneShot(steakWellDone);
		}

		if (orderType == 6)
		{
			textLineA.text = "Burger \n Paddy";
			textLineB.text = String.Empty;
			this.audio.PlayOneShot(paddyOrder);
		}
		if (orderType == 7)
		{
			textLineA.text = "Sausages";
			textLineB.text = String.Empty;
			this.audio.PlayOneShot(sausagesOrder);
		}
		if (orderType == 8)
		{
			textLineA.text = "Bacon";
			textLineB.text = String.Empty;
			this.audio.PlayOneShot(baconOrder);
		}
	}
}
