/*
 * Partner equipment recast tab. It shows the selected equipment's current attributes and the cost
 * of the two recast types. After a server update it also shows the new attributes, with an up or
 * down arrow. InitView wires the two buttons to TryRecast with type 0 or 1. Showing the tab,
 * changing the partner and changing the equip index all refresh through UpdateCurAttr, which
 * clears the result panel. OnEquipUpdate fills that panel again once the recast equipment reports
 * back.
 */
using UnityEngine;
using UnityEngine.UI;

public class PartnerRecast : PartnerTabView
{
    private UIButton btnCommon;
    private UIButton btnOther;

    private ItemAttrInfoView _curAttr;
    private ItemAttrInfoView _nextAttr;

    private Text _txtMoney;
    private Text _txtMoneyAdance;

    private Image _imgMoney;
    private Image _imgMoneyAdvance;
    private Image _imgArrow;

    private Text _txtCurName;

    public PartnerRecast(GameObject _go) : base(_go)
    {
        _langid = 403;
    }
    protected override void InitView()
    {
        base.InitView();

        btnCommon = GetGameObject("btnComm").AddComponent<UIButton>();
        btnOther = GetGameObject("btnOther").AddComponent<UIButton>();

        // The common button sends recast type 0 and the other button sends type 1, so each
        // button's price text and icon below must match that type's cost.
        btnCommon._onClick = OnClickComm;
        btnOther._onClick = OnClickOther;

        GameObject curAttrGo = GetGameObject("curattr");
        GameObject nextAttrGo = GetGameObject("nextattr");

        _curAttr = new ItemAttrInfoView(curAttrGo);
        _nextAttr = new ItemAttrInfoView(nextAttrGo);

        _txtMoney = GetComponent<Text>("btnComm/value");
        _imgMoney = GetComponent<Image>("btnComm/moneyIcon");
        _txtMoneyAdance = GetComponent<Text>("btnOther/value");
        _imgMoneyAdvance = GetComponent<Image>("btnOther/moneyIcon");
        _imgArrow = GetComponent<Image>("arrow");

        UIButton.Get(GetGameObject("btnInfo"))._onClick = OnBtnInfo;

        _txtCurName = GetComponent<Text>("txtCurname");
    }

    /// <summary>
    /// Every show rebuilds the panel from the current equipment, which discards any result left
    /// from an earlier recast.
    /// </summary>
    protected override void OnShow(bool firstOpenWnd)
    {
        UpdateCurAttr();
    }

    public override void OnChangePartner()
    {
        base.OnChangePartner();
        UpdateCurAttr();
    }

    public override void SetEquipIndex(int value)
    {
        base.SetEquipIndex(value);
        UpdateCurAttr();
    }

    private void OnClickOther(GameObject obj)
    {
        TryRecast(1);
    }
    private void OnClickComm(GameObject obj)
    {
        TryRecast(0);
    }

    /// <summary>
    /// type is the recast mode: 0 from the common button, 1 from the other one. The same value
    /// picks the cost in UpdateCurAttr and is sent to the server. Checks run in order: a partner
    /// and a slot must be selected, the slot must hold equipment, then PartnerEquipUtil.CheckRecast
    /// must pass. When it fails, the method returns without sending.
    /// </summary>
    private void TryRecast(int type)
    {
        if (_control.CurPartnerInfo == null || SelectIndex < 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001694));
            return;
        }

        ItemEquipInfo info = CurEquip;
        if (info == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001695));
            return;
        }

        if(!PartnerEquipUtil.CheckRecast(info,type,true))
            return;

        // Resetting the panel here clears the previous result and arrow, so the next OnEquipUpdate
        // shows only the new outcome.
        UpdateCurAttr();
        // Equipment of quality 3 or higher asks for confirmation first, and the request is sent
        // only from the confirm callback. The partner ID and SelectIndex are read when the player
        // confirms, not when the button was pressed. Lower quality sends at once.
        if (info.quality >= 3)
        {
            string title = LanguageManager.GetWord(1000042);
            string cnt = LanguageManager.GetWord(1001696);
			WndCommonConfirm.ShowConfirm(title, cnt, () =>
			{
				ModelManager.Get<PartnerModel>().ReqRecast(_control.CurPartnerID, SelectIndex, type);
			}, null, 0, 0, ConfirmTickType.Cancel);
        }
        else
        {
            ModelManager.Get<PartnerModel>().ReqRecast(_control.CurPartnerID, SelectIndex, type);
        }
    }

    /// <summary>
    /// Reacts only when the updated equipment is both the one shown now and _control.RecastUID, so
    /// updates for other items leave the panel unchanged.
    /// </summary>
    public override void OnEquipUpdate(int equipUID)
    {
        ItemEquipInfo info = CurEquip;
        if (info == null)
            return;

        if (_control.RecastUID == info.uid && equipUID == info.uid)
        {
            // _nextAttr now shows the updated item, while _curAttr keeps what it was given at the
            // last UpdateCurAttr.
            _nextAttr.itemInfo = info;
            _imgArrow.gameObject.SetActive(false);
            // The total score is ExtScore plus BaseScore. Equal totals leave the arrow hidden.
            // Otherwise the arrow sprite loads asynchronously: "jiantou" when the new total is
            // higher (for example 120 against 100) and "jiantou-1" when it is lower.
            if (_nextAttr.ExtScore + _nextAttr.BaseScore != _curAttr.ExtScore + _curAttr.BaseScore)
            {
                ResourceManager.LoadAsset("ui/common", (t,p) =>
                {
                    var img = _imgArrow.GetComponent<Image>();
                    UGUITools.SetSprite(img, t as Sprite);

                    // The arrow is shown only if a sprite was actually set, so a load that yields
                    // no sprite keeps it hidden.
                    if (null != img.sprite)
                    {
                        _imgArrow.gameObject.SetActive(true);
                    }

                }, (_nextAttr.ExtScore + _nextAttr.BaseScore > _curAttr.ExtScore + _curAttr.BaseScore) ?
                    "jiantou" : "jiantou-1");
            }
        }
    }

    /// <summary>
    /// Rebuilds the panel for CurEquip. It sets the current attributes and clears the result and
    /// arrow. With no equipment it hides both recast buttons and shows a placeholder name instead.
    /// </summary>
    private void UpdateCurAttr()
    {
        ItemEquipInfo info = CurEquip;
        _curAttr.itemInfo = info;
        _nextAttr.itemInfo = null;
        _imgArrow.gameObject.SetActive(false);
        if (info == null)
        {
            btnCommon.gameObject.SetActive(false);
            btnOther.gameObject.SetActive(false);
            _txtCurName.text = LanguageManager.GetWord(1001697);
            return;
        }

        btnCommon.gameObject.SetActive(true);
        btnOther.gameObject.SetActive(true);

        // info2 is null when the equipment is not an ItemPartnerEquipInfo, and it is passed on as
        // is. Costs use the player's current level, once with type 0 for the common button and
        // once with type 1 for the other. payType picks the currency icon for each.
        var info2 = info as ItemPartnerEquipInfo;
        int payType = 0;
        int money = 0;
        PartnerEquipUtil.GetPartnerEquipRecastCost(info2, RoleControl.SelfData.SyncData.player.level, 0, out payType, out money);
        _txtMoney.text = money.ToString();
        MoneyUtil.GetMoneyIconSprite(_imgMoney, payType, true);

        PartnerEquipUtil.GetPartnerEquipRecastCost(info2, RoleControl.SelfData.SyncData.player.level, 1, out payType, out money);
        _txtMoneyAdance.text = money.ToString();
        MoneyUtil.GetMoneyIconSprite(_imgMoneyAdvance, payType, true);

        _txtCurName.text = info.template.ItemName;
    }
}
