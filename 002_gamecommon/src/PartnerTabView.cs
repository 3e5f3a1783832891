/*
 * Base for a tab page inside the partner window. It tracks the selected equip slot, resolves that
 * slot's equip through the current partner on PartnerEquipControl, and turns visibility changes
 * into OnShow or OnHide calls.
 */
using UnityEngine;

public class PartnerTabView : PartnerBaseCon
{     
    /// <summary>
    /// True until the first show after construction or after OnClose, so OnShow can tell a fresh
    /// open.
    /// </summary>
    private bool _triggeropen = true;
    public PartnerTabView(GameObject go) : base(go)
    {
        // Assigned after the base constructor has already run InitView, so InitView overrides
        // cannot use it.
        _control = PartnerEquipControl.Instance;
    }

    protected int _langid;
    protected PartnerEquipControl _control;
    /// <summary>
    /// -1 means no slot is selected; it is reset on close and on partner change.
    /// </summary>
    private int _selectIndex = -1;

  

    public virtual void SetEquipIndex(int value)
    {
        _selectIndex = value;
    }

    public int SelectIndex
    {
        get 
        {
            return _selectIndex;
        }
    }
    public ItemEquipInfo CurEquip
    {
        get
        {
            PartnerInfo p = _control.CurPartnerInfo;
            if (p == null)
            {
                return null;
            }
            return p.GetEquipAt(_selectIndex);
        }
    }

    private bool _isvisible = false;
    public bool IsVisible
    {
        get
        {
            return _isvisible;
        }
        set
        {
            // The GameObject's active state is synced even when the flag is unchanged, but only a
            // real change triggers OnShow or OnHide.
            if(null != CacheGo && CacheGo.activeSelf != value)
            {
                CacheGo.SetActive(value);
            }
            if (_isvisible == value)
            {
                return;
            }

            _isvisible = value;


            if (_isvisible)
            {
                OnShow(_triggeropen);
                _triggeropen = false;
            }
            else
            {
                OnHide();
            }
        }
    }

    protected virtual void OnHide()
    {

    }

    protected virtual void OnShow(bool firstOpenWnd)
    {

    }

    public virtual void OnClose()
    {

        _selectIndex = -1;
        _triggeropen = true;
    }
    public virtual void OnChangePartner()
    {
        _selectIndex = -1;
    }

    protected void OnBtnInfo(GameObject go)
    {
        // A tab without a positive text ID shows no tip.
        if (_langid <= 0) {
            return;
        }
        ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(_langid),360,TextAnchor.MiddleLeft);
    }
}
