/*
 * Single rolling digit of a lock: bg1 shows the current digit and bg2 waits with the next one.
 * init sets the digit and snaps both back to their start heights. run advances the digit modulo
 * 10, slides bg1 to the target height and bg2 into bg1's place, then snaps both back with the
 * following digit loaded.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class suoKey : MonoBehaviour
{
	private Transform bg1;

	private Transform bg2;

	private Text text1;

	private Text text2;

	private int cur_numb;

	private float bg1POSY;

	private float bg2POSY;

	private float targetPOSY;

	private void Start()
	{
		bg1 = base.transform.Find("bg1");
		bg2 = base.transform.Find("bg2");
		bg1POSY = bg1.localPosition.y;
		bg2POSY = bg2.localPosition.y;
		targetPOSY = base.transform.Find("targrtPOS").localPosition.y;
		text1 = bg1.Find("Text1").GetComponent<Text>();
		text2 = bg2.Find("Text2").GetComponent<Text>();
	}

	public void init(int numb)
	{
		cur_numb = numb;
		text1.text = cur_numb + string.Empty;
		text2.text = (cur_numb + 1) % 10 + string.Empty;
		bg1.DOLocalMoveY(bg1POSY, 0f);
		bg2.DOLocalMoveY(bg2POSY, 0f);
	}

	public void run()
	{
		// Example: from 9, run gives 0, and the reloaded bg2 shows 1.
		cur_numb = (cur_numb + 1) % 10;
		text2.text = cur_numb + string.Empty;
		timerManager.GetInstance().addTimer(0.1f, delegate
		{
			text1.text = cur_numb + string.Empty;
		});
		bg1.DOLocalMoveY(targetPOSY, 0.2f);
		bg2.DOLocalMoveY(bg1POSY, 0.2f).OnKill(delegate
		{
			bg1.localPosition = new Vector3(bg1.localPosition.x, bg1POSY, 0f);
			bg2.localPosition = new Vector3(bg2.localPosition.x, bg2POSY, 0f);
			text2.text = (cur_numb + 1) % 10 + string.Empty;
		});
	}

	public int getCurNumb()
	{
		return cur_numb;
	}

	private void Update()
	{
	}
}
