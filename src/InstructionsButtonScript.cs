/// <summary>
/// A click returns the shared state to "Instructions", showing the first page, and refills the gas
/// to 100.
/// </summary>
[System.Serializable]
public class InstructionsButtonScript : UnityEngine.MonoBehaviour
{
	public InstructionsButtonScript()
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
			GameScript.gameStatus = "Instructions";
			GameScript.gasLevel = 100;
		}
	}
}
