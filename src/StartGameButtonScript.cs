/*
 * Button that starts play: a left click over its collider sets GameScript.gameStatus to "Running".
 */
using System;
using UnityEngine;


[Serializable]
public class StartGameButtonScript : MonoBehaviour
{
	public StartGameButtonScript()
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
		if (Input.GetMouseButtonDown(0))
		{
			GameScript.gameStatus = "Running";
		}
	}
	
}
