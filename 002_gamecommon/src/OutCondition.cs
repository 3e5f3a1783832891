/// <summary>
/// One out condition parsed from a task config: a type code and its raw data string.
/// </summary>
public class OutCondition
{
	public int type;
	public string data;
}
