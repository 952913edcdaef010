// Part of a plain stand-in for the Unity engine, which does not run here.
namespace UnityEngine
{
	public static class Screen
	{
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}
}
