/*
 * Base row for transaction sell lists. InitView finds the selection highlight, money icon, name,
 * price text and an item cell with selection and tips turned off. Clicking the row marks it
 * selected and passes it to the callback. UpdateMoneyPos centers the icon and the price as one
 * block within the name area.
 */
using System;
using game_common;
using UnityEngine;
using UnityEngine.UI;

public class BaseTransactionSellItem : BaseSubView
{
    //选中图片
    protected Image _selectImg;
	//金钱图片
	protected Image _moneyIcon;

    //物品名称
    protected Text _name;

    //价格
    protected Text _price;

    protected GameObject _bg;

    //图标
    protected OnSellTemplateCell _cell;

    /// <summary>
    /// Shared by all rows as the icon width used in layout.
    /// </summary>
    protected static float IconWidth = 36f;

    protected int NamePosX;
    protected int NameWidth;


    public Action<BaseTransactionSellItem> callback;

    protected bool _isSelect;

    protected int _moneyType;

    /// <summary>
    /// Setting the current value does nothing, so the sprite is only reloaded on a change; because
    /// the field starts at 0, assigning 0 first never loads the sprite.
    /// </summary>
    public int moneyType
    {
        get
        {
            return _moneyType;
        }
        set
        {
            if(_moneyType == value)return;
            _moneyType = value;
            MoneyUtil.GetMoneyIconSprite(_moneyIcon, _moneyType, false);
        }
    }

    public bool isSelect
    {
        get { return _isSelect; }
        set {
            if (_isSelect == value)
            {
                return;
            }
            _isSelect = value;
            // The highlight may not exist before InitView, so the flag is stored here and InitView
            // applies it.
            if (_selectImg)
                _selectImg.gameObject.SetActive(value);
        }
    }

    public BaseTransactionSellItem(GameObject go = null) : base(go) { }

    protected override void InitView()
    {
        base.InitView();
        _selectImg = this.GetComponent<Image>("bg/select");
        _selectImg.gameObject.SetActive(_isSelect);
		_moneyIcon = this.GetComponent<Image>("infoGo/moneyIcon");
        _name = this.GetComponent<Text>("infoGo/name");
        _bg = GetGameObject("bg");
        _cell = new OnSellTemplateCell();
        _cell.go = GetGameObject("itemCell");
        _cell.enableSelect = false;
        _cell.enableTip = false;
        _price = this.GetComponent<Text>("infoGo/price");
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        UIButton.Get(gameObject)._onClick = OnItemClickHandler;
    }

    protected void UpdateMoneyPos()
    {
        // The block is the icon, a 6-unit gap and the price text. For example, NameWidth 200,
        // NamePosX 10 and a 50-wide price give a 92-wide block, an icon X of 64 and a price X of
        // 106.
        float contentWidth = IconWidth + _price.preferredWidth + 6;
        float iconPosX = (NameWidth - contentWidth)/2+ NamePosX;
        float pricePosX = iconPosX + IconWidth + 6;
        UIUtil.SetX(_moneyIcon.rectTransform, iconPosX);
        UIUtil.SetX(_price.rectTransform, pricePosX);
    }

   
    protected virtual void OnItemClickHandler(GameObject go)
    {
        isSelect = true;
        if (callback != null)
            callback.Invoke(this);
    }

    /// <summary>
    /// Unselects the row and drops the callback, so a reused row doesn't report to an old listener.
    /// </summary>
    public virtual void Clear()
    {
        isSelect = false;
        callback = null;
    }
}
