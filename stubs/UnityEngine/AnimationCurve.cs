// Part of a plain stand-in for the Unity engine, which does not run here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Keys kept in time order; evaluated with Unity's Hermite curve, clamped outside the keys.
	public class AnimationCurve
	{
		readonly List<Keyframe> list = new List<Keyframe>();

		public AnimationCurve()
		{
		}

		// Index of the new key, or -1 (nothing added) if a key already has that time.
		public int AddKey(Keyframe key)
		{
			int i = 0;
			while (i < list.Count && list[i].time < key.time)
				i++;
			if (i < list.Count && list[i].time == key.time)
				return -1;
			list.Insert(i, key);
			return i;
		}

		// Replaces the key at index and returns its new index. As in Unity, if another key
		// already has the new time, the old key's time is kept.
		public int MoveKey(int index, Keyframe key)
		{
			if (index < 0 || index >= list.Count)
				throw new ArgumentOutOfRangeException("index");
			Keyframe old = list[index];
			list.RemoveAt(index);
			for (int j = 0; j < list.Count; j++)
			{
				if (list[j].time == key.time)
				{
					key.time = old.time;
					break;
				}
			}
			return AddKey(key);
		}

		public float Evaluate(float time)
		{
			int n = list.Count;
			if (n == 0)
				return 0f;
			if (n == 1 || time <= list[0].time)
				return list[0].value;
			if (time >= list[n - 1].time)
				return list[n - 1].value;
			int i = 0;
			while (time >= list[i + 1].time)
				i++;
			Keyframe k0 = list[i];
			Keyframe k1 = list[i + 1];
			if (float.IsInfinity(k0.outTangent) || float.IsInfinity(k1.inTangent))
				return k0.value;
			float dt = k1.time - k0.time;
			float s = (time - k0.time) / dt;
			float s2 = s * s;
			float s3 = s2 * s;
			float h00 = 2f * s3 - 3f * s2 + 1f;
			float h10 = s3 - 2f * s2 + s;
			float h01 = -2f * s3 + 3f * s2;
			float h11 = s3 - s2;
			return h00 * k0.value + h10 * dt * k0.outTangent + h01 * k1.value + h11 * dt * k1.inTangent;
		}
	}
}
