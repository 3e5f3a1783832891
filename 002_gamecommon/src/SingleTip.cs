using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Applies one SingleTipsData: it sets the text, sizes the text area, sizes the background to match
/// and places the tip at the data's anchored position.
/// </summary>
public class SingleTip : BaseSubView {

    Text _content;
    Image _bg;

    Vector2 _size;

    public SingleTip(GameObject go) : base(go) {

    }

    protected override void InitView() {
        _content = UGUITools.GetComponent<Text>(gameObject, "content");
        _bg = UGUITools.GetComponent<Image>(gameObject, "bg");
    }

    public void Show(SingleTipsData data) {
        _content.text = data.content;
        _size = data.wh;
        UIUtil.SetWH(_content.rectTransform, _size.x, _size.y);
        UpdateBg();
        rectTransfrom.anchoredPosition = data.position;
    }

    private void UpdateBg () {
        // The background is 50 wider and 25 taller than the text; a 200×40 text gives a 250×65
        // background.
        UIUtil.SetWH(_bg.rectTransform, _size.x + 50, _size.y + 25);
    }
}
