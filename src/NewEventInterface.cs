/*
 * Runs a callback on each click of a transform, adding a Button if it has none.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class NewEventInterface
{
	public static void AddOnEvent(Transform tr, Action<Transform> cb)
	{
		Button button = tr.GetComponent<Button>();
		if (button == null)
		{
			button = tr.gameObject.AddComponent<Button>();
		}
		button.onClick.AddListener(delegate
		{
			cb(tr);
		});
	}
}
