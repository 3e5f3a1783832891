/*
 * Top-layer popup offering one-tap use of a single item, or a partner entry built from a monster
 * config. Show and ShowPartner set the content, then either open the window or, if it is already
 * open, refresh it in place. Refresh fills the name, button text and cell, and for some items
 * starts a one-second countdown that presses the use button itself. Using or closing asks
 * QuickUseControl for the next queued entry: if there is one, the panel slides back in; otherwise
 * the window hides.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class WndQuickUseItem : WndBase
{
    private Button _closeBtn;
    private UIButton _useBtn;
    private Text _itemNameText;
    private Text _btnText;
    private Image _icon;
    private Image _border;
    private ItemCell _cell;
    private ItemInfo _item;
    private EquipControl _equipControl;
    private BagModel _bagModel;
    private Vector2 _defPos;
    private ConfigMonster _cfgMonster;
    private int _tickid;
    /// <summary>
    /// Countdown in seconds. Each tick shows the value and then decrements it, and use fires once
    /// it drops below zero. Starting from 5, the button shows 5, 4, 3, 2, 1, 0 and then the item is
    /// used.
    /// </summary>
    private int _count = 5;
    private BRIBETEC.Base.Utils.Timer _countingTimer;
    /// <summary>
    /// Read from constant config 402. Equipment auto-uses only while the player's level is at or
    /// below this value.
    /// </summary>
    private int _autoWearLevel;




    public override void Init()
    {
        _disposeOnSceneDispose = true;
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        _equipControl = ControlManager.Get<EquipControl>();
        _bagModel = ModelManager.Get<BagModel>();
        // This config entry is read on Init, so it must exist before the window is created.
        _autoWearLevel = (int)ConfigManager.GetConfig<ConfigConstconfig>(402).ConstValue;
    }

    protected override void InitUI()
    {
        base.InitUI();
        // The resting position that CheckNext slides the panel back to.
        _defPos = CachedTramsform.anchoredPosition;

        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);
        _useBtn = UIButton.Get(GetGameObject("useBtn"));
        _useBtn._onClick = UseBtnClickHandler; 
        _itemNameText = GetComponent<Text>("itemText");
        _cell = new ItemCell();
        _cell.go = GetGameObject("CommonItemCell");
        _btnText = GetComponent<Text>("useBtn/Text");
        _icon = GetComponent<Image>("CommonItemCell/icon");
        _border = GetComponent<Image>("CommonItemCell/border");
        _cell.listener._onClick = OnClickCell;


        _countingTimer = new BRIBETEC.Base.Utils.Timer();
        // Items matching IsDemonCard or IsCountDownUse show word 1000713 with the count; any other
        // item shows word 1000714.
        _countingTimer.Set(1, i =>
        {
            if (IsDemonCard())
            {
                _btnText.text = string.Format(LanguageManager.GetWord(1000713), _count--);
            }
            else if (IsCountDownUse())
            {
                _btnText.text = string.Format(LanguageManager.GetWord(1000713), _count--);
            }
            else
            {
                _btnText.text = string.Format(LanguageManager.GetWord(1000714), _count--);
            }
            // The timer is stopped before use is pressed, so the automatic use happens only once
            // per countdown.
            if (_count < 0)
            {
                _countingTimer.Stop();
                UseBtnClickHandler(null);
            }
        });
    }
    void RemoveTick()
    {
        if (_tickid > 0)
        {
            TimerManager.UnRegist(_tickid);
            _tickid = 0;
        }
    }
    /// <summary>
    /// Replaces the content. If the window is already visible, it refreshes without going through
    /// OnShow, so _count is not reset to 5.
    /// </summary>
    public void Show(ItemInfo item)
    {
        _cfgMonster = null;
        _item = item;
        if (!IsVisible)
        {
            IsVisible = true;
        }
        else if (null != CachedGo)
        {
            Refresh();
        }
    }

    public void ShowPartner(int cfgMonsterID)
    {
        _item = null;
        _cfgMonster = ConfigManager.GetConfig<ConfigMonster>(cfgMonsterID);

        if (!IsVisible)
        {
            IsVisible = true;
        }
        else if (null != CachedGo)
        {
            Refresh();
        }
    }
    public ItemInfo info
    {
        get { return _item; }
    }
    /// <summary>
    /// Partner entries have no item, so clicking the cell does nothing for them.
    /// </summary>
    void OnClickCell(GameObject g)
    {
        if (_item == null) return;
        ViewManager.Get<WndItemTip>().Show(_item);
    }

    protected override void OnShow()
    {
        base.OnShow();

        _count = 5;
        Refresh();
    }
    /// <summary>
    /// True for templates with showQuickUse 3. In UseBtnClickHandler, these items use the whole
    /// stack without the batch dialog.
    /// </summary>
    bool IsCountDownUse()
    {
        if (_item != null && _item.template.showQuickUse == 3)
        {
            return true;
        }

        return false;
    }

    bool IsDemonCard()
    {
        if (_item != null && _item.template.SubType == 11)
        {
            return true;
        }

        return false;
    }
    void Refresh()
    {
        // _count is only reset here once it has run out, so a new item swapped in while the popup
        // is visible continues a running countdown.
        RemoveTick();
        _countingTimer.Stop();
        if (_count < 0)
        {
            _count = 5;
        }
        if (_item != null)
        {
            // The font steps down when the name measured at size 24 is too wide: over 185 px uses
            // 20, and over 220 px uses 18. A 200 px name, for example, gets 20.
            _itemNameText.fontSize = 24;
            _itemNameText.text = _item.template.ItemName;
            var width = _itemNameText.preferredWidth;
            if (width > 185 && width < 220)
            {
                _itemNameText.fontSize = 20;
            }
            else if (width > 220)
            {
                _itemNameText.fontSize = 18;
            }
            _btnText.text = _item is ItemEquipInfo ? LanguageManager.GetWord(1000233) : LanguageManager.GetWord(1000225);
            if (_item is ItemEquipInfo)
            {
                ConfigItemequip config = _item.template as ConfigItemequip;
                // For PartType 15, the button and name switch to fixed texts when something is
                // already equipped in slot PartType - 1 or the item has expired. These are the
                // same cases in which UseBtnClickHandler opens WndFairlyTimeOut instead of
                // dressing.
                if (config.PartType == 15)
                {
                    ItemEquipInfo itemInfo = ModelManager.Get<BagModel>().Equip.GetItem(config.PartType - 1) as ItemEquipInfo;
                    float leftTime = Util.GetLeftTime(_item.expiryDate);
                    if (itemInfo != null || leftTime <= 0)
                    {
                        _btnText.text = "查看";
                        _itemNameText.text = leftTime <= 0 ? LanguageManager.GetWord(1000715) : LanguageManager.GetWord(1000716);
                    }
                }
            }
            _border.gameObject.SetActive(true);
            _cell.SetSlot(_item, 0, 0, true);
            // A countdown starts only for equipment while the player is at a low level, or for
            // items matching IsDemonCard or IsCountDownUse. All other items wait for a tap.
            if (_item is ItemEquipInfo && RoleControl.SelfData._level <= _autoWearLevel)
            {
                _countingTimer.Start(true);
            }
            else if (IsDemonCard())
            {
                _countingTimer.Start(false);
            }
            else if (IsCountDownUse())
            {
                _countingTimer.Start(false);
            }
        }
        else if (_cfgMonster != null)
        {
            _itemNameText.text = _cfgMonster.Name;
            _btnText.text = LanguageManager.GetWord(1000717);
            _border.gameObject.SetActive(false);
            if (null != _icon)
            {
                ConfigResmodel rm = ConfigManager.GetConfig<ConfigResmodel>(_cfgMonster.ResID);
                if (rm != null)
                    ResourceManager.LoadAsset("ui/bossicon", OnIconLoaded, rm.HeadIcon);
            }
        }
        // The close button is hidden for partner entries and shown for items.
        _closeBtn.gameObject.SetActive(null == _cfgMonster);
    }

    void OnIconLoaded(UnityEngine.Object obj, string p)
    {
        if (null != _icon)
        {
            UGUITools.SetSprite(_icon, obj as Sprite);
        }
        var c = _icon.color;
        c.a = 1;
        _icon.color = c;
        _icon.SetNativeSize();
    }
    /// <summary>
    /// Hides the window when a click falls outside this panel's rectangle, tested with the UI
    /// camera; OnHide unregisters this handler.
    /// </summary>
    void OnMouseDown(object obj)
    {
        if (!RectTransformUtility.RectangleContainsScreenPoint(CachedTramsform, (Vector2)Input.mousePosition, Main.Instance.UICamera))
        {
            IsVisible = false;
        }
    }

    void CloseBtnClickHandler()
    {
        CheckNext();
    }

    /// <summary>
    /// Dispatch order: equipment (pet items through UsePetItem, PartType 15 through the occupied or
    /// expired checks, otherwise dress); then type 6 package boxes, which open the selection
    /// window; then batchable stacks over one, which open WndBatchUse or, for countdown items, use
    /// the whole stack; anything else uses one. CheckNext runs after every branch.
    /// </summary>
    void UseBtnClickHandler(GameObject go)
    {
        if (_item != null)
        {
            if (_item is ItemEquipInfo)
            {
                if (_item.template.petItemType == 1)
                {
                    ItemUseUtil.UsePetItem(_item, 1);
                }
                else
                {
                    ConfigItemequip config = _item.template as ConfigItemequip;
                    // 准备穿戴的物品是时装类
                    if (config.PartType == 15)
                    {
                        // 当前已穿戴的时装
                        ItemEquipInfo itemInfo = ModelManager.Get<BagModel>().Equip.GetItem(config.PartType - 1) as ItemEquipInfo;
                        float leftTime = Util.GetLeftTime(_item.expiryDate);
                        if (itemInfo != null)
                        {
                            UIManager.Instance.ShowWnd<WndFairlyTimeOut>(itemInfo);
                        }
                        else if (leftTime <= 0)
                        {
                            UIManager.Instance.ShowWnd<WndFairlyTimeOut>(_item);
                        }
                        else
                        {
                            _equipControl.ReqDress(_item as ItemEquipInfo);
                        }
                    }
                    else
                    {
                        _equipControl.ReqDress(_item as ItemEquipInfo);
                    }
                }

            }
            else if (_item.template.Type == 6 && _item.template.SubType == (int)ItemUseType.package)
            {
                UIManager.Instance.ShowWnd<WndSelectOpenBox>(_item.template.Args, _item);
            }
            else if (_item.template.CanBatchUse && _item.count > 1)
            {
                if (!IsCountDownUse())
                {
                    ViewManager.Get<WndBatchUse>().Show(_item);
                }
                else
                {
                    ItemUseUtil.UseItem(_item, _item.count, false, 0);
                }
            }
            else
            {
                ItemUseUtil.UseItem(_item, 1);
            }
        }
        else if (_cfgMonster != null)
        {
            RemoveTick();
        }
        CheckNext();
    }

    void CheckNext()
    {
        // HandNext decides whether another entry is queued. If so, the panel is set 200 px to the
        // right of its rest position and tweened back over 0.4 s.
        QuickUseControl ctr = ControlManager.Get<QuickUseControl>();
        if (ctr.HandNext())
        {
            if (IsVisible && CachedTramsform != null)
            {
                UIUtil.SetX(CachedTramsform, _defPos.x + 200);
                TweenUIPosition.Begin(CachedGo, 0.4f, _defPos);
            }
        }
        else
        {
            IsVisible = false;
        }
    }

    /// <summary>
    /// Opening is refused while CommonActivityModel reports its new-year effect playing.
    /// </summary>
    protected override bool CheckCanOpen()
    {
        if (CommonActivityModel.IsPlayingNewYearEffect)
            return false;
        return true;
    }

    protected override void OnHide()
    {
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnMouseDown);
        // Clearing both sources here means a later Refresh shows nothing until Show or ShowPartner
        // sets one again.
        _item = null;
        _cfgMonster = null;
        RemoveTick();
        _countingTimer.Stop();
        base.OnHide();
    }

    public override void Dispose()
    {
        _cell = null;
        base.Dispose();
        _countingTimer.Dispose();
    }

    /// <summary>
    /// Tick callback: clears the stored id, then presses use.
    /// </summary>
    void OnTick(int id)
    {
        _tickid = 0;
        UseBtnClickHandler(null);
    }
}
