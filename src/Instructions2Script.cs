/// <summary>
/// A click sets the shared state to "Waiting for Start", which shows the start button, and zeroes
/// the score.
/// </summary>
[System.Serializable]
public class Instructions2Script : UnityEngine.MonoBehaviour
{
	public Instructions2Script()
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
			GameScript.gameStatus = "Waiting for Start";
			GameScript.score = 0;
		}
	}
}
