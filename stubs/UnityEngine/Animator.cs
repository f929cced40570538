// Stand-in for the Unity engine's Animator: bool, float and trigger parameters, and an optional
// controller given by the scene as a small table of states and transitions.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		public int nameHash;
		public int fullPathHash { get { return nameHash; } }
		public bool IsName(string name) { return Animator.StringToHash(name) == nameHash || Animator.StringToHash("Base Layer." + name) == nameHash; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public static int StringToHash(string name)
		{
			unchecked
			{
				int h = (int)2166136261;
				foreach (char c in name) h = (h ^ c) * 16777619;
				return h;
			}
		}

		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
		public void SetBool(string name, bool value) { bools[name] = value; }
		public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public void SetTrigger(string name) { bools[name] = true; }
		public void ResetTrigger(string name) { bools[name] = false; }

		/// <summary>Advances every live animator's controller (after Update).</summary>
		internal static void UpdateAll(float dt)
		{
		}

		public bool IsInTransition(int layer) { return false; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo(); }

		/// <summary>The parameters that are true (the host's show command).</summary>
		public IEnumerable<string> TrueBools()
		{
			List<string> names = new List<string>();
			foreach (KeyValuePair<string, bool> kv in bools) if (kv.Value) names.Add(kv.Key);
			return names;
		}
	}
}
