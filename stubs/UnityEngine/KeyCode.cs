// Part of a plain stand-in for the Unity engine, which does not run here.
namespace UnityEngine
{
	// Values as in Unity; the host finds keys by name.
	public enum KeyCode
	{
		Escape = 27,
		M = 109
	}
}
