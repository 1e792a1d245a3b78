/*
 * Makes a click on go send the named message to every script on receiver, passing go.
 */
using UnityEngine;

public class EventInterface
{
	public static void AddOnEvent(GameObject go, GameObject receiver, string method)
	{
		NewEventInterface.AddOnEvent(go.transform, delegate
		{
			receiver.SendMessage(method, go);
		});
	}
}
