/// <summary>
/// A click sets the shared state to "Instructions2", making GameScript show the second instructions
/// page.
/// </summary>
[System.Serializable]
public class InstructionsScript : UnityEngine.MonoBehaviour
{
	public InstructionsScript()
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
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			GameScript.gameStatus = "Instructions2";
		}
	}
}
