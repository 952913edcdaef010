// Part of a plain stand-in for the Unity engine, which does not run here.
namespace UnityEngine
{
	public static class Screen
	{
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}
}
