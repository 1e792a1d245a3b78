/// <summary>
/// Outcomes handed to ad result handlers once an ad has played.
/// </summary>
public enum ADShowResult
{
	Finished,
	Skipped,
	Failed
}
