/*
 * Singleton that instantiates a Resources prefab under a given parent and returns it.
 */
using UnityEngine;

public class PanelManager : MonoBehaviour
{
	public static PanelManager GetInstance()
	{
		return GetInstance<PanelManager>.Instance();
	}

	public Object LoadOther(string path, Transform parent)
	{
		return Object.Instantiate(Resources.Load(path), parent);
	}
}
