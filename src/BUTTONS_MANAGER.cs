/*
 * Hides this object's renderer when ShowRadar receives 0; a value of 1 or any other value leaves
 * it unchanged.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BUTTONS_MANAGER : MonoBehaviour
{
	public string movie;

	public virtual void ShowRadar(int radar)
	{
		Debug.Log("Play Movie Function ran.");
		switch(radar)
		{
		case 0:
		{
			GetComponent<Renderer>().enabled = false;
			break;
		}
		case 1:
		{
			break;
		}
		}
	}

	public virtual void Main()
	{
	}
}
