/*
 * Loads a scene chosen by an integer code. Codes 1 to 7 map onto scene names set on the component,
 * and any other code only logs.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MANAGER : MonoBehaviour
{
	public string mainMenu;
	public string ForwardLookingRadar;
	public string ThreeSixty;
	public string TabletopAR;
	public string OnBodyAR;
	public string OnBodyPicture;
	public string TechSpecs;

	/// <summary>
	/// The codes do not follow the field order: 3 loads TabletopAR and 5 loads ThreeSixty.
	/// </summary>
	public virtual void SwitchScenes(int chg)
	{
		Debug.Log("About to switch scenes");
		switch(chg)
		{
		case 1:
		{
			Application.LoadLevel(mainMenu);
			break;
		}
		case 2:
		{
			Application.LoadLevel(ForwardLookingRadar);
			break;
		}
		case 3:
		{
			Application.LoadLevel(TabletopAR);
			break;
		}
		case 4:
		{
			Application.LoadLevel(OnBodyAR);
			break;
		}
		case 5:
		{
			Application.LoadLevel(ThreeSixty);
			break;
		}
		case 6:
		{
			Application.LoadLevel(OnBodyPicture);
			break;
		}
		case 7:
		{
			Application.LoadLevel(TechSpecs);
			break;
		}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
