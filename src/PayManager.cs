/*
 * Product names, prices and purchase recording for the payment code. A bought product is flagged
 * in PlayerPrefs under its own name, and a failure opens the shared message panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class PayManager : MonoBehaviour
{
	public static bool initFinish;

	public static Dictionary<string, string> productBoby = new Dictionary<string, string>
	{
		{ "ads", "去除广告" },
		{ "firstPay", "首充礼包" }
	};

	public static Dictionary<string, int> productPrice = new Dictionary<string, int>
	{
		{ "ads", 6 },
		{ "firstPay", 1 }
	};

	public void OnBuy(string productName)
	{
		PlayerPrefs.SetInt(productName, 1);
	}

	public void payFail(string info)
	{
		GameManager.GetInstance().showMessage("购买失败", info);
	}
}
