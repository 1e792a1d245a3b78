/*
 * Shows its storeBtn child only once the store is ready, either at wake or later through
 * storeIsInitOk.
 */
using UnityEngine;

public class homePanel : MonoBehaviour
{
	public static homePanel instance;

	private void Awake()
	{
		instance = this;
		base.transform.Find("storeBtn").gameObject.SetActive(GameManager.storeInitOk);
	}

	public void storeIsInitOk()
	{
		base.transform.Find("storeBtn").gameObject.SetActive(value: true);
	}
}
