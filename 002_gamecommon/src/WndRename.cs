/*
 * Rename dialog. Opened with an item, it accepts only a bag item of type 12. Opened without one,
 * Refresh searches the bag for a usable type 12 item and otherwise shows a yuanbao price, coloured
 * by whether the player can afford it. OK runs the typed name through a chain of checks, each
 * ending with its own tip, then sends a type 2 (item) or type 1 (yuanbao) request through
 * RenameModel. Level and money events refresh the price while the window is open.
 */
using UnityEngine;
using UnityEngine.UI;
using Game.TextEngine;


using game_common.net_msg;

public class WndRename : WndBase
{
    private UIButton _btnOK;
    private UIButton _btnCancle;
    private UIButton _btnClose;
    private InputField _input;
    private Text _tip1;
    private Text _tip2;
    private GameObject _richGo;
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        _width = CachedTramsform.sizeDelta.x;
        base.InitUI();
        
        _input = this.GetComponent<InputField>("InputField");
        _tip1 = this.GetComponent<Text>("tip1");
        _tip2 = this.GetComponent<Text>("tip2");
        _richGo = GetGameObject("richTip");
        _btnOK = UIButton.Get(GetGameObject("btnOK"));
        _btnCancle = UIButton.Get(GetGameObject("btnCancle"));
        _btnClose = UIButton.Get(GetGameObject("btnClose"));
        _tip1.text = LanguageManager.GetWord(39002);
        _tip2.text = LanguageManager.GetWord(39001);
        // All three buttons share OnClickBtn, which tells them apart by the GameObject it
        // receives.
        _btnOK._onClick = _btnCancle._onClick = _btnClose._onClick = OnClickBtn;
    }

    private ItemInfo _iteminfo = null;
    public void Show(ItemInfo iteminfo = null)
    {
        if (null != iteminfo)
        {
            // An item outside the bag room, or not of type 12, makes Show return without opening
            // or changing any state.
            if (ModelConst.Room_Type_Bag != iteminfo.roomType || 12 != iteminfo.template.Type)
            {
                return;
            }
        }

        _iteminfo = iteminfo;
        // An open window won't pass through OnShow again, so Refresh is called directly for the
        // new item.
        if (IsVisible && null != CachedTramsform)
        {
            Refresh();
            return;
        }
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        _input.text = string.Empty;
        Refresh();
        // These handlers are registered on show and removed in OnHide, so the price follows level
        // and money changes only while the window is visible.
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnLevel);
        EventManager.Regist(EventEnum.MoneyUpdate, OnMoney);
    }

    void Refresh()
    {
        if (null == _iteminfo)
        {
            // Picks the first bag slot holding a type 12 item that CheckUseItem accepts, skipping
            // empty slots.
            byte renameType = 12;
            BagModel mod = ModelManager.Get<BagModel>();
            for (int i = 0; i < mod.Pack.RoomSize; ++i)
            {
                ItemInfo info = mod.Pack.GetItem(i);
                if (null != info && renameType == info.template.Type && BagModel.CheckUseItem(info, false))
                {
                    _iteminfo = info;
                    break;
                }
            }
        }

        if (null == _iteminfo)
        {
            _tip2.gameObject.SetActive(true);
            _richGo.SetActive(true);
            GameObjectHelper.RemoveChild(_richGo.transform);
            int yuanbaoCost = RenameModel.NumYuanbaoToRename();
            // The colour index is 8 when the owned yuanbao cover the price and 4 otherwise. The
            // price rises with level, which is why level changes trigger a refresh.
            _tip1.text = LanguageManager.GetWord(39000, ColorUtil.ToHexString(ColorUtil.Colors32[BagModel.NumOwn((int) MainRoleDataType.Yuanbao, true) >= yuanbaoCost ? 8 : 4]), yuanbaoCost);
        }
        else
        {
            _richGo.SetActive(false);
            _tip1.text = LanguageManager.GetWord(39002);
        }
    }

    protected override void OnHide()
    {
        EventManager.UnRegist(EventEnum.OnChangeMyLevel, OnLevel);
        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoney);
        base.OnHide();
        // Cleared after hiding so that the next Show without an item searches the bag again.
        _iteminfo = null;
    }

    void OnLevel(object obj)
    {
        Refresh();
    }

    void OnMoney(object obj)
    {
        Refresh();
    }
    public override void Dispose()
    {
        base.Dispose();
    }
    private float _width = 550;
    void OnClickBtn(GameObject go)
    {
        if (_btnCancle.gameObject == go || _btnClose.gameObject == go)
        {
            IsVisible = false;
            return;
        }

        RoleModel mod = ModelManager.Get<RoleModel>();
        // Below RenameOpenLevel the handler stops here, before any validation or request.
        if (mod.SelfScenePlayer.player.level < GlobalDefine.RenameOpenLevel)
        {
            QuickTips.ShowMsg(GlobalDefine.RenameOpenLevel + LanguageManager.GetWord(1001764));
            return;
        }

        string str = _input.text;
        
        // Symbols and whitespace are stripped before any check, so the name that is compared and
        // sent is the cleaned string, not the raw input.
        if (null != str)
        {
             str = UITextHelper.StripSymbols(str);
             str = StringUtil.GetStrWithOutSpace(str);
             str = str.Replace(" ", "");
        }
        
        if (string.IsNullOrEmpty(str))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001765));
            return;
        }

        if (mod.SelfScenePlayer.name.Equals(str))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001766));
            return;
        }

        if (str.IndexOf(" ") > -1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001283));
            return;
        }

        if (ModelManager.Get<ChatModel>().NameContainsFilter(str) || ModelManager.Get<ChatModel>().ContainsFilter(str))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001284));
            return;
        }
        if(StringUtil.IsContainerEmoji(str))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001285));
            return;
        }

        // Names counting more than 6 by StringUtil.GetStringCount are rejected.
        if (StringUtil.GetStringCount(str) > 6)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001286));
            return;
        }
        RenameModel model = ModelManager.Get<RenameModel>();
        // Without an item, the yuanbao price is checked through BuyUtil first and a failed check
        // stops here; with an item, its bag slot is sent as the request index.
        if (null == _iteminfo)
        {
            int yuanbaoCost = RenameModel.NumYuanbaoToRename();
            if (!BuyUtil.CheckBuy((int)MainRoleDataType.Yuanbao, yuanbaoCost, true, true, false))
            {
                return;
            }
            model.ReqRename(str, 1, 0);
        }
        else
        {
            model.ReqRename(str, 2, _iteminfo.slot);
        }

        // The window closes right after sending, and the result tip comes later from RenameModel's
        // response handler.
        IsVisible = false;
    }
}
