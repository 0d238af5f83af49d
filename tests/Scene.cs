// Test helpers: a fresh scene as the example loads it, and the example's commands.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
	public const string B = "Line Anchor{0}/VerticalSliderB/VerticalSliderB_button";

	// loads Scene1 and runs its first frame
	public static void Load ()
	{
		Scenes.Register();
		Player.Load("Scene1");
		Player.Frame(Host.FrameTime);
	}

	public static void Run (params string[] commands)
	{
		foreach (string command in commands)
			Host.Run(command);
	}

	public static T Get<T> (string path) where T : Component
	{
		return Host.Find(path).GetComponent<T>();
	}

	public static ButtonEngine Channel (int i)
	{
		return Get<ButtonEngine>(string.Format(B, i));
	}
}
