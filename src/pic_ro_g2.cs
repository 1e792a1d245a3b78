/*
 * Rotation puzzle: up to six child buttons named 1 to 6 each turn jiaodu degrees per click, and
 * the puzzle opens when the click counts of the first btnCount buttons equal the targets a1 to a6.
 * Start takes the targets from the ans entry at the saved "rundom_numb_1" index, wires only the
 * buttons it finds, and applies the starting rotations. The restart button zeroes every count, and
 * after success, clicks are ignored.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class pic_ro_g2 : baseGuizi
{
	public int btnCount;

	private Transform btn1;

	private Transform btn2;

	private Transform btn3;

	private Transform btn4;

	private Transform btn5;

	private Transform btn6;

	private Transform restartBtn;

	/// <summary>
	/// Click counts per button; each wraps to 0 on a full turn, so with jiaodu 90 a count cycles 0,
	/// 1, 2, 3, 0.
	/// </summary>
	public int star1;

	public int star2;

	public int star3;

	public int star4;

	public int star5;

	public int star6;

	public string[] ans;

	/// <summary>
	/// Targets are parsed in Start; a4 to a6 stay unchanged when the entry has fewer fields.
	/// </summary>
	public int a1;

	public int a2;

	public int a3;

	public int a4;

	public int a5;

	public int a6;

	private bool isOver;

	public float jiaodu;

	private void Start()
	{
		// Example: entry "2,0,3" gives a1=2, a2=0, a3=3; fewer than three fields or an
		// out-of-range index throws here.
		string text = ans[PlayerPrefs.GetInt("rundom_numb_1", 0)];
		string[] array = text.Split(',');
		a1 = int.Parse(array[0]);
		a2 = int.Parse(array[1]);
		a3 = int.Parse(array[2]);
		if (array.Length > 3)
		{
			a4 = int.Parse(array[3]);
		}
		if (array.Length > 4)
		{
			a5 = int.Parse(array[4]);
		}
		if (array.Length > 5)
		{
			a6 = int.Parse(array[5]);
		}
		btn1 = base.transform.Find("1");
		btn2 = base.transform.Find("2");
		btn3 = base.transform.Find("3");
		btn4 = base.transform.Find("4");
		btn5 = base.transform.Find("5");
		btn6 = base.transform.Find("6");
		restartBtn = base.transform.Find("rstartBtn");
		NewEventInterface.AddOnEvent(restartBtn, ClickRestart);
		// A Transform converts to false when Find returned nothing, so missing buttons simply get
		// no handler.
		if ((bool)btn1)
		{
			NewEventInterface.AddOnEvent(btn1, Click);
		}
		if ((bool)btn2)
		{
			NewEventInterface.AddOnEvent(btn2, Click);
		}
		if ((bool)btn3)
		{
			NewEventInterface.AddOnEvent(btn3, Click);
		}
		if ((bool)btn4)
		{
			NewEventInterface.AddOnEvent(btn4, Click);
		}
		if ((bool)btn5)
		{
			NewEventInterface.AddOnEvent(btn5, Click);
		}
		if ((bool)btn6)
		{
			NewEventInterface.AddOnEvent(btn6, Click);
		}
		init();
	}

	private void ClickRestart(Transform tr)
	{
		audioManager.GetInstance().PlaySoundEffect("music/btnCommon");
		// The restart button wobbles to 30 degrees and turns back to 0 once that tween ends.
		tr.DOLocalRotate(new Vector3(0f, 0f, 30f), 0.2f).OnKill(delegate
		{
			tr.DOLocalRotate(new Vector3(0f, 0f, 0f), 0.2f);
		});
		star1 = 0;
		star2 = 0;
		star3 = 0;
		star4 = 0;
		star5 = 0;
		star6 = 0;
		foreach (Transform item in new Transform[6] { btn1, btn2, btn3, btn4, btn5, btn6 })
		{
			if ((bool)item)
			{
				item.DOLocalRotate(new Vector3(0f, 0f, 0f), 0.2f);
			}
		}
	}

	private void init()
	{
		if ((bool)btn1)
		{
			// Example: star1 of 2 with jiaodu 45 sets button 1 instantly to 90 degrees.
			btn1.transform.localRotation = Quaternion.Euler(0f, 0f, star1 * jiaodu);
		}
		if ((bool)btn2)
		{
			btn2.transform.localRotation = Quaternion.Euler(0f, 0f, star2 * jiaodu);
		}
		if ((bool)btn3)
		{
			btn3.transform.localRotation = Quaternion.Euler(0f, 0f, star3 * jiaodu);
		}
		if ((bool)btn4)
		{
			btn4.transform.localRotation = Quaternion.Euler(0f, 0f, star4 * jiaodu);
		}
		if ((bool)btn5)
		{
			btn5.transform.localRotation = Quaternion.Euler(0f, 0f, star5 * jiaodu);
		}
		if ((bool)btn6)
		{
			btn6.transform.localRotation = Quaternion.Euler(0f, 0f, star6 * jiaodu);
		}
	}

	public void Click(Transform tr)
	{
		if (isOver)
		{
			return;
		}
		audioManager.GetInstance().PlaySoundEffect("music/btnCommon");
		if (tr == btn1)
		{
			star1++;
			// The negative test covers a negative jiaodu, where counts climb toward -360 degrees.
			if (star1 * jiaodu >= 360f || star1 * jiaodu <= -360f)
			{
				star1 = 0;
			}
			tr.DOLocalRotate(new Vector3(0f, 0f, star1 * jiaodu), 0.2f);
		}
		else if (tr == btn2)
		{
			star2++;
			if (star2 * jiaodu >= 360f || star2 * jiaodu <= -360f)
			{
				star2 = 0;
			}
			tr.DOLocalRotate(new Vector3(0f, 0f, star2 * jiaodu), 0.2f);
		}
		else if (tr == btn3)
		{
			star3++;
			if (star3 * jiaodu >= 360f || star3 * jiaodu <= -360f)
			{
				star3 = 0;
			}
			tr.DOLocalRotate(new Vector3(0f, 0f, star3 * jiaodu), 0.2f);
		}
		else if (tr == btn4)
		{
			star4++;
			if (star4 * jiaodu >= 360f || star4 * jiaodu <= -360f)
			{
				star4 = 0;
			}
			tr.DOLocalRotate(new Vector3(0f, 0f, star4 * jiaodu), 0.2f);
		}
		else if (tr == btn5)
		{
			star5++;
			if (star5 * jiaodu >= 360f || star5 * jiaodu <= -360f)
			{
				star5 = 0;
			}
			tr.DOLocalRotate(new Vector3(0f, 0f, star5 * jiaodu), 0.2f);
		}
		else if (tr == btn6)
		{
			star6++;
			if (star6 * jiaodu >= 360f || star6 * jiaodu <= -360f)
			{
				star6 = 0;
			}
			tr.DOLocalRotate(new Vector3(0f, 0f, star6 * jiaodu), 0.2f);
		}
		check();
	}

	private void check()
	{
		// Only the first btnCount buttons are compared. With btnCount 2 and targets 1 and 3, star1
		// of 1 and star2 of 3 succeed whatever the rest show; a btnCount outside 1 to 6 never
		// succeeds.
		if (btnCount == 1)
		{
			if (star1 == a1)
			{
				success();
			}
		}
		else if (btnCount == 2)
		{
			if (star1 == a1 && star2 == a2)
			{
				success();
			}
		}
		else if (btnCount == 3)
		{
			if (star1 == a1 && star2 == a2 && star3 == a3)
			{
				success();
			}
		}
		else if (btnCount == 4)
		{
			if (star1 == a1 && star2 == a2 && star3 == a3 && star4 == a4)
			{
				success();
			}
		}
		else if (btnCount == 5)
		{
			if (star1 == a1 && star2 == a2 && star3 == a3 && star4 == a4 && star5 == a5)
			{
				success();
			}
		}
		else if (btnCount == 6 && star1 == a1 && star2 == a2 && star3 == a3 && star4 == a4 && star5 == a5 && star6 == a6)
		{
			success();
		}
	}

	private void success()
	{
		// isOver is set only when GetCanOp allows opening; otherwise a later matching click tries
		// again.
		if (GetCanOp())
		{
			onOpen();
			isOver = true;
		}
	}

	private void Update()
	{
	}
}
