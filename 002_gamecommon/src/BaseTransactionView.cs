/*
 * Base for views hosted by the trading window. It adds empty OnShow, OnHide and SetSubType hooks
 * that subclasses can override.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class BaseTransactionView : BaseSubView
{


    public BaseTransactionView(GameObject go = null)
        : base(go)
    {
    }

    public virtual void OnShow()
    {


    }

    public virtual void OnHide()
    {

    }

    public virtual void SetSubType(int subtype, int type = 1, int index = 0)
    {

    }
}
