/*
 * Popup for one career-transfer node that can be lit. Show looks up the node's
 * ConfigCareertransferinfo and stores it in _curData. It then either refreshes in place or makes
 * the window visible, and OnShow then runs UpdateView. UpdateView fills the name, the cost in red
 * or green as owned/needed, the button text and gray state, and up to four attribute lines. The
 * light button repeats the same checks before sending MsgRequestTransferLight. A lighting success
 * event or a click outside the background closes the popup. _curData must be set before the window
 * is shown, since UpdateView reads it without a null check.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using ProtoBuf;
using game_common;
using BRIBETEC.Base.Utils;

public class WndTransferTip : WndBase
{
    RectTransform _contianerRT;
    Image _imgBg;
    Text _textName;
    List<Text> _listAttr = new List<Text>();
    TemplateItemCell _costItem = new TemplateItemCell();
    Button _btnLight;
    Text _textBtn;
    TransferTipType _curType;
    ConfigCareertransferinfo _curData = null;

    //初始化脚本类型
    public override void Init()
    {
        base.Init();
    }
    //初始化UI
    protected override void InitUI()
    {
        base.InitUI();
        _contianerRT = GetGameObject("tip0").GetComponent<RectTransform>();
        _imgBg = GetComponent<Image>("tip0/info/bg");
        _textName = GetComponent<Text>("tip0/info/name");
        _listAttr.Clear();
        // Binds exactly four attribute labels, textAttr0 to textAttr3. UpdateView blanks the
        // unused ones and never shows a fifth attribute.
        for (int i = 0; i < 4; i++)
        {
            _listAttr.Add(GetComponent<Text>("tip0/info/goAttrs/textAttr" + i));
        }
        _btnLight = GetComponent<Button>("tip0/info/btnLight");
        _btnLight.onClick.AddListener(OnClickLight);
        _textBtn = GetComponent<Text>("tip0/info/btnLight/Text");
        _costItem.go = GetGameObject("tip0/info/GoCostItem");

        // Registered once here rather than in RegistEvents, so UnRegistAllEvent does not remove
        // it.
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseClickDown);
    }
    //打开窗口时执行,每次打开窗口都会执行
    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        EventManager.Regist(EventEnum.OnCareerTransferLightSuc, OnCareerTransferLightSuc);
    }
    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
        EventManager.UnRegist(EventEnum.OnCareerTransferLightSuc, OnCareerTransferLightSuc);
    }
    #region 按钮事件
    void OnClickLight()
    {
        // The checks fail silently: no data, a node already lit, or too few of the cost item. Only
        // the first Cost entry, an [itemId, count] pair, is checked. Example: a cost of 3 with 2
        // owned returns without a request.
        if (_curData == null)
        {
            return;
        }
        if (ModelManager.Get<TransferModel>().IsLighted(_curData.ID))
        {
            return;
        }
        if (_curData.Cost != null && _curData.Cost.Count > 0)
        {
            List<int> costArr = _curData.Cost[0];
            int tmpID = costArr[0];
            int tmpCount = costArr[1];
            int own = BagModel.NumOwn(tmpID);
            if (tmpCount > own)
            {
                return;
            }
        }

        ModelManager.Get<TransferModel>().MsgRequestTransferLight(_curData.ID);
    }
    #endregion

    void OnMouseClickDown(object data)
    {
        if (_imgBg != null)
        {
            // A click inside the background image, tested with the UI camera, keeps the popup
            // open. Any other click hides it. The null check skips clicks that arrive before
            // InitUI has found the image.
            bool isInRect = RectTransformUtility.RectangleContainsScreenPoint(_imgBg.rectTransform, (Vector2)Input.mousePosition, Main.Instance.UICamera);
            if (isInRect)
            {
                return;
            }
            IsVisible = false;
        }
    }

    void OnCareerTransferLightSuc(object obj)
    {
        // Closes after a successful lighting so the popup does not show stale state.
        if (IsVisible)
        {
            IsVisible = false;
        }
    }
    void UpdateView()
    {
        _textName.text = _curData.Name;
        //消耗
        if (_curData.Cost != null && _curData.Cost.Count > 0)
        {
            List<int> costArr = _curData.Cost[0];
            int tmpID = costArr[0];
            int tmpCount = costArr[1];
            int own = BagModel.NumOwn(tmpID);
            _costItem.templateId = tmpID;
            // The default button text is only set when a cost exists. A node without cost keeps
            // whatever text the label had before.
            _textBtn.text = LanguageManager.GetWord(1002243);
            if (tmpCount > own)
            {
                // Red with a gray button when short. Example: owning 1 of 3 shows "1/3" in red.
                _costItem.SetText(string.Format("<color={0}>{1}/{2}</color>", "#b50d0d", own, tmpCount));
                _btnLight.SetGray(true);
            }
            else
            {
                _costItem.SetText(string.Format("<color={0}>{1}/{2}</color>", "#00ff00", own, tmpCount));
                _btnLight.SetGray(false);
            }
        }
        // Runs after the cost branch so that a lit node's text and gray state override a green,
        // affordable cost.
        if (ModelManager.Get<TransferModel>().IsLighted(_curData.ID))
        {
            _textBtn.text = LanguageManager.GetWord(1002244);
            _btnLight.SetGray(true);
        }
        //属性
        for (int i = 0; i < _listAttr.Count; i++)
        {
            if (i < _curData.Attribute.Count)
            {
                // Each Attribute entry is an [attributeId, value] pair, formatted through
                // AttriUtil with a green "+value".
                string attrName = AttriUtil.GetAttriNameById(_curData.Attribute[i][0]);
                string attrValue = AttriUtil.GetAttriValue(_curData.Attribute[i][0], _curData.Attribute[i][1]);
                _listAttr[i].text = string.Format("{0}  <color={1}>+{2}</color>", attrName, "#00ff00", attrValue);
            }
            else
            {
                _listAttr[i].text = "";
            }
        }
    }
    /// <summary>
    /// Luck reads fourth-level data and any other type reads fifth-level data for the given round
    /// and index. If no data is found, the call returns with _curData and visibility unchanged.
    /// </summary>
    public void Show(TransferTipType type, int round, int index)
    {
        _curType = type;
        ConfigCareertransferinfo data = null;
        // Luck (the tier-four eyes) uses the fourth-level data, any other type the fifth-level data.
        if (type == TransferTipType.Luck)
        {
            data = ModelManager.Get<TransferModel>().GetCareerTransferData(TransferModel.TRANSFER_FOUR_LEVEL, round, index);
        }
        else
        {
            data = ModelManager.Get<TransferModel>().GetCareerTransferData(TransferModel.TRANSFER_FIVE_LEVEL, round, index);
        }
        if (data == null)
        {
            return;
        }
        _curData = data;
        // An already visible popup is refreshed directly. Otherwise setting IsVisible opens it,
        // and its OnShow calls UpdateView.
        if (IsVisible)
        {
            UpdateView();
            return;
        }
        IsVisible = true;
    }
}
