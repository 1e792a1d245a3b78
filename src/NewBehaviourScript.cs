/*
 * Fills the attached Text once at start with otherInfo's entry for id.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewBehaviourScript : MonoBehaviour
{
	public int id;

	private void Start()
	{
		GetComponent<Text>().text = otherInfo.getInfo(id);
	}

	private void Update()
	{
	}
}
