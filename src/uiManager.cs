/*
 * Publishes the UI root on wake, where GameManager places its panels.
 */
using UnityEngine;

public class uiManager : MonoBehaviour
{
	public static uiManager instance;

	private void Awake()
	{
		instance = this;
	}
}
