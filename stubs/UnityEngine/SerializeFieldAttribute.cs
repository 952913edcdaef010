// Part of a plain stand-in for the Unity engine, which does not run here.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeFieldAttribute : Attribute
	{
	}
}
