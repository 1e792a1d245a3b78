/*
 * On start, opens the first-pay panel while "firstPay" is 0 or unset, then calls onOpen.
 */
using UnityEngine;

public class showFristPanel : baseGuizi
{
	private void Start()
	{
		if (PlayerPrefs.GetInt("firstPay", 0) == 0)
		{
			PanelManager.GetInstance().LoadOther("Prefabs/public/FirstPayPanel", uiManager.instance.transform);
		}
		onOpen();
	}
}
