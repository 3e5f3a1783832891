/*
 * A tab view for re-rolling the extended attributes of the partner equipment in the selected slot.
 * Refresh and UpdateBtnState both ask _control.GetRefreshResult for a pending roll on the current
 * equipment's uid. Without one, only the baptize button shows. With one, its attr_list is
 * previewed next to the current attributes with an arrow, and the save and cancel buttons appear.
 * Button clicks only send PartnerModel requests. The screen is redrawn when the refine-result
 * event fires, when the partner or slot changes, or on any equipment update.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 培养界面
/// </summary>
public class PartnerBaptize : PartnerTabView
{


    private UIButton btnBaptize;

    //替换属性按钮
    private UIButton btnSave;

    //保留属性按钮
    private UIButton btnCancle;

    private ItemAttrInfoView _curAttr;
    private ItemAttrInfoView _nextAttr;
    private Text _txtMoney;
    private Image _imgMoney;
    private Image _imgArrow;

    private Text _txtCurname;

    public PartnerBaptize(GameObject _go) : base(_go)
    {
        _langid = 404;
    }

    protected override void InitView()
    {

        base.InitView();

        // Each InitView call adds a fresh UIButton component to these objects.
        btnBaptize = this.GetGameObject("btnBaptize").AddComponent<UIButton>();
        btnSave = this.GetGameObject("btnSave").AddComponent<UIButton>();
        btnCancle = this.GetGameObject("btnCancle").AddComponent<UIButton>();

        btnBaptize._onClick = OnClickBaptize;
        btnSave._onClick = OnClickSave;
        btnCancle._onClick = OnClickCancle;

        var curAttrGameObj = this.GetGameObject("curattr");
        var nextAttrGameObj = this.GetGameObject("nextattr");

        _curAttr = new ItemAttrInfoView(curAttrGameObj);
        _curAttr.ShowBaseAttr = false;
        _curAttr.ShowStoneAttr = false;
        _curAttr.ShowSkill = false;

        _nextAttr = new ItemAttrInfoView(nextAttrGameObj);
        _nextAttr.equipFirst = false;
        _nextAttr.ShowBaseAttr = false;
        _nextAttr.ShowStoneAttr = false;
        _nextAttr.ShowSkill = false;

        _txtMoney = this.GetComponent<Text>("btnBaptize/value");
        _imgMoney = this.GetComponent<Image>("btnBaptize/moneyIcon");
        _imgArrow = this.GetComponent<Image>("arrow");

        UIButton.Get(GetGameObject("btnInfo"))._onClick = OnBtnInfo;

        _txtCurname = this.GetComponent<Text>("txtCurname");
    }

    protected override void OnShow(bool firstOpenWnd)
    {
        
        // The handler is registered only on the first open, so later OnShow calls do not stack
        // duplicate handlers; OnClose removes it.
        if(firstOpenWnd)
        {
            EventManager.Regist(EventEnum.PartnerEquipRefineResult, OnPartnerEquipRefineResult);
        }

        Refresh();
    }

    public override void OnClose()
    {
        EventManager.UnRegist(EventEnum.PartnerEquipRefineResult, OnPartnerEquipRefineResult);
        base.OnClose();
    }

    public override void OnChangePartner()
    {
        base.OnChangePartner();
        Refresh();
    }

    public override void SetEquipIndex(int value)
    {
        base.SetEquipIndex(value);
        Refresh();
    }
    private void Refresh()
    {
        // This is set only when a pending roll exists, and the arrow below depends on it.
        var isRefined = false;
        var cur = CurEquip;
        if(cur==null)
        {
            // With no equipment in the slot, the current item and the preview list are both
            // cleared and the placeholder name is shown.
            _curAttr.itemInfo = null;
            _nextAttr.ExtAttrList = null;
            _txtCurname.text = LanguageManager.GetWord(1001682);
        }
        else
        {
            _curAttr.itemInfo = cur;

            // A non-null result counts as an unresolved roll: its attr_list is previewed here, and
            // UpdateBtnState swaps to the save and cancel buttons.
            var refreshResult = this._control.GetRefreshResult(cur.uid);
            if (refreshResult != null)
            {
                _nextAttr.ExtAttrList = refreshResult.attr_list;
                _nextAttr.itemInfo = cur;
                isRefined = true;
            }            
            else
            {
                _nextAttr.ExtAttrList = null;
            }

            _txtCurname.text = cur.template.ItemName;
        }
        // The preview is refreshed after its list is assigned, so the ExtScore comparison below
        // reads the new values.
        _nextAttr.Refresh();        

        UpdateBtnState();


        
        // The arrow is hidden first and reappears only after a sprite loads. With a current score
        // of 120, a preview of 150 picks the first sprite name and 100 picks the second; equal
        // scores keep it hidden.
        _imgArrow.gameObject.SetActive(false);
        if (isRefined && _nextAttr.ExtScore != _curAttr.ExtScore)
        {
            var path = "ui/common";
            
            // The load is asynchronous, so the arrow is enabled inside the callback and only when
            // a sprite was actually assigned.
            ResourceManager.LoadAsset(path,(t, path1)=> {
                var img = _imgArrow.GetComponent<Image>();
                img.SetSprite(t as Sprite);
                if (null != img.sprite)
                {
                    _imgArrow.gameObject.SetActive(true);
                }
            }, _nextAttr.ExtScore > _curAttr.ExtScore ? "jiantou" : "jiantou-1");
        }
    }

    /// <summary>
    /// 刷新按钮的状态
    /// </summary>
    private void UpdateBtnState()
    {
        // There are three outcomes: no equipment hides all buttons, no pending roll shows only
        // baptize, and a pending roll shows save and cancel.
        bool isBaptised = false;
        bool isToSave = false;
        bool isToCancle = false;

        var cur = CurEquip;
        if(cur!=null)
        {
            var refreshResult = this._control.GetRefreshResult(cur.uid);
            if(refreshResult!=null)
            {
                isToSave = true;
                isToCancle = true;
            }
            else
            {
                isBaptised = true;
            }
        }

        this.btnBaptize.gameObject.SetActive(isBaptised);
        this.btnSave.gameObject.SetActive(isToSave);
        this.btnCancle.gameObject.SetActive(isToCancle);

        if(isBaptised)
        {
            var templateId = cur.template;

            // Whenever the baptize button is visible, its cost text is emptied and the money icon
            // hidden.
            _txtMoney.text = string.Empty;
            _imgMoney.gameObject.SetActive(false);
        }        

    }

    public override void OnEquipUpdate(int equipUID)
    {
        // Every equipment update triggers a full refresh, whatever uid it reports.
        Refresh();
    }

        
    private void OnPartnerEquipRefineResult(object obj)
    {
        Refresh();
    }


    private void OnClickBaptize(GameObject obj)
    {
		PartnerInfo partner = _control.CurPartnerInfo;
        // A negative SelectIndex means no slot is chosen, so nothing is sent.
        if(partner==null || SelectIndex<0)
        {
            return;
        }

		ItemEquipInfo equip = CurEquip;
		//装备必须为炼神过
		if(equip.extendAttrMap.Count <= 0)
		{
            QuickTips.ShowMsg(LanguageManager.GetWord(1001683));
			return;
		}
        // CheckBaptize can veto the request; when it returns false this handler just stops.
        if (!PartnerEquipUtil.CheckBaptize(equip, true))
        {
            return;
        }

        // Nothing on screen changes here; the view updates through Refresh when the event or
        // equipment update arrives.
        ModelManager.Get<PartnerModel>().ReqBaptize(partner.ID,SelectIndex);
    }

    private void OnClickSave(GameObject obj)
    {
        PartnerInfo partner = _control.CurPartnerInfo;
        if (partner == null || SelectIndex < 0)
        {
            return;
        }

        // Saving sends flag 0. If the preview scores lower than the current attributes (for
        // example 90 against 120), a confirm dialog must be accepted first; equal or higher scores
        // send at once.
        if (_nextAttr.ExtScore < _curAttr.ExtScore)
        {
            var title = LanguageManager.GetWord(1000042);
            var text = LanguageManager.GetWord(1001684);
            WndCommonConfirm.ShowConfirm(title, text, () =>
            {
                ModelManager.Get<PartnerModel>().ReqSaveBaptize(partner.ID, SelectIndex, 0);
            }, null, 0, 0, ConfirmTickType.Cancel);
        }
        else
        {
            ModelManager.Get<PartnerModel>().ReqSaveBaptize(partner.ID,SelectIndex, 0);
        }

        
                
    }

    private void OnClickCancle(GameObject go)
    {
        PartnerInfo partner = _control.CurPartnerInfo;
        if (partner == null || SelectIndex < 0)
        {
            return;
        }

        // Cancelling sends flag 1 through the same request. A confirm is required when the preview
        // scores higher, because discarding it would give up the gain.
        if (_nextAttr.ExtScore > _curAttr.ExtScore)
        {
            var title = LanguageManager.GetWord(1000042);
            var text = LanguageManager.GetWord(1001685);
            WndCommonConfirm.ShowConfirm(title, text, () =>
            {
                ModelManager.Get<PartnerModel>().ReqSaveBaptize(partner.ID, SelectIndex, 1);
            }, null, 0, 0, ConfirmTickType.Cancel);
        }
        else
        {
            ModelManager.Get<PartnerModel>().ReqSaveBaptize(partner.ID,SelectIndex,1);
        }                
    }

}
