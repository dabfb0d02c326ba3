/*
 * On each click on this object, flips the renderer of the object named radar_name.
 */
using System;
using UnityEngine;

[System.Serializable]
public class srr_radar_control : MonoBehaviour
{
	public string radar_name;

	public virtual void Start()
	{
	}

	public virtual void OnMouseDown()
	{
		RaycastHit hit;
		Camera mainCamera = Camera.mainCamera;
		// Any collider under the pointer satisfies the raycast.
		if (Physics.Raycast(mainCamera.ScreenPointToRay(Input.mousePosition), out hit))
		{
			GameObject radarObject = GameObject.Find(radar_name);
			// Logs before the null check, so a missing name logs "activating " and changes
			// nothing.
			Debug.Log("activating " + radarObject);
			if (radarObject != null && radarObject.GetComponent<Renderer>() != null)
			{
				radarObject.GetComponent<Renderer>().enabled = !radarObject.GetComponent<Renderer>().enabled;
			}
		}
	}

	public virtual void Main()
	{
	}
}
