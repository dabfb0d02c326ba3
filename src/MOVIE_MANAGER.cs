/*
 * Plays one of ten fixed full-screen movies, each streamed from a hard-coded URL and chosen by an
 * integer code from 0 to 9. Any other code only writes the generic log line and plays nothing.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MOVIE_MANAGER : MonoBehaviour
{
	public string movie;

	/// <summary>
	/// The parameter movie hides the movie field, so the switch reads the passed code and the field
	/// plays no part here.
	/// </summary>
	public virtual void PlayMovie(int movie)
	{
		Debug.Log("Play Movie Function ran.");
		// Each case logs its own code after the generic message, so PlayMovie(4) logs the generic
		// line and then "movie 4".
		switch(movie)
		{
		case 0:
		{
			Debug.Log("movie 0");
			// Every case passes a black background and CancelOnInput, so a touch on the screen
			// stops playback.
			Handheld.PlayFullScreenMovie("http://demo-movies.example/internal/CES2014/movies/Collision_Avoidance_Cars.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
			break;
		}
		case 1:
		{
			Debug.Log("movie 1");
			Handheld.PlayFullScreenMovie("http://demo-movies.example/internal/CES2014/movies/Collision_Avoidance_People.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
			break;
		}
		case 2:
		{
			Debug.Log("movie 2");
			Handheld.PlayFullScreenMovie("http://demo-movies.example/internal/CES2014/movies/2_R3_Lane_Tracking.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
			break;
		}
		case 3:
		{
			Debug.Log("movie 3");
			Handheld.PlayFullScreenMovie("http://demo-movies.example/internal/CES2014/movies/R3_360_Radar_Detection_3.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
			break;
		}
		case 4:
		{
			Debug.Log("movie 4");
			Handheld.PlayFullScreenMovie("http://demo-movies.example/internal/CES2014/movies/Blind_Spot.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
			break;
		}
		case 5:
		{
			Debug.Log("movie 5");
			Handheld.PlayFullScreenMovie("http://demo-movies.example/internal/CES2014/movies/R3_Cross_Traffic.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
			break;
		}
		case 6:
		{
			Debug.Log("movie 6");
			Handheld.PlayFullScreenMovie("http://demo-movies.example/internal/CES2014/movies/Lane_Change.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
			break;
		}
		case 7:
		{
			Debug.Log("movie 7");
			Handheld.PlayFullScreenMovie("http://demo-movies.example/internal/CES2014/movies/Parking_Spot_Measurement.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
			break;
		}
		case 8:
		{
			// Cases 8 and 9 log with a capital M, so a search of the logs for "movie 8" or "movie
			// 9" has to ignore case.
			Debug.Log("Movie 8");
			Handheld.PlayFullScreenMovie("http://demo-movies.example/internal/CES2014/movies/Rear_Cross_Traffic.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
			break;
		}
		case 9:
		{
			Debug.Log("Movie 9");
			Handheld.PlayFullScreenMovie("http://demo-movies.example/internal/CES2014/movies/Forward_Looking.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
			break;
		}
		}
	}

	public virtual void Main()
	{
	}
}
