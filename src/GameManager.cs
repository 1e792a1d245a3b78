/*
 * Game-wide singleton that opens panels from Prefabs/public under the UI root and holds statics
 * that other scripts share. Its Start brings up the ad manager and starts the payment setup. Every
 * panel it opens goes under uiManager.instance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
	public static bool showGoToGameBtn;

	/// <summary>
	/// Read by homePanel when it wakes; the store test expects payment setup to set it.
	/// </summary>
	public static bool storeInitOk;

	public static int cur_level = 1;

	public List<int> buyPageCount = new List<int>();

	public static GameManager GetInstance()
	{
		return GetInstance<GameManager>.Instance();
	}

	private void Start()
	{
		GetInstance<ADManager>.Instance();
		GetInstance<HuaweiPay>.Instance().init();
	}

	/// <summary>
	/// Depends on uiManager.instance, so a uiManager must have woken before any panel opens.
	/// </summary>
	private Transform showPanel(string name)
	{
		return (PanelManager.GetInstance().LoadOther("Prefabs/public/" + name, uiManager.instance.transform) as GameObject).transform;
	}

	public void showMessage(string title, string info)
	{
		Transform transform = showPanel("MessagePanel");
		transform.Find("title").GetComponent<Text>().text = title;
		transform.Find("info").GetComponent<Text>().text = info;
	}

	public void showStore()
	{
		showPanel("StorePanel");
	}

	public void showSDPanel()
	{
		showPanel("SDPanel");
	}

	public void showBuyTip()
	{
		// The list is filled before the panel is built, so it already holds the pages of cur_level
		// when the panel exists.
		buyPageCount = readTipData.getPages(cur_level);
		showPanel("helpPanel_buy");
	}

	public void upDataADTime()
	{
		GetInstance<ADManager>.Instance().initADTime();
	}
}
