// Stand-in for the Unity engine's runtime services: input, application, screen, time, assets and attributes.
using System;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0,
		Escape = 27,
	}

	public static class Input
	{
		// set by the host: the pointer, and the key held during the next frame
		public static Vector3 mousePosition;
		public static KeyCode heldKey;

		public static bool GetKey (KeyCode key)
		{
			return key != KeyCode.None && key == heldKey;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get { return Player.loadedLevel; } }

		public static void Quit ()
		{
			Player.quitRequested = true;
		}

		public static void LoadLevel (string name)
		{
			Player.pendingLevel = name;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
		public static int width = 1024, height = 768;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
	}

	public class HideInInspector : Attribute
	{
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent (Type requiredComponent)
		{
		}
	}
}
