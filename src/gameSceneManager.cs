/*
 * Publishes itself on wake and calls the ad manager's showInter at its first frame.
 */
using UnityEngine;

public class gameSceneManager : MonoBehaviour
{
	public static gameSceneManager instance;

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		GetInstance<ADManager>.Instance().showInter();
	}
}
