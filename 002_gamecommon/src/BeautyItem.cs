/*
 * Wraps one row of the competitor grid. SetInfo shows the row's number, the name and an optional
 * picture button and picks an alternating background. Clicking the row passes this item to
 * callback, and the picture button requests that competitor's details from BeautyModel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;


public class BeautyItem : BaseSubView
{
    public BeautyCompetitorInfo info;

    private Text _numText;
    private Text _nameText;
    private Image _lookPicImg;
    private Image _selectImg;
    private Image _bg;
    private bool _isSelect;

    public System.Action<BeautyItem> callback;

    /// <summary>
    /// Unchanged values are skipped, and the selection image is toggled only when it exists.
    /// </summary>
    public bool IsSelect
    {
        get { return _isSelect; }
        set
        {
            if (_isSelect == value) return;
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
        _bg = GetComponent<Image>("bg");
        _numText = GetComponent<Text>("txt0");
        _nameText = GetComponent<Text>("txt1");
        _lookPicImg = GetComponent<Image>("likeBtn");
        _selectImg = GetComponent<Image>("selectImg");
        UIButton.Get(_lookPicImg.gameObject)._onClick = OnLookPicBtnClickHandler;
        UIButton.Get(gameObject)._onClick = OnClick;
    }

    private void OnClick(GameObject go)
    {
        if (callback != null)
        {
            callback.Invoke(this);
        }
    }

    public void SetInfo(BeautyCompetitorInfo beauty, int type, int index)
    {
        info = beauty;

        // Type 1 rows show the competitor id, and other types show the 1-based position, so index
        // 0 shows "1".
        if (type == 1)
        {
            _numText.text = beauty.id.ToString();
        }
        else
        {
            _numText.text = (index + 1).ToString();
        }
        _nameText.text = beauty.competitor_name;
        // The picture button appears only on type 1 rows whose competitor has a checked image.
        _lookPicImg.gameObject.SetActive(type == 1 && BeautyUtil.CheckBeautyHasImageCheck(beauty));
        // Odd indexes get "feneLan" and even ones "box_line", so row backgrounds alternate.
        if ((index)%2==1)
        {
            LoadSprite("feneLan");
        }
        else
        {
            LoadSprite("box_line");
        }
    }

    private void OnLookPicBtnClickHandler(GameObject go)
    {
        if (info != null)
        {
            WndBeautyCampaign.isSelf = false;
            ModelManager.Get<BeautyModel>().MsgBeautyShowCompetitorRequest(info.competitor_id);
        }
    }

    protected void LoadSprite(string name)
    {
        // The sprite loads asynchronously from ui/common and is applied to the background when it
        // arrives.
        var handler = new System.Action<UnityEngine.Object, string>((obj, p) =>
        {
            UGUITools.SetSprite(_bg, obj as Sprite);
        });
        ResourceManager.LoadAsset("ui/common", handler, name);
    }
}
