/*
 * Wraps one VIP level entry. It shows the level's name, shows a tip marker when `VIPModel` asks
 * for one at that level, toggles its highlight through `Select` and passes root clicks to
 * `clickCallback`.
 */
using UnityEngine;
using UnityEngine.UI;

public class VipLvItem
{
    private GameObject _gameObject;
    private Text _txtName;
    private Image _imgSelect;
    private GameObject _tipGo;

    private ConfigViplv _vipLvCfg;

    public System.Action<VipLvItem> clickCallback;

    public VipLvItem(GameObject gameObject)
    {
        _gameObject = gameObject;
        InitView();
    }

    private void InitView()
    {
        _txtName = UGUITools.GetComponent<Text>(_gameObject, "txtName");
        _imgSelect = UGUITools.GetComponent<Image>(_gameObject, "imgSelect");
        _imgSelect.gameObject.SetActive(false);
        _tipGo = UGUITools.Find(_gameObject, "tip");
        // Hidden until a level is assigned and the model asks for it.
        Util.SetActiveExt(_tipGo, false);
        UIEventListener.Get(_gameObject)._onClick = ClickHandler;
    }

    private void ClickHandler(GameObject go)
    {
        if (clickCallback != null)
        {
            clickCallback(this);
        }
    }

    public void Select(bool value)
    {
        if (_imgSelect != null)
        {
            _imgSelect.gameObject.SetActive(value);
        }
    }

    public ConfigViplv info
    {
        get
        {
            return _vipLvCfg;
        }
        set
        {
            // Unlike the card item, this setter always redraws, so the value must not be null.
            _vipLvCfg = value;
            UpdatView();
        }
    }

    private void UpdatView()
    {
        _txtName.text = _vipLvCfg.vipName;
        // 是否需要显示tip
        bool bNeedShowTip = ModelManager.Get<VIPModel>().IsShowVipTipByLv(_vipLvCfg.lv);
        Util.SetActiveExt(_tipGo, bNeedShowTip);
    }
}
