/*
 * Plays the movie named in the movie field full screen on a black background when PlayMovie is
 * called, and a touch cancels it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MoviePlayer : MonoBehaviour
{
	public string movie;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void PlayMovie()
	{
		Debug.Log("Play Movie Function ran.");
		Handheld.PlayFullScreenMovie(movie, Color.black, FullScreenMovieControlMode.CancelOnInput);
	}

	public virtual void Main()
	{
	}
}
