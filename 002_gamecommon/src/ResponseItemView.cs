/*
 * Lays out one feedback record in a scrolling list: a timestamp, the player's own message bubble
 * and, when a reply exists, a reply bubble below it. InitView caches the child Text and Image
 * components by path. Assigning info calls UpdateView, which sizes each bubble from its text's
 * preferred size and adds the parts into one stored height. GetHeight only returns that stored
 * value, so the list must set info before it asks for the height.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResponseItemView : BaseMomentItem
{
    private Text _txtTime;
    private Text _txtMyName;
    private Text _txtMyCommit;
    private Image _imgMyCommit;

    private Text _txtKeFuName;
    private Text _txtKeFuResponse;
    private Image _imgKeFuResponse;

    private GameObject _keFuRtGameobject;
    private RectTransform _keFuRt;

    /// <summary>
    /// The record on display; setting info replaces it and lays the item out again.
    /// </summary>
    private game_common.net_msg.FeedBackOneData _info;
    /// <summary>
    /// Text width is capped at _maxWidth, and each bubble image is padded by _widthOffset and
    /// _heightOffset around its text.
    /// </summary>
    private float _maxWidth = 700;
    private float _widthOffset = 40;
    private float _heightOffset = 25;
    private float _mySelfHeight;
    private float _keFuHeight;
    private float _height;

    protected override void InitView()
    {
        base.InitView();

        _txtTime = GetComponent<Text>("txtTime");

        _txtMyName = GetComponent<Text>("mySelf/txtName");
        _txtMyCommit = GetComponent<Text>("mySelf/txtContent");
        _imgMyCommit = GetComponent<Image>("mySelf/imgBg");

        _keFuRtGameobject = GetGameObject("keFu");
        _keFuRt= _keFuRtGameobject.GetComponent<RectTransform>();
        _txtKeFuName = GetComponent<Text>("keFu/txtName");
        _txtKeFuResponse = GetComponent<Text>("keFu/txtContent");
        _imgKeFuResponse = GetComponent<Image>("keFu/imgBg");
    }

    public game_common.net_msg.FeedBackOneData info
    {
        get { return _info; }
        set 
        {
            _info = value;
            UpdateView();
        }
    }

    void UpdateView()
    {
        _txtTime.text = Util.ConvertUTCTimeToStringTime(_info.feedback_time , true);
        _txtMyCommit.text = _info.content;
        // Width is set before preferredHeight is read, so the height reflects wrapping at the
        // capped width. Example: a message that prefers 900 wide is capped at 700, and its bubble
        // becomes 740 wide by the text height plus 25.
        float width = (_txtMyCommit.preferredWidth > _maxWidth ? _maxWidth : _txtMyCommit.preferredWidth);
        UIUtil.SetWidth(_txtMyCommit.rectTransform, width);
        float height = _txtMyCommit.preferredHeight;
        UIUtil.SetHeight(_txtMyCommit.rectTransform , height);
        float imgWidth = width + _widthOffset;
        float imgHeight = height + _heightOffset;
        _mySelfHeight = imgHeight;
        _imgMyCommit.rectTransform.sizeDelta = new Vector2(imgWidth , imgHeight); 

        if (string.IsNullOrEmpty(_info.response_content))
        {
            // With no reply, the reply block adds zero height and the item holds only the time and
            // the player's bubble.
            _keFuHeight = 0;
            _keFuRtGameobject.SetActive(false);
        }else
        {
            _keFuRtGameobject.SetActive(true);
            // The reply block sits directly under the player's bubble, moved down by that bubble's
            // height.
            _keFuRt.anchoredPosition = new Vector2(0, -_mySelfHeight);
            _txtKeFuResponse.text = _info.response_content;
            float kfWidth = (_txtKeFuResponse.preferredWidth > _maxWidth ? _maxWidth : _txtKeFuResponse.preferredWidth);
            UIUtil.SetWidth(_txtKeFuResponse.rectTransform, kfWidth);
            float kfHeight = _txtKeFuResponse.preferredHeight;
            UIUtil.SetHeight(_txtKeFuResponse.rectTransform, kfHeight);
            float kfImgWidth = kfWidth + _widthOffset;
            float kfImgHeight = kfHeight + _heightOffset;
            _keFuHeight = kfImgHeight;
            _imgKeFuResponse.rectTransform.sizeDelta = new Vector2(kfImgWidth, kfImgHeight); 
        }

        // Row height is the time line plus both bubbles plus a fixed 50 margin; for example 30 +
        // 65 + 0 + 50 = 145 when there is no reply.
        _height = (_txtTime.preferredHeight + _mySelfHeight + _keFuHeight + 50);
    }

    public override float GetHeight()
    {
        return _height;
    }

    public override void Reset(bool moveOut)
    {
        base.Reset(moveOut);
    }

    /// <summary>
    /// Looks up components relative to this item's root _gameObject.
    /// </summary>
    T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
