/// <summary>
/// Spawns a food prefab on the grill when this object is clicked during a running game with fewer
/// than maxItemsOnBbq items. It claims the first free slot in order One to Four and records it in
/// lastPosFilled before instantiating, so the new food can read its slot. It then counts the item.
/// </summary>
[System.Serializable]
public class AddFoodScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject food;
	private float grillPositionX;
	private float grillPositionZ;

	public AddFoodScript()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseOver()
	{
		if (UnityEngine.Input.GetMouseButtonDown(0) && GameScript.gameStatus == "Running" && GameScript.itemsOnBbq < GameScript.maxItemsOnBbq)
		{
			var quaternion = UnityEngine.Quaternion.AngleAxis(180, UnityEngine.Vector3.up);
			// Slots are tried in fixed order. For example, with One taken and Two free, the food
			// lands at x -2, z -2.
			if (GameScript.posOne == "Free")
			{
				grillPositionX = -4.5f;
				grillPositionZ = -3;
				GameScript.posOne = "Not Free";
				GameScript.lastPosFilled = "One";
			}
			else if (GameScript.posTwo == "Free")
			{
				grillPositionX = -2;
				grillPositionZ = -2;
				GameScript.posTwo = "Not Free";
				GameScript.lastPosFilled = "Two";
			}
			else if (GameScript.posThree == "Free")
			{
				grillPositionX = 2;
				grillPositionZ = -3;
				GameScript.posThree = "Not Free";
				GameScript.lastPosFilled = "Three";
			}
			else if (GameScript.posFour == "Free")
			{
				grillPositionX = 4.5f;
				grillPositionZ = -2;
				GameScript.posFour = "Not Free";
				GameScript.lastPosFilled = "Four";
			}
			UnityEngine.Object.Instantiate(food, new UnityEngine.Vector3(grillPositionX, 1, grillPositionZ), quaternion);
			GameScript.itemsOnBbq++;
		}
	}
}
