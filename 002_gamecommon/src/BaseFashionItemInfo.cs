/*
 * Holds the obtained and equipped flags shared by the fashion item kinds. CheckFashionCanUnlock
 * returns false here, and subclasses override it with their own cost checks.
 */
using UnityEngine;
public class BaseFashionItemInfo
{
    protected bool _isEquip;
    protected bool _isGet;

    public virtual bool CheckFashionCanUnlock()
    {
        return false;
    }
    public bool isGet
    {
        get
        {
            return _isGet;
        }

        set
        {
            _isGet = value;
        }
    }

    public bool isEquip
    {
        get
        {
            return _isEquip;
        }

        set
        {
            _isEquip = value;
        }
    }
}
