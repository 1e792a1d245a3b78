/*
 * Counts seconds and shows the buy tip once time has elapsed and GetOverGuiZi(1, 3, 3) is below 1,
 * then restarts the count.
 */
using UnityEngine;

public class jianceScript : MonoBehaviour
{
	public int time;

	private float curtime;

	private void Start()
	{
	}

	private void Update()
	{
		curtime += UnityEngine.Time.deltaTime;
		if (time <= curtime && SQLManager.GetInstance().GetOverGuiZi(1, 3, 3) < 1)
		{
			GameManager.GetInstance().showBuyTip();
			curtime = 0f;
		}
	}
}
