/*
 * When this object is clicked, flips the renderers of three objects found by name, all together.
 */
using System;
using UnityEngine;

[System.Serializable]
public class flr_radar_control : MonoBehaviour
{
	public UnityScript.Lang.Array radars;

	public flr_radar_control()
	{
		// Names are looked up with GameObject.Find on every click. An object that is missing or
		// has no Renderer is skipped.
		radars = new UnityScript.Lang.Array(new object[] { "flr_radar_1", "flr_radar_2", "flr_radar_3" });
	}

	public virtual void Start()
	{
	}

	public virtual void OnMouseDown()
	{
		// Only the left mouse button passes this check.
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Camera mainCamera = Camera.mainCamera;
			// The ray from the pointer only has to hit some collider, not necessarily this one.
			if (Physics.Raycast(mainCamera.ScreenPointToRay(Input.mousePosition), out hit))
			{
				foreach (string radar in radars)
				{
					GameObject radarObject = GameObject.Find(radar);
					if (radarObject != null && radarObject.GetComponent<Renderer>() != null)
					{
						Debug.Log("activating " + radarObject);
						radarObject.GetComponent<Renderer>().enabled = !radarObject.GetComponent<Renderer>().enabled;
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
