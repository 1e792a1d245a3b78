/*
 * Prompt panel shown before a normal video: Awake registers itself as the static instance, wires
 * three buttons and fills texts from otherInfo entries 119 to 123. ADManager supplies the play
 * action through showTip. The look button runs that action and closes the panel, the remove-ads
 * button opens the store, and the continue button only closes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class NowShowADPanel : MonoBehaviour
{
	private Transform root;

	private Transform removeAD_btn;

	private Transform lookBtn;

	private Transform goOnGameBtn;

	public Action CB;

	public static NowShowADPanel instance;

	private void Awake()
	{
		instance = this;
		root = base.transform.Find("root");
		removeAD_btn = root.Find("removeAD");
		lookBtn = root.Find("lookBtn");
		goOnGameBtn = root.Find("goOnGameBtn");
		NewEventInterface.AddOnEvent(removeAD_btn, Click);
		NewEventInterface.AddOnEvent(lookBtn, Click);
		NewEventInterface.AddOnEvent(goOnGameBtn, Click);
		root.Find("taitl").GetComponent<Text>().text = otherInfo.getInfo(119);
		root.Find("miaoshu").GetComponent<Text>().text = otherInfo.getInfo(120);
		root.Find("121").GetComponent<Text>().text = otherInfo.getInfo(121);
		root.Find("removeAD/Text").GetComponent<Text>().text = otherInfo.getInfo(122);
		root.Find("lookBtn/Text").GetComponent<Text>().text = otherInfo.getInfo(123);
		// The continue button's visibility alternates between openings, because the shared flag is
		// flipped after each read.
		if (GameManager.showGoToGameBtn)
		{
			goOnGameBtn.gameObject.SetActive(value: true);
		}
		else
		{
			goOnGameBtn.gameObject.SetActive(value: false);
		}
		GameManager.showGoToGameBtn = !GameManager.showGoToGameBtn;
	}

	public void showTip(Action _cb)
	{
		CB = _cb;
	}

	private void Click(Transform tr)
	{
		audioManager.GetInstance().PlaySoundEffect("music/btnCommon");
		if (tr == removeAD_btn)
		{
			GameManager.GetInstance().showStore();
		}
		else if (tr == lookBtn)
		{
			// Without a stored action, the look button does nothing and the panel stays open.
			if (CB != null)
			{
				CB();
				close();
			}
		}
		else if (tr == goOnGameBtn)
		{
			close();
		}
	}

	public void close()
	{
		GameManager.GetInstance().upDataADTime();
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void Update()
	{
	}
}
