// Stand-in for the Android plug-in's singleton base: instance finds the service's component in the
// scene, or makes it on a new object that is kept across scenes.
using UnityEngine;

public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T found;

	public static T instance
	{
		get
		{
			if (found == null) found = FindObjectOfType<T>();
			if (found == null)
			{
				GameObject go = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(go);
				found = go.AddComponent<T>();
			}
			return found;
		}
	}
}
