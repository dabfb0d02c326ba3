// The engine's part: builds one scene as the Inspector would, sends the engine's messages, and turns typed
// input lines into button events, clicks, touches and frames.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds one fixed scene, then reads standard input to its end and passes each line to Handle as
/// one command. BuildScene empties the static scene list, creates the objects with the components
/// and field values the scripts need, and broadcasts Main and then Start. Handle clears the
/// one-line input state. It then either sends a message straight to a named object, or fills Input
/// for a click or touch and runs one frame. Frame and Broadcast deliver each message to every scene
/// object in creation order.
/// </summary>
public static class Program
{
	public static void Main()
	{
		BuildScene();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Handle(line);
		}
	}

	public static void BuildScene()
	{
		// Clearing lets the scene be rebuilt, as each test does, without objects left over from
		// the last build.
		GameObject.sceneObjects.Clear();
		new GameObject("Main Camera").AddComponent<Camera>();
		MANAGER menu = new GameObject("Menu").AddComponent<MANAGER>();
		foreach (FieldInfo field in typeof(MANAGER).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			// Each public field declared on MANAGER holds its own name, so menu.TechSpecs is
			// "TechSpecs", the name later given to LoadLevel.
			field.SetValue(menu, field.Name);
		}
		GameObject specsButton = new GameObject("SpecsButton");
		specsButton.AddComponent<SceneLoadButton>().scene = menu.TechSpecs;
		specsButton.AddComponent<Collider>().bounds = new Rect(100, 100, 200, 60);
		new GameObject("Movies").AddComponent<MOVIE_MANAGER>();
		new GameObject("Clip").AddComponent<MoviePlayer>().movie = "movies/Intro.mp4";
		GameObject radarButton = new GameObject("RadarButton");
		radarButton.AddComponent<BUTTONS_MANAGER>();
		radarButton.AddComponent<Renderer>();
		GameObject flr = new GameObject("FLR");
		flr.AddComponent<flr_radar_control>();
		flr.AddComponent<Collider>().bounds = new Rect(400, 100, 200, 200);
		foreach (object radar in flr.GetComponent<flr_radar_control>().radars)
		{
			new GameObject((string)radar).AddComponent<Renderer>();
		}
		GameObject srr = new GameObject("SRR");
		srr.AddComponent<srr_radar_control>().radar_name = "srr_radar_1";
		srr.AddComponent<Collider>().bounds = new Rect(700, 100, 200, 200);
		new GameObject("srr_radar_1").AddComponent<Renderer>();
		SlidesGUI slides = new GameObject("Slides").AddComponent<SlidesGUI>();
		foreach (FieldInfo field in typeof(SlidesGUI).GetFields())
		{
			if (field.FieldType == typeof(Texture))
			{
				field.SetValue(slides, new Texture { name = field.Name });
			}
		}
		for (int i = 1; i <= 15; i++)
		{
			// Slide 1 sits at x 10 and slide i at (i - 1) * 1000, so slide 2 is at 1000 and slide
			// 15 at 14000.
			typeof(SlidesGUI).GetField("rect_Slide" + i).SetValue(slides, new Rect(i == 1 ? 10 : (i - 1) * 1000, 70, 980, 600));
		}
		Broadcast("Main");
		Broadcast("Start");
	}

	public static void Handle(string line)
	{
		Console.WriteLine("> " + line);
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Input lasts one line, so a click or touch is seen only by the frame run for its own
		// line.
		Input.mouseButtonDown = false;
		Input.touches = new Touch[0];
		// An empty line or an unknown first word matches no case and does nothing beyond the echo.
		switch (words.Length > 0 ? words[0] : "")
		{
		case "send":
		{
			// A fourth word is parsed as an int and sent as the only argument, so only a method
			// taking one int receives it.
			object[] args = words.Length > 3 ? new object[] { int.Parse(words[3]) } : new object[0];
			GameObject.Find(words[1]).SendMessage(words[2], args);
			break;
		}
		case "click":
		{
			Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0f);
			Input.mouseButtonDown = true;
			RaycastHit hit;
			if (Physics.Raycast(Camera.mainCamera.ScreenPointToRay(Input.mousePosition), out hit))
			{
				hit.collider.gameObject.SendMessage("OnMouseDown");
			}
			// The frame runs while the button still counts as down, so GUI.Button can see the
			// click.
			Frame();
			break;
		}
		case "touch":
		{
			Input.touches = new Touch[] { new Touch { position = new Vector2(Number(words[1]), Number(words[2])), deltaPosition = new Vector2(Number(words[3]), Number(words[4])), deltaTime = Number(words[5]) } };
			Frame();
			break;
		}
		case "frame":
		{
			Frame();
			break;
		}
		}
	}

	private static float Number(string word)
	{
		// The invariant culture lets "0.02" parse the same under any locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	private static void Frame()
	{
		Broadcast("Update");
		// Event.current is set only while OnGUI runs.
		Event.current = new Event();
		Broadcast("OnGUI");
		Event.current = null;
	}

	private static void Broadcast(string methodName)
	{
		// The snapshot lets a message add or remove scene objects without breaking the loop.
		foreach (GameObject gameObject in GameObject.sceneObjects.ToArray())
		{
			gameObject.SendMessage(methodName);
		}
	}
}
