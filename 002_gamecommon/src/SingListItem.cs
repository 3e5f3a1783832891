/*
 * One row of the competitor list. SetInfo fills it from a CompetitorInfo and shows either a rank
 * number or a follow button. A tap on the row, the play button or the follow button first reports
 * the row through callback. The play button then passes the competitor to the play callback given
 * in SetInfo. The follow button sends a follow or unfollow request through SingModel. The follow
 * mark changes only when SetInfo runs again.
 */
using System.Collections.Generic;
using game_common.net_msg;

public class SingListItem : BaseSubView
{
    List<UnityEngine.UI.Text> _txtList;
    UnityEngine.UI.Image _likeBtn;
    UnityEngine.GameObject _playBtn;
    UnityEngine.UI.Image _selectImg;
    UnityEngine.UI.Image _bg;
    UnityEngine.UI.Text _rankTxt;
    UnityEngine.GameObject _likeGo;
    CompetitorInfo _info;

    /// <summary>
    /// Mirrors the visibility of the selection image. The setter does nothing when the value is
    /// unchanged.
    /// </summary>
    bool _isSelect;

    SingModel _model;

    public System.Action<SingListItem> callback;

    System.Action<CompetitorInfo> _playCallback;

    public CompetitorInfo Info 
    {
        get { return _info; }
        set { _info = value; }
    }

    public bool IsSelect
    {
        get { return _isSelect; }
        set
        {
            if (_isSelect == value)
            {
                return;
            }
            _isSelect = value;
            
            if (null != _selectImg)
            {
                _selectImg.gameObject.SetActive(_isSelect);
            }
        }

    }
    protected override void InitView()
    {
        base.InitView();
        _model = ModelManager.Get<SingModel>();
        _txtList = new List<UnityEngine.UI.Text>();
        // Expects children named txt0 to txt3, filled in order with voice id, name, intro and vote
        // count.
        for (int i = 0; i < 4; i++)
        {
            _txtList.Add(GetComponent<UnityEngine.UI.Text>("txt" + i));
        }
        _bg = GetComponent<UnityEngine.UI.Image>("bg");
        _likeBtn = GetComponent<UnityEngine.UI.Image>("likeBtn");
        _selectImg = GetComponent<UnityEngine.UI.Image>("selectImg");
        _selectImg.gameObject.SetActive(false);
        _likeGo = GetGameObject("likeBtn/like1");
        _playBtn = GetGameObject("songBtn");
        _rankTxt = GetComponent<UnityEngine.UI.Text>("rankTxt");
        // The handlers are assigned, not added, so they replace any handler set earlier on these
        // objects.
        UIButton.Get(_playBtn)._onClick = OnPlayBtnClick;
        UIButton.Get(_likeBtn.gameObject)._onClick = OnLikeBtnClick;
        UIButton.Get(this.gameObject)._onClick = OnClick;
    }

    public void SetInfo(CompetitorInfo info, int index, System.Action<CompetitorInfo> playcallback, int type)
    {
        _playCallback = playcallback;
        _info = info;
        _txtList[0].text = info.voice_id.ToString();
        _txtList[1].text = info.competitor_name;
        // An intro longer than 7 characters is cut to 7 and ends with "...". For example,
        // "abcdefghij" shows as "abcdefg...".
        var introStr = info.voice_intro.Length > 7 ? info.voice_intro.Substring(0, 7) + "..." : info.voice_intro;
        _txtList[2].text = introStr;
        _txtList[3].text = info.vote_num.ToString();

        // Rank lists show the position counted from 1 (index 0 shows "1") and hide the follow
        // button. Other list types show the button instead.
        if (type == SingModel.RankType)
        {
            _likeBtn.gameObject.SetActive(false);
            _rankTxt.gameObject.SetActive(true);
            _rankTxt.text = (index + 1).ToString();
        }
        else
        {
            _likeBtn.gameObject.SetActive(true);
            _rankTxt.gameObject.SetActive(false);
        }
        _likeGo.SetActive(info.is_care == 1);

        // Odd and even rows load different backgrounds from ui/common.
        if (index % 2 == 1)
        {
            LoadSprite("feneLan");
        }
        else
        {
            LoadSprite("box_line");
        }
    }

    protected void LoadSprite(string name)
    {
        // The sprite loads asynchronously, and the callback sets the background when it arrives.
        ResourceManager.LoadAsset("ui/common", (obj, p) => { UGUITools.SetSprite(_bg, obj as UnityEngine.Sprite); }, name);
    }

    void OnLikeBtnClick(UnityEngine.GameObject go)
    {
        if (callback != null)
        {
            callback(this);
        }
        // Type 2 asks to unfollow a competitor already followed, and type 1 asks to follow.
        // SingModel updates is_care when the server answers.
        if (_info.is_care == 1)
        {
            _model.MsgCareRequest(_info.competitor_id, 2);
        }
        else
        {
            _model.MsgCareRequest(_info.competitor_id, 1);
        }      
    }

    void OnClick(UnityEngine.GameObject go)
    {
        if (callback != null)
        {
            callback(this);
        }
    }
    void OnPlayBtnClick(UnityEngine.GameObject go)
    {

        if (callback != null)
        {
            callback(this);
        }
        if (_playCallback != null)
        {
            _playCallback(_info);
        }
    }
}
