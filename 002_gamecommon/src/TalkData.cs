/// <summary>
/// Holds one talk entry: resource id, name, text and click callback.
/// </summary>
public class TalkData
{
    public int resId;
    public string name;
    public string talk;
    public System.Action clickCallBack;

    public TalkData()
    { }
}
