/// <summary>
/// Rotates this object about Y each frame from the shared gas level: 100 gives 295 degrees and
/// empty gives 65.
/// </summary>
[System.Serializable]
public class GasGaugeScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject needle;
	public float needlePosition;

	public GasGaugeScript()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		needlePosition = (GameScript.gasLevel * 2.3f) + 65;
		this.gameObject.transform.rotation = UnityEngine.Quaternion.Euler(0, needlePosition, 0);
	}
}
