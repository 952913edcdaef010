// Part of a plain stand-in for the Unity engine, which does not run here.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random rng = new System.Random();

		public static void InitState(int seed)
		{
			rng = new System.Random(seed);
		}

		// Min included, max excluded; min when max <= min.
		public static int Range(int min, int max)
		{
			if (max <= min)
				return min;
			return rng.Next(min, max);
		}

		// Both ends included.
		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}

		// 0..1, both included.
		public static float value
		{
			get { return rng.Next(0, 1 << 24) / (float) ((1 << 24) - 1); }
		}
	}
}
