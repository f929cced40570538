// Stand-in for the Unity engine's Animator: bool, float and trigger parameters, and an optional
// controller given by the scene as a small table of states and transitions. Nothing is animated.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		public int nameHash;
		public bool IsName(string name) { return Animator.StringToHash(name) == nameHash || Animator.StringToHash("Base Layer." + name) == nameHash; }
	}

	/// <summary>
	/// A controller as a table: a default state and transitions, each on a parameter (a bool that is
	/// true, or a trigger, which the transition consumes) or after a time in the state. For example
	/// <c>new RuntimeAnimatorController("Idle").When("Idle", "Jump", "isJumped").After("Jump", "Idle", 0.8f)</c>.
	/// Transitions from a state are tried in the order they were added.
	/// </summary>
	public class RuntimeAnimatorController : Object
	{
		internal class Transition
		{
			public string from, to, parameter;
			public float after;
		}

		internal readonly string defaultState;
		internal readonly List<Transition> transitions = new List<Transition>();

		public RuntimeAnimatorController(string defaultState)
		{
			this.defaultState = defaultState;
			name = defaultState;
		}

		/// <summary>From one state to another when the parameter is true.</summary>
		public RuntimeAnimatorController When(string from, string to, string parameter)
		{
			transitions.Add(new Transition { from = from, to = to, parameter = parameter });
			return this;
		}

		/// <summary>From one state to another once that many seconds have passed in it.</summary>
		public RuntimeAnimatorController After(string from, string to, float seconds)
		{
			transitions.Add(new Transition { from = from, to = to, after = seconds });
			return this;
		}
	}

	public class Animator : Behaviour
	{
		public const float TransitionLength = 0.1f;

		/// <summary>Run-time state; readonly, so Instantiate gives a copy its own fresh one.</summary>
		class Run
		{
			public RuntimeAnimatorController controller;
			public string state, next;
			public float inState, transitionLeft;
		}

		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly HashSet<string> triggers = new HashSet<string>();
		readonly Run run = new Run();

		/// <summary>The state table; null keeps only the parameters.</summary>
		public RuntimeAnimatorController runtimeAnimatorController;

		/// <summary>As Unity's: the CRC-32 of the name (so "Base Layer.Movement" is -409901381).</summary>
		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFFu;
			foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
			}
			return unchecked((int)~crc);
		}

		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
		public void SetBool(string name, bool value) { bools[name] = value; triggers.Remove(name); }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public void SetTrigger(string name) { bools[name] = true; triggers.Add(name); }

		/// <summary>Starts over at the default state when the controller has changed.</summary>
		void Sync()
		{
			if (ReferenceEquals(run.controller, runtimeAnimatorController)) return;
			run.controller = runtimeAnimatorController;
			run.state = run.controller == null ? null : run.controller.defaultState;
			run.next = null;
			run.inState = 0f;
		}

		/// <summary>Advances every live animator's controller (after Update).</summary>
		internal static void UpdateAll(float dt)
		{
			foreach (GameObject go in Engine.Objects())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Animator a in go.GetComponents<Animator>())
					if (a.enabled) a.Advance(dt);
			}
		}

		void Advance(float dt)
		{
			Sync();
			if (run.controller == null) return;
			if (run.next != null)
			{
				run.transitionLeft -= dt;
				if (run.transitionLeft > 1e-5f) return;
				run.state = run.next;
				run.next = null;
				run.inState = 0f;
				return;
			}
			run.inState += dt;
			foreach (RuntimeAnimatorController.Transition t in run.controller.transitions)
			{
				if (t.from != run.state) continue;
				bool fire = t.parameter != null ? GetBool(t.parameter) : run.inState >= t.after - 1e-5f;
				if (!fire) continue;
				if (t.parameter != null && triggers.Remove(t.parameter)) bools[t.parameter] = false;
				run.next = t.to;
				run.transitionLeft = TransitionLength;
				return;
			}
		}

		/// <summary>True while a transition runs; the current state is still the one being left.</summary>
		public bool IsInTransition(int layer)
		{
			Sync();
			return run.next != null;
		}

		/// <summary>nameHash is the hash of "Base Layer.&lt;state&gt;", or 0 without a controller.</summary>
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
		{
			Sync();
			return new AnimatorStateInfo { nameHash = run.state == null ? 0 : StringToHash("Base Layer." + run.state) };
		}

		/// <summary>The parameters that are true (the host's show command).</summary>
		public IEnumerable<string> TrueBools()
		{
			List<string> names = new List<string>();
			foreach (KeyValuePair<string, bool> kv in bools) if (kv.Value) names.Add(kv.Key);
			return names;
		}
	}
}
