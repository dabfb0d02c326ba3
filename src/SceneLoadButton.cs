/*
 * Loads the scene whose name is stored in the scene field when this object is clicked.
 */
using UnityEngine;

[System.Serializable]
public class SceneLoadButton : MonoBehaviour 
{
	public string scene;

	public virtual void OnMouseDown()
	{
		Debug.Log("Button pressed.");
		Application.LoadLevel(scene);
	}

	public virtual void Main ()
	{
	}
}
