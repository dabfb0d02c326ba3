// Plain stand-in for the Unity engine: only the members the scripts and example/ call. The scene and input are
// static and set by the host side; loads, movies, logs, renderers and GUI calls each print one line. The camera
// is orthographic, one world unit per screen pixel, so a ray through a screen point hits a collider whose bounds
// hold that point.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class ExecuteInEditMode : Attribute
	{
	}

	public struct Vector2
	{
		public float x;
		public float y;
		public static readonly Vector2 zero = new Vector2(0f, 0f);

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y); }
		}

		public static Vector2 operator *(Vector2 a, float d)
		{
			return new Vector2(a.x * d, a.y * d);
		}

		public static bool operator ==(Vector2 a, Vector2 b)
		{
			return a.x == b.x && a.y == b.y;
		}

		public static bool operator !=(Vector2 a, Vector2 b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Vector2 && this == (Vector2)other;
		}

		public override int GetHashCode()
		{
			return x.GetHashCode() ^ y.GetHashCode();
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + width + ", " + height + ")";
		}
	}

	public struct Color
	{
		public static readonly Color black;
	}

	public enum ScaleMode
	{
		ScaleToFit
	}

	public enum FullScreenMovieControlMode
	{
		CancelOnInput
	}

	public class Texture
	{
		public string name;
	}

	public class Event
	{
		public static Event current;
	}

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class GameObject
	{
		public static readonly List<GameObject> sceneObjects = new List<GameObject>();
		public string name;
		private readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			sceneObjects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return sceneObjects.Find(gameObject => gameObject.name == name);
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, params object[] args)
		{
			foreach (Component component in components)
			{
				// Only public methods whose parameter types exactly match the arguments are
				// called, and a missing receiver is ignored; Unity also reaches non-public
				// methods, and by default it logs an error when nothing receives the message.
				MethodInfo method = component.GetType().GetMethod(methodName, Type.GetTypeArray(args));
				if (method != null)
				{
					method.Invoke(component, args);
				}
			}
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Renderer : Component
	{
		private bool shown = true;

		public bool enabled
		{
			get { return shown; }
			set
			{
				shown = value;
				Console.WriteLine(gameObject.name + (shown ? " shown" : " hidden"));
			}
		}
	}

	public class Collider : Component
	{
		public Rect bounds;
	}

	public class Camera : Component
	{
		public static Camera mainCamera
		{
			get { return GameObject.sceneObjects.Select(gameObject => gameObject.GetComponent<Camera>()).FirstOrDefault(camera => camera != null); }
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = position };
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			// Takes the first collider in scene order whose bounds hold the ray origin's x and y;
			// Unity returns the nearest hit along the ray's direction.
			hitInfo = new RaycastHit { collider = GameObject.sceneObjects.Select(gameObject => gameObject.GetComponent<Collider>()).FirstOrDefault(collider => collider != null && collider.bounds.Contains(new Vector2(ray.origin.x, ray.origin.y))) };
			return hitInfo.collider != null;
		}
	}

	public static class Screen
	{
		public static int height = 768;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mouseButtonDown;

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseButtonDown;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Console.WriteLine("LoadLevel " + name);
		}

		public static void LoadLevel(int index)
		{
			Console.WriteLine("LoadLevel " + index);
		}
	}

	public static class Handheld
	{
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			Console.WriteLine("PlayFullScreenMovie " + path + " " + controlMode);
		}
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			Console.WriteLine("DrawTexture " + image.name + " " + position);
		}

		public static bool Button(Rect position, string text)
		{
			Console.WriteLine("Button " + text + " " + position);
			// Gives true in any frame whose mouse button went down inside position, after flipping
			// the mouse y by Screen.height; Unity's GUI.Button reports the click on release.
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		public static void Label(Rect position, string text)
		{
			Console.WriteLine("Label " + text + " " + position);
		}
	}
}
