/*
 * Window that shows each holy suit in its own tab, one per max-piece suit ID from the model, with
 * a role preview wearing the suit's wing, the suit's effect text, and a button that switches the
 * suit on or off. OnShow loads the IDs, registers for suit-change events and opens the last tab
 * whose full set is worn; HandleTabChange then refreshes every panel for the chosen tab. The
 * selection marker follows the player's holy_id through the change event, and the preview is
 * disposed on tab switch, hide and dispose.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;

public class WndHolyEquipSuit : WndBase
{
    private Button _closeBtn;
    private List<BRIBETEC.UI.ButtonHelper> _tabBtns = new List<BRIBETEC.UI.ButtonHelper>();

    //state
    private int _tabIndex;
    private List<int> _baseIds = new List<int>();
    private ConfigEquipholysuit _baseData;

    private GameObject _leftPanel;
    private GameObject _noSuitPanel;
    private GameObject _displayPanel;

    private Text _tipText;
    private Button _activeBtn;
    private GameObject _activeSelectGo;

    private GameObject _rightPanel;
    private ScrollRect _descScrollRect;
    private Text _descText;

    private HolyEquipModel _holyEquipModel;
    private HolyEquipControl _holyEquipControl;

    private int _suitId;

    public override void Init()
    {
        base.Init();
        this._disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        _closeBtn = Search<Button>(_go, "CommonCloseBtn");
        _closeBtn.onClick.AddListener(delegate { IsVisible = false; });

        _holyEquipModel = ModelManager.Get<HolyEquipModel>();
        _holyEquipControl = ControlManager.Get<HolyEquipControl>();

        List<string> names = _holyEquipModel.GetHolySuitNames();
        for (int i = 0; i < names.Count; ++i)
        {
            BRIBETEC.UI.ButtonHelper tab = new BRIBETEC.UI.ButtonHelper(GetGameObject("toggles/btn" + i));
            _tabBtns.Add(tab);
            tab.SetName(names[i]);
            // index is copied so that each click handler captures its own tab number rather than
            // the shared loop variable; clicking the current tab does nothing.
            int index = i;
            tab.SetClickEvent(delegate
            {
                if (_tabIndex != index)
                {
                    HandleTabChange(index);
                }
            });
        }

        _leftPanel = UGUITools.Find(_go, "leftPanel");
        _noSuitPanel = UGUITools.Find(this._leftPanel, "noSuit");
        Util.SetActiveExt(_noSuitPanel, false);
        _displayPanel = UGUITools.Find(_leftPanel, "roleDisplay");
        _dyeRoleDisplay = new DyeRoleDisplay(_displayPanel);
        _activeBtn = UGUITools.GetComponent<Button>(_leftPanel, "activeBox");
        _activeBtn.onClick.AddListener(delegate
        {
            // Switching requires at least ten worn pieces at or above this suit's star. If this
            // suit is already the player's, it requests 0 to take it off; otherwise it requests
            // this suit's ID.
            if (!_holyEquipModel.IsAttachCondition(_baseData.SuitStar))
            {
                QuickTips.ShowMsg("请先穿齐整套圣装");
                return;
            }
            Util.SetActiveExt(_activeSelectGo, RoleControl.MainRole.RoleBaseData.SyncData.holy_id == _baseData.ID);
            if (RoleControl.MainRole.RoleBaseData.SyncData.holy_id == _baseData.ID)
            {
                _holyEquipControl.RequestChangeHolySuit(0);
            }
            else
            {
                _holyEquipControl.RequestChangeHolySuit(_baseData.ID);
            }
        });
        _activeSelectGo = UGUITools.Find(_activeBtn.gameObject, "select");
        Util.SetActiveExt(_activeSelectGo, false);
        _tipText = UGUITools.GetComponent<Text>(_leftPanel, "tip");
        _tipText.text = LanguageManager.GetWord(43002);

        _rightPanel = UGUITools.Find(_go, "rightPanel");
        _descScrollRect = UGUITools.GetComponent<ScrollRect>(_rightPanel, "Desc/scroll");
        _descText = UGUITools.GetComponent<Text>(_rightPanel, "Desc/scroll/des");
    }

    private void HandleTabChange(int index)
    {
        _tabIndex = index;
        _tabBtns.Selected(_tabIndex);
        // _baseIds must be filled first, which OnShow does through UpdateBaseData.
        int id = _baseIds[_tabIndex];
        _baseData = _holyEquipModel.GetHolySuitBaseDataById(id);
        _tipText.text = string.Format(LanguageManager.GetWord(43002), _baseData.SuitStar);
        // The preview is always torn down; a suit with WingId 0 gets no preview and shows the
        // no-suit panel instead.
        UIModelDispose();
        if (_baseData.WingId != 0)
        {
            this.UpdateModel(_baseData.WingId);
        }
        Util.SetActiveExt(_noSuitPanel, _baseData.WingId == 0);
        this.UpdateDesc();
        // Syncs the selection marker for the new tab without waiting for an event.
        this.OnHolyIdChange(null);
    }

    private void OnHolyIdChange(object obj)
    {
        // The marker is on only when the player's current holy_id is this tab's suit.
        Util.SetActiveExt(_activeSelectGo, RoleControl.MainRole.RoleBaseData.SyncData.holy_id == _baseData.ID);
    }

    private void AddListener()
    {
        EventManager.Regist(EventEnum.OnHolyEquipIdChange, OnHolyIdChange);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.OnHolyEquipIdChange, OnHolyIdChange);
    }

    DyeRoleDisplay _dyeRoleDisplay = null;

    private void UpdateModel(int wingId)
    {
        this.UIModelDispose();
        if (_dyeRoleDisplay == null)
        {
            _dyeRoleDisplay = new DyeRoleDisplay(this._displayPanel);
        }
        var careerId = RoleControl.MainRole.RoleBaseData.SyncData.player.model_id;
        // The preview body comes from the suit's per-career model map, keyed by the player's
        // model_id.
        int modelId = _baseData.ModelId[careerId];
        int weaponId = RoleControl.SelfData.weaponId;
        _dyeRoleDisplay.ReAddModelThenDye(null, modelId, wingId, 15, null, 600, 450, Vector3.zero, 1f, true, weaponId);
    }

    private void UIModelDispose()
    {
        if (_dyeRoleDisplay != null)
        {
            _dyeRoleDisplay.Dispose();
        }
        _dyeRoleDisplay = null;
    }

    private void UpdateDesc()
    {
        _descText.text = _holyEquipModel.GetSuitEffectByStarNum(_baseData.SuitStar);
        // The text is sized to its content. Above 395, scrolling is enabled and the text is
        // shifted up by the excess, so a height of 500 sets Y to -105; otherwise scrolling is off
        // and Y is 0.
        UIUtil.SetHeight(_descText.rectTransform, _descText.preferredHeight);
        if (_descText.preferredHeight > 395)
        {
            this._descScrollRect.enabled = true;
            UIUtil.SetY(_descText.rectTransform, -(_descText.preferredHeight - 395));
        }
        else
        {
            this._descScrollRect.enabled = false;
            UIUtil.SetY(_descText.rectTransform, 0);
        }
    }

    private void UpdateBaseData()
    {
        if (this._baseIds.Count == 0)
        {
            // Holds the model's cached list itself, which is loaded only once.
            this._baseIds = _holyEquipModel.GetHolySuitBaseIds_MaxStar();
        }
    }

    protected override void OnShow()
    {
        AddListener();
        UpdateBaseData();
        int index = 0;
        for (int i = 0; i < this._baseIds.Count; i++)
        {
            var config = _holyEquipModel.GetHolySuitBaseDataById(this._baseIds[i]);
            // There is no break, so the last qualifying tab wins, and with no qualifying suit the
            // first tab opens. Calling HandleTabChange directly bypasses the same-tab check in the
            // click handler.
            if (_holyEquipModel.IsAttachCondition(config.SuitStar))
            {
                index = i;
            }
        }

        this.HandleTabChange(index);
    }

    protected override void OnHide()
    {
        // Unregisters the change event registered in OnShow, then drops the preview.
        RemoveListener();
        base.OnHide();
        UIModelDispose();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    public override void Dispose()
    {
        base.Dispose();
        this.UIModelDispose();
    }
}
