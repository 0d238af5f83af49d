// Test helpers: Scene1 freshly loaded as the example loads it, the example's commands, and lookups by path.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
	// loads a scene and runs its first frame
	public static void Load (string name = "Scene1")
	{
		Scenes.Register();
		Player.Load(name);
		Player.Frame(Host.FrameTime);
	}

	public static string Run (params string[] commands)
	{
		string output = null;
		foreach (string command in commands)
			output = Host.Run(command);
		return output;
	}

	// the power button of channel i, or a child of it
	public static string B (int i, string child = "")
	{
		return "Line Anchor" + i + "/VerticalSliderB/VerticalSliderB_button" + child;
	}

	public static string Slider (int i)
	{
		return "Line Anchor" + i + "/VerticalSliderB/VerticalSliderB_slider";
	}

	public static T Get<T> (string path) where T : Component
	{
		return Host.Find(path).GetComponent<T>();
	}

	public static AudioSource Audio (string path)
	{
		return Host.Find(path).audio;
	}

	public static ButtonEngine Channel (int i)
	{
		return Get<ButtonEngine>(B(i));
	}

	public static string Sprite (string path)
	{
		return Get<UISprite>(path).spriteName;
	}

	public static float Alpha (string path)
	{
		return Get<UIWidget>(path).alpha;
	}
}
