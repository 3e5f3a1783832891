/// <summary>
/// Holds one refine slot's index, state and remaining seconds. ToTimeString rounds up: 3700 s
/// becomes 62 minutes and prints as 1 with word 1001052, then 2 with word 1001053.
/// </summary>
public class RefineGridInfo
{
	public int index;

	public RefineState state;

	public float leftTime;

	public string ToTimeString()
	{
		if (leftTime < 60f)
		{
			return UnityEngine.Mathf.CeilToInt(leftTime) + LanguageManager.GetWord(1000095);
		}
		int num = UnityEngine.Mathf.CeilToInt(leftTime);
		num = UnityEngine.Mathf.CeilToInt(num / 60f);
		if (num < 60)
		{
			return num + LanguageManager.GetWord(1001053);
		}
		string text = num / 60 + LanguageManager.GetWord(1001052);
		num %= 60;
		if (num > 0)
		{
			text = text + num + LanguageManager.GetWord(1001053);
		}
		return text;
	}
}
