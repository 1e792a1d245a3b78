/*
 * Singleton that runs delayed and repeating callbacks from its Update. Each timer gets an
 * increasing id, which cancelTimer takes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class timerManager : MonoBehaviour
{
	private class timerData
	{
		public int id;

		public float time;

		public float interval;

		public Action cb;
	}

	private int lastID;

	private List<timerData> timers = new List<timerData>();

	public static timerManager GetInstance()
	{
		return GetInstance<timerManager>.Instance();
	}

	public int addTimer(float delay, float interval, Action cb)
	{
		lastID++;
		timers.Add(new timerData
		{
			id = lastID,
			time = delay,
			interval = interval,
			cb = cb
		});
		return lastID;
	}

	// A timer with no interval calls once.
	public int addTimer(float delay, Action cb)
	{
		return addTimer(delay, -1f, cb);
	}

	public void cancelTimer(int id)
	{
		timers.RemoveAll((timerData t) => t.id == id);
	}

	private void Update()
	{
		// Iterating over a copy lets callbacks add or cancel timers; Contains skips a timer that
		// was cancelled earlier in the same frame.
		foreach (timerData t in timers.ToArray())
		{
			t.time -= UnityEngine.Time.deltaTime;
			if (t.time <= 0f && timers.Contains(t))
			{
				// Adding the interval keeps any overshoot: with interval 1, time -0.3 becomes 0.7,
				// so the timer fires again after 0.7 s. A one-shot timer is removed before its
				// callback runs.
				t.time += t.interval;
				if (t.interval < 0f)
				{
					timers.Remove(t);
				}
				t.cb();
			}
		}
	}
}
