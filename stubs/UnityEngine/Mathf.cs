// Part of a plain stand-in for the Unity engine, which does not run here.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = (float) Math.PI;
		public const float Deg2Rad = PI * 2f / 360f;
		public const float Rad2Deg = 1f / Deg2Rad;

		public static float Abs(float f) { return Math.Abs(f); }
		public static float Cos(float f) { return (float) Math.Cos(f); }
		public static float Sin(float f) { return (float) Math.Sin(f); }
		public static float Tan(float f) { return (float) Math.Tan(f); }
		public static float Sqrt(float f) { return (float) Math.Sqrt(f); }
		public static float Pow(float f, float p) { return (float) Math.Pow(f, p); }
		public static float Floor(float f) { return (float) Math.Floor(f); }

		/// <summary>
		/// There are only int overloads here. Unity also has float and params-array versions of Max
		/// and Min.
		/// </summary>
		public static int Max(int a, int b) { return a > b ? a : b; }
		public static int Min(int a, int b) { return a < b ? a : b; }

		public static float Clamp(float value, float min, float max)
		{
			if (value < min)
				value = min;
			else if (value > max)
				value = max;
			return value;
		}

		public static float Clamp01(float value)
		{
			if (value < 0f)
				return 0f;
			if (value > 1f)
				return 1f;
			return value;
		}
	}
}
