/*
 * Plays ads from adList, each call taking the first source that reports ready, and routes every
 * show result back here to clear the showing flag, zero lastShowAdTime and run or drop the stored
 * reward callback. showInter returns early when the saved "ads" value marks ads removed or a
 * NowShowADPanel is open. Otherwise, with a normal video ready it cancels any pending retry and
 * opens that panel, whose confirm action plays the video; without one it schedules itself again
 * through timerManager. lastShowAdTime and curTime hold elapsed seconds and are zeroed by
 * initADTime.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ADManager : MonoBehaviour
{
	public delegate void ShowOverCallback();

	/// <summary>
	/// Set only by PlayRewardedVideo and called at most once, on Finished; Skipped and Failed
	/// discard it uncalled.
	/// </summary>
	public ShowOverCallback showOverCallback;

	/// <summary>
	/// Id of the pending showInter retry timer; 0 means none, and only then is a new one added.
	/// </summary>
	private int loopShowInnerTimerID;

	public float lastShowAdTime;

	public float curTime;

	public float jishiji;

	private bool isADShowing;

	public List<ADBase> adList = new List<ADBase>();

	private void Start()
	{
		adList.Add(GetInstance<heyzapAd>.Instance());
	}

	public void initADTime()
	{
		lastShowAdTime = 0f;
		curTime = 0f;
	}

	public bool AdIsReady()
	{
		for (int i = 0; i < adList.Count; i++)
		{
			if (adList[i].AdIsReady())
			{
				return true;
			}
		}
		return false;
	}

	public bool RewardedVideoAdIsReady()
	{
		for (int i = 0; i < adList.Count; i++)
		{
			if (adList[i].RewardedVideoIsReady())
			{
				return true;
			}
		}
		return false;
	}

	public bool NorVideoAdIsReady()
	{
		for (int i = 0; i < adList.Count; i++)
		{
			if (adList[i].NorVideoIsReady())
			{
				return true;
			}
		}
		return false;
	}

	public void PlayRewardedVideo(ShowOverCallback cb)
	{
		for (int i = 0; i < adList.Count; i++)
		{
			if (adList[i].RewardedVideoIsReady())
			{
				// Stored before the source plays, so a result reported from inside
				// PlayRewardedVideo still finds it; with no ready source, cb is never stored.
				showOverCallback = cb;
				isADShowing = true;
				adList[i].PlayRewardedVideo();
				break;
			}
		}
	}

	public void PlayNorVideo()
	{
		for (int i = 0; i < adList.Count; i++)
		{
			if (adList[i].NorVideoIsReady())
			{
				isADShowing = true;
				adList[i].PlayNorVideo();
				lastShowAdTime = 0f;
				break;
			}
		}
	}

	public void HandleShowResult(ADShowResult result)
	{
		isADShowing = false;
		lastShowAdTime = 0f;
		switch (result)
		{
		case ADShowResult.Finished:
			if (showOverCallback != null)
			{
				showOverCallback();
				showOverCallback = null;
			}
			UnityEngine.Debug.Log("The ad was successfully shown.");
			break;
		case ADShowResult.Skipped:
			showOverCallback = null;
			UnityEngine.Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ADShowResult.Failed:
			showOverCallback = null;
			UnityEngine.Debug.LogError("The ad failed to be shown.");
			break;
		}
	}

	public bool noAds()
	{
		// Any nonzero "ads" value counts as ads removed; an absent key reads as 0.
		int @int = PlayerPrefs.GetInt("ads", 0);
		if (@int == 0)
		{
			return false;
		}
		return true;
	}

	public void showInter()
	{
		if (noAds())
		{
			return;
		}
		if (NowShowADPanel.instance != null)
		{
			return;
		}
		if (NorVideoAdIsReady())
		{
			if (loopShowInnerTimerID != 0)
			{
				timerManager.GetInstance().cancelTimer(loopShowInnerTimerID);
				loopShowInnerTimerID = 0;
			}
			showTip(delegate
			{
				// Checked again when the action runs, since the scene or the video's readiness can
				// change while the panel is open.
				if (gameSceneManager.instance != null && NorVideoAdIsReady())
				{
					PlayNorVideo();
				}
			});
		}
		else if (loopShowInnerTimerID == 0)
		{
			loopShowInnerTimerID = timerManager.GetInstance().addTimer(1f, 1f, delegate
			{
				showInter();
			});
		}
	}

	private void showTip(Action cb)
	{
		(PanelManager.GetInstance().LoadOther("Prefabs/public/NowShowADPanel", GameObject.Find("Canvas_ui/Root").transform) as GameObject).GetComponent<NowShowADPanel>().showTip(cb);
	}

	private void noOpShowAD_by_30seconds()
	{
		if (gameSceneManager.instance == null)
		{
			return;
		}
		PlayNorVideo();
	}

	private void Update123()
	{
		curTime += UnityEngine.Time.deltaTime;
		lastShowAdTime += UnityEngine.Time.deltaTime;
		if (curTime >= 30f && !isADShowing)
		{
			print("30秒没有操作，开始播放广告");
			noOpShowAD_by_30seconds();
			curTime = 0f;
		}
		if (Input.GetMouseButtonDown(0))
		{
			curTime = 0f;
		}
	}

	private void OnApplicationFocus123(bool hasFocus)
	{
		if (hasFocus && gameSceneManager.instance != null && lastShowAdTime >= 30f && !isADShowing)
		{
			PlayNorVideo();
		}
	}
}
