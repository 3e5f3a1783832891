/*
 * Shows a pop-up tip for one title. Show stores the name and id and makes the window visible.
 * OnShow reads that title's config, colors the name, builds the description and source text, grows
 * the tip to fit, and positions it. A mouse-down outside the tip hides it, and hiding clears the
 * stored name and id.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;

public class WndTitleTip : WndBase {

    /// <summary>
    /// Space around the description; the tip height is the text's preferred height plus this value,
    /// so 60 + 108 = 168.
    /// </summary>
    private const int DefaultHeight = 108;

    private Text _desTxt;         //详细介绍Text
    private Text _nameTxt;        //称号名字Text

    private RectTransform rt;
    private RectTransform _tipsRt;
    private float _width;
    private float _height;

    private string _titleName;
    private int _titleID;

    public override void Init() {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        // Listening starts in Init, so clicks also arrive while the tip is hidden, and
        // OnMouseClick ignores them then.
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseClick);
    }

    protected override void InitUI() {
        base.InitUI();
        _desTxt = this.GetComponent<Text>("tip0/des");
        _nameTxt = this.GetComponent<Text>("tip0/name");
        rt = this.CachedGo.GetComponent<RectTransform>();
        _tipsRt = this.GetGameObject("tip0").GetComponent<RectTransform>();
        _width = this._tipsRt.rect.width;
        _height = this._tipsRt.rect.height;
    }

    protected override void OnShow() {
        base.OnShow();
        ConfigTitleconfig titleConfig = ConfigManager.GetConfig<ConfigTitleconfig>(_titleID);
        // An unknown id logs an error and closes the tip at once.
        if (titleConfig == null) {
            Log.LogError("未找到titleid  = " + _titleID);
            this.IsVisible = false;
            return;
        }
        // The configured color is used as a hex color tag, with a fixed fallback when it is empty.
        string color = string.IsNullOrEmpty(titleConfig.TitleColor) ? "13dfdd" : titleConfig.TitleColor;
        _nameTxt.text = string.Format("<color=#{0}>{1}</color>", color, _titleName);
        StringBuilder str = new StringBuilder();
        str.Append(titleConfig.Des);
        str.Append("\n");
        str.Append("\n");
        str.Append(LanguageManager.GetWord(1002170));  //"获得方式:"
        str.Append(titleConfig.GetWay);
        str.Append("\n");
        str.Append("\n");
        _desTxt.text = str.ToString();
        UIUtil.SetHeight(_desTxt.rectTransform, _desTxt.preferredHeight);
        _height = _desTxt.preferredHeight + DefaultHeight;
        UIUtil.SetHeight(_tipsRt, _height);
        // Positioned using the width captured in InitUI and the newly computed height.
        TipUtil.UpdatePos(rt, _width, _height, true, 0f, 0f);
    }

    private void OnMouseClick(object obj) {
        if (!IsVisible || CachedGo == null || _tipsRt == null) {
            return;
        }
        // The screen-point test uses the UI camera, so clicks on the tip itself keep it open.
        bool contained = RectTransformUtility.RectangleContainsScreenPoint(this._tipsRt, Input.mousePosition, Main.Instance.UICamera);
        if (!contained) {
            IsVisible = false;
        }
    }

    public void Show(string titleName, int titleId) {
        _titleName = titleName;
        _titleID = titleId;
        this.IsVisible = true;
    }

    protected override void OnHide() {
        base.OnHide();
        _titleName = string.Empty;
        _titleID = 0;
    }
}
