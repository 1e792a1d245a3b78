// Stand-in for the heyzap ad network, an ad service that can't be had here: no ad is shown. While fetched is true
// every kind of ad is ready, and playing one reports at once that it finished.
public class heyzapAd : ADBase
{
	public bool fetched = true;

	public override bool AdIsReady()
	{
		return fetched;
	}

	public override bool NorVideoIsReady()
	{
		return fetched;
	}

	public override bool RewardedVideoIsReady()
	{
		return fetched;
	}

	public override void PlayRewardedVideo()
	{
		BaseShowResult(ADShowResult.Finished);
	}

	public override void PlayNorVideo()
	{
		BaseShowResult(ADShowResult.Finished);
	}
}
