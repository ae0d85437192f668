// A stand-in for the Unity engine (not Unity's code): input, time, randomness and the screen.
namespace UnityEngine
{
	public static class Input
	{
		internal static bool clicked;

		// The left button (0) goes down for the one frame that the engine is given a click.
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && clicked;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Random
	{
		private static readonly System.Random draw = new System.Random();

		// The maximum is excluded, as in Unity's int version.
		public static int Range(int min, int max)
		{
			return draw.Next(min, max);
		}
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get; set; } = 720;
	}
}
