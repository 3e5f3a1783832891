/// <summary>
/// Holds a formation red-point category, none by default; isShowRedPoint resets its field and
/// returns false on every read.
/// </summary>
public class FormationRedPoint
{
    public enum RedPointType
    {
        none = -1,
        canOpen = 1,
        canUpLev = 2,
    }

    RedPointType _type = RedPointType.none;
    public RedPointType type
    {
        get
        {
            return _type;
        }
        set
        {
            _type = value;
        }
    }

    bool _isShowRedPoint;
    public bool isShowRedPoint
    {
        get
        {
            _isShowRedPoint = false;
            return _isShowRedPoint;
        }
    }
}
