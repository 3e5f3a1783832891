/*
 * ItemMenu wraps one button GameObject that serves as an entry in an item action menu. The
 * constructor wires the button's click to OnClickBtn and looks up the label text and the optional
 * "down"/"up" arrow children. One of the two Config overloads then binds it to an item instance or
 * to a bare template, sets the action type and callback, shows the object and picks its label. A
 * click passes the ItemMenu itself to the callback, so the caller reads MenuType, Info or template
 * to decide what to do. OnClose hides it and drops the item and callback so a later Config can
 * reuse the same object.
 */
using UnityEngine;
using System;
using BRIBETEC.Base.Utils;

public class ItemMenu {

    private ItemInfo _info;
    private ConfigItemBase _template;
    private ItemMenuType _type;
    private Action<ItemMenu> _call;
    private GameObject _go;

    private UIButton _btn;
    private UnityEngine.UI.Text _text;

    private GameObject _down;
    private GameObject _up;

    private bool _expanded;

    /// <summary>
    /// AddMissingComponent guarantees a UIButton on the object. "down" and "up" may come back null
    /// when those children are absent, which is why SetState checks them.
    /// </summary>
    public ItemMenu(GameObject go) {
        _go = go;
        _btn = UGUITools.AddMissingComponent<UIButton>(_go);
        _text = UGUITools.GetComponent<UnityEngine.UI.Text>(_go, "Text");

        _btn._onClick = OnClickBtn;

        _down = UGUITools.Find(_go, "down");
        _up = UGUITools.Find(_go, "up");
    }

    public ItemMenuType MenuType {
        get { return _type; }
    }

    public ItemInfo Info {
        get { return _info; }
    }

    public ConfigItemBase template {
        get { return _template; }
    }

    public bool expanded {
        get { return _expanded; }
    }

    /// <summary>
    /// The template is taken from the item, or is null when the item is null. Until a Config
    /// overload runs, _call is null and clicks do nothing.
    /// </summary>
    public void Config(ItemInfo item, ItemMenuType type, Action<ItemMenu> call) {
        _info = item;
        _template = (null == _info) ? null : _info.template;
        _type = type;
        _call = call;
        _go.SetActive(true);
        UpdateText();
    }

    /// <summary>
    /// Used when only a template is known: Info stays null and callers must read the template
    /// instead.
    /// </summary>
    public void Config(ConfigItemBase template, ItemMenuType type, Action<ItemMenu> call) {
        _info = null;
        _template = template;
        _type = type;
        _call = call;
        _go.SetActive(true);
        UpdateText();

    }

    /// <summary>
    /// Maps the menu type to a label, mostly through word IDs from LanguageManager. BagModel
    /// matters only for BagToWarehouse, where the label depends on whether the warehouse is
    /// currently open.
    /// </summary>
    private void UpdateText() {
        BagModel bag = ModelManager.Get<BagModel>();
        switch (_type) {
            case ItemMenuType.More:
                _text.text = LanguageManager.GetWord(1000224);
                break;
            case ItemMenuType.Use:
                _text.text = LanguageManager.GetWord(1000225);
                break;
            case ItemMenuType.Break:
                _text.text = LanguageManager.GetWord(1000226);
                break;
            case ItemMenuType.GainWay:
                _text.text = LanguageManager.GetWord(1000227);
                break;
            case ItemMenuType.BagToWarehouse:
                {
                    if (bag.Warehouse.IsOpen) {
                        _text.text = LanguageManager.GetWord(1000228);
                    } else {
                        _text.text = LanguageManager.GetWord(1000229);
                    }
                }
                break;
            case ItemMenuType.WarehouseToBag:
                _text.text = LanguageManager.GetWord(1000230);
                break;
            case ItemMenuType.BatchUse:
                _text.text = LanguageManager.GetWord(1000231);
                break;
            case ItemMenuType.Dress:
                _text.text = LanguageManager.GetWord(1000233);
                break;
            case ItemMenuType.UnDress:
                _text.text = LanguageManager.GetWord(1000234);
                break;
            case ItemMenuType.Present:
                _text.text = LanguageManager.GetWord(1000235);
                break;
            case ItemMenuType.Sell:
                _text.text = LanguageManager.GetWord(1000236);
                break;
            case ItemMenuType.FragmentCompose:
                _text.text = LanguageManager.GetWord(1000237);
                break;
            case ItemMenuType.Baitan:
                _text.text = LanguageManager.GetWord(1000238);
                break;
            case ItemMenuType.Convert:
                // Templates with Type 1 and SubType 10 get the same word as the Break entry
                // (1000226). Every other template gets 1000239.
                if (null != _template && _template.Type == 1 && _template.SubType == 10) {
                    _text.text = LanguageManager.GetWord(1000226);
                    break;
                }
                _text.text = LanguageManager.GetWord(1000239);
                break;
            case ItemMenuType.Inlay:
                _text.text = LanguageManager.GetWord(1000240);
                break;
            case ItemMenuType.Donate:
                _text.text = LanguageManager.GetWord(1000241);
                break;
            case ItemMenuType.Destory:
                _text.text = LanguageManager.GetWord(1000242);
                break;
            case ItemMenuType.Exchange:
                _text.text = LanguageManager.GetWord(1000243);
                break;

            case ItemMenuType.GambleStorageToBag:
                _text.text = LanguageManager.GetWord(1000244);
                break;
            case ItemMenuType.BreakArtifactEquip:
                _text.text = LanguageManager.GetWord(1000245);
                break;
            case ItemMenuType.PutMoneyToFairy:
                _text.text = LanguageManager.GetWord(1000246);
                break;
            case ItemMenuType.PutToComposeGrid:
			    _text.text = LanguageManager.GetWord(1000247);
                break;
            case ItemMenuType.Strength:
                _text.text = LanguageManager.GetWord(1000248);
                break;
            case ItemMenuType.DisassemEquip:
                _text.text = LanguageManager.GetWord(1000245);
                break;
            case ItemMenuType.Resolved:
                _text.text = "分解";
                break;
            case ItemMenuType.ComposeEquip:
                _text.text = "合装";
                break;
            case ItemMenuType.DisposeGodMark:
                _text.text = "分解";
                break;
            case ItemMenuType.EquipChangeSex:
                _text.text = "性别转换";
                break;
            case ItemMenuType.PresentEx:
                _text.text = "赠送";
                break;
            default:
                // Any type not listed here is passed to the Lua function ItemTipMenu.UpdateText as
                // its numeric value in string form. This method writes the fallback label only
                // when that call returns 0; any other return leaves the label as this method found
                // it.
                int luaRet = Util.CheckLuaFunc("ItemTipMenu.UpdateText", ((int)_type).ToString());
                if (luaRet == 0) {
                    _text.text="What?";
                }
                break;
        }
    }

    /// <summary>
    /// The expanded flag is stored for every type, but only a More entry shows the arrows. When
    /// collapsed, "down" is shown; when expanded, "up" is shown.
    /// </summary>
    public void SetState(bool value) {
        _expanded = value;
        if (ItemMenuType.More != _type) {
            return;
        }
        if (null != _down) { _down.SetActive(!_expanded); }
        if (null != _up) { _up.SetActive(_expanded); }
    }

    /// <summary>
    /// Moving the object to the last sibling makes entries line up in the order SetParent is called
    /// on them.
    /// </summary>
    public void SetParent(Transform p) {
        _go.transform.SetParent(p);
        _go.transform.SetAsLastSibling();
    }

    private void OnClickBtn(GameObject go) {
        if (null != _call) {
            _call(this);
        }
    }

    /// <summary>
    /// _template and _type are kept. With _call cleared, a stray click on the hidden object is
    /// ignored.
    /// </summary>
    public void OnClose() {
        _go.SetActive(false);
        _info = null;
        _call = null;
    }


    public void SetGray(bool gray) {
        _btn.SetGray(gray);
    }
}
