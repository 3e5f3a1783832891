/*
 * Row of a rank list. SetData fills the row from a RankData, shows a medal sprite for the top
 * three or the rank text otherwise, and color-wraps the first four texts. Index picks an
 * alternating background. Clicking runs callBack, then, depending on type and the row's data,
 * either asks RankModel about the position or opens the role menu for that player. Sprites load
 * asynchronously through ResourceManager.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using game_common.net_msg;
using DG.Tweening;

public class RankListItem : BaseRankItem
{
    private Image _rankIcon;
    private Image _selectIcon;
    private Button _button;
    private Image _bg;

    public bool IsSelf;
    private bool _isSelect;
    public int type;
    public Action<RankListItem> callBack;

    /// <summary>
    /// Even indexes load "box_line" and odd ones "feneLan", giving alternating row backgrounds;
    /// nothing happens without a bg image.
    /// </summary>
    public int Index
    {
        set
        {
            if (_bg == null)
            {
                return;
            }
            if (value % 2 == 0)
            {
                LoadSprite("box_line");
            }
            else
            {
                LoadSprite("feneLan");
            }
        }
    }

    /// <summary>
    /// The sprite is applied in the load callback, so it may appear after the caller has moved on.
    /// </summary>
    void LoadSprite(string name)
    {
        ResourceManager.LoadAsset("ui/common", (obj, path) =>
        {
            UGUITools.SetSprite(_bg, obj as Sprite);
        }, name);
    }

    /// <summary>
    /// Setting the current value again is a no-op; otherwise the selfIcon image is shown or hidden
    /// to match.
    /// </summary>
    public bool isSelect
    {
        set
        {
            if (_isSelect == value)
            {
                return;
            }
            _isSelect = value;
            if (_selectIcon)
            {
                _selectIcon.gameObject.SetActive(value);
            }
        }
        get { return _isSelect; }
    }

    /// <summary>
    /// Indexes 0–2 are the colors for positions 0–2; indexes 3 and 4 are chosen by IsSelf for every
    /// other position.
    /// </summary>
    private List<string> _colors = new List<string>(5);

    public RankListItem(GameObject go) : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _rankIcon = GetComponent<Image>("icon");
        _selectIcon = GetComponent<Image>("selfIcon");
        _button = GetComponent<Button>("");
        _bg = GetComponent<Image>("bg");
        _colors.Add("#ec1b42");
        _colors.Add("#0148fc");
        _colors.Add("#0e9236");
        _colors.Add(ColorUtil.ToHexString(ColorUtil.Colors32[8]));
        _colors.Add(ColorUtil.ToHexString(ColorUtil.Colors32[8]));
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        if (_button)
        {
            _button.onClick.AddListener(OnClickHandler);
        }
        if(_imgTitleAward != null)
        {
            UIButton.Get(_imgTitleAward.gameObject)._onClick = TitleAwardClickHandler;
        }
    }

    /// <summary>
    /// Shows the tip for this row's titleId; it is wired in InitEvent only when the row has a title
    /// award image.
    /// </summary>
    private void TitleAwardClickHandler(GameObject go)
    {
        var configTitleConfig = ConfigManager.GetConfig<ConfigTitleconfig>(_rankData.titleId);
        ViewManager.Get<WndTitleTip>().Show(configTitleConfig.Name, _rankData.titleId);
    }

    public void Clear()
    {
        for (var i = 0; i < _textList.Count; i++)
        {
            _textList[i].text = string.Empty;
        }
        SetSelfVIPActive(false);
    }

    public override void SetData(RankData data)
    {
        base.SetData(data);
        // Position -1 means not on the list; positions 0–2 load sprites "top1" to "top3", e.g.
        // position 0 loads "top1".
        if (data.position < 3 && data.position != -1)
        {
            _rankIcon.gameObject.SetActive(true);
            _rankText.gameObject.SetActive(false);
            ResourceManager.LoadAsset("ui/rank", (obj, p) =>
                {
                    UGUITools.SetSprite(_rankIcon, obj as Sprite);
                }, "top" + (data.position + 1));
        }
        else
        {
            _rankText.gameObject.SetActive(true);
            _rankIcon.gameObject.SetActive(false);
        }
        // Needs _textList to hold at least four texts, and IsSelf to be set beforehand, since both
        // are read here.
        SetTextColor(data.position);
        if (data.titleId > 0)
        {
            SetImageTitleActive(true);
        }
        else
        {
            SetImageTitleActive(false);
        }

    }

    private void SetTextColor(int position)
    {
        // Example: position 2 wraps each text as <color=#0e9236>text</color>; the other branch
        // adds its own '#' before the ToHexString result.
        if (position < 3 && position != -1)
        {
            for (var i = 0; i < 4; i++)
            {
                _textList[i].text = "<color=" + _colors[position] + ">" + _textList[i].text + "</color>";
            }
            return;
        }
        for (var i = 0; i < 4; i++)
        {
            if (!IsSelf)
            {
                _textList[i].text = "<color=#" + _colors[3] + ">" + _textList[i].text + "</color>";
            }
            else
            {
                _textList[i].text = "<color=#" + _colors[4] + ">" + _textList[i].text + "</color>";
            }
        }
    }

    private void SetImageTitleActive(bool value)
    {
        if(_imgTitleAward != null)
        {
            _imgTitleAward.gameObject.SetActive(value);
        }
    }

    /// <summary>
    /// callBack runs before any filter, so selection still updates for the player's own row and for
    /// types 6, 7 and 11, which open nothing.
    /// </summary>
    private void OnClickHandler()
    {
        if (callBack != null)
        {
            callBack(this);
        }
        if (_rankData.isSelf)
        {
            return;
        }
        if (type == 6 || type == 11 || type == 7)
        {
            return;
        }

        // Type 35 rows with a known position ask the model by position; all others, including type
        // 35 at position -1, open the role menu at the mouse position converted to UI coordinates.
        if (type == 35 && _rankData.position != -1)
        {
            RankModel model = ModelManager.Get<RankModel>();
            model.ReqRankPatDataRequest(_rankData.position);
        }
        else
        {
            RoleListMenuInfo info = new RoleListMenuInfo();
            info.playerId = _rankData.playerId;
            info.career = _rankData.data.career;
            info.name = _rankData.data.name;
            info.modelId = _rankData.data.model_id;
            info.friendType = ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendTypeById(_rankData.playerId);
            WndRoleListMenu.ShowMenu(DisplayMenuType.Rank, info, PositionUtil.ScreenPos2UIPos(Input.mousePosition));
        }
    }
}
