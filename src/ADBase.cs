/*
 * Default ad source whose readiness checks return false and whose play methods do nothing until
 * overridden; subclasses report each outcome to the shared ADManager through BaseShowResult.
 */
using UnityEngine;

public class ADBase : MonoBehaviour
{
	public void Start()
	{
	}

	public virtual bool AdIsReady()
	{
		return false;
	}

	public virtual bool NorVideoIsReady()
	{
		return false;
	}

	public virtual bool RewardedVideoIsReady()
	{
		return false;
	}

	public virtual void PlayRewardedVideo()
	{
	}

	public virtual void PlayNorVideo()
	{
	}

	public void BaseShowResult(ADShowResult result)
	{
		GetInstance<ADManager>.Instance().HandleShowResult(result);
	}
}
