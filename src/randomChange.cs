/*
 * Hides every entry in allRandom, then shows only the one at the index saved under randomName, or
 * 0 if unset.
 */
using UnityEngine;

public class randomChange : MonoBehaviour
{
	public Transform[] allRandom;

	public string randomName;

	private void Start()
	{
		for (int i = 0; i < allRandom.Length; i++)
		{
			allRandom[i].gameObject.SetActive(value: false);
		}
		allRandom[PlayerPrefs.GetInt(randomName, 0)].gameObject.SetActive(value: true);
	}

	private void Update()
	{
	}
}
