/*
 * Lazy per-type singleton: the first Instance call builds a GameObject named after T that survives
 * scene loads, adds T as a component, and caches it.
 */
using UnityEngine;

public class GetInstance<T> where T : class, new()
{
	private static T _instance;

	public static T Instance()
	{
		if (_instance == null)
		{
			GameObject gameObject = new GameObject();
			gameObject.name = typeof(T).Name;
			Object.DontDestroyOnLoad(gameObject);
			_instance = gameObject.AddComponent(typeof(T)) as T;
		}
		return _instance;
	}
}
