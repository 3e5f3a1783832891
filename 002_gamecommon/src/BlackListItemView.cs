/*
 * A row in the blacklist search list that shows one player's name, level, career and head icon.
 * Assigning Info stores the player and redraws the labels at once. The add button checks
 * FriendModel's blacklist dictionary for the player id and either shows a tip or sends an add
 * request. SetSelected shows the check mark, and once the player is blacklisted it hides the add
 * button.
 */
using UnityEngine;
using game_common.net_msg;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BlackListItemView:BaseItemView
{
    Text _nameText;
    Text _lvText;
    Text _carrentText;
    Image _headerImg;
    Image _gouImg;
    Button _addBlacklistBtn;

    /// <summary>
    /// The player this row shows. It is null until Info is set, and both the click handler and
    /// UpdateView do nothing while it is null.
    /// </summary>
    FriendItemInfo _info;
    public BlackListItemView(GameObject go, ScrollRect scrollRect = null):base(go, scrollRect)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();
        _nameText = UGUITools.GetComponent<Text>(_go, "nameText");
        _lvText = UGUITools.GetComponent<Text>(_go, "lvText");
        _carrentText = UGUITools.GetComponent<Text>(_go, "careerText");
        _headerImg = UGUITools.GetComponent<Image>(_go, "headerIcon");
        _gouImg = UGUITools.GetComponent<Image>(_go, "gou");

        _addBlacklistBtn = UGUITools.GetComponent<Button>(_go, "addBtn");
        // The listener is attached once per row, because InitView runs once from the constructor.
        _addBlacklistBtn.onClick.AddListener(AddBlackListBtnClickHandler);
    }

    private void AddBlackListBtnClickHandler()
    {
        if(_info != null)
        {
            // A player id that is already a key in the blacklist dictionary only gets a tip.
            // Otherwise the request goes to the model, and the panel hears of the result through
            // its registered success event.
            if(Model.friendItemInfoList.BlackItemInfoList.ContainsKey(_info.friendStruct.playerid) == true)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000910));
                return;
            }
            Model.AddBlackListRequeset(_info.friendStruct.playerid);
        }
    }

    /// <summary>
    /// The model is fetched from ModelManager on each access rather than kept in a field.
    /// </summary>
    FriendModel Model
    {
        get
        {
            return ModelManager.Get<FriendModel>();
        }
    }

    public FriendItemInfo Info
    {
        get { return _info; }
        set
        {
            _info = value;
            // The row is redrawn as soon as Info is assigned. Assigning null keeps the old labels,
            // because UpdateView skips a null player.
            UpdateView();
        }
    }

    private void UpdateView()
    {
        if (_info != null)
        {
            _nameText.text = _info.friendStruct.name;
            // The level is shown as the number followed by a localized word, so lvl 30 gives "30"
            // plus that word.
            _lvText.text = _info.friendStruct.lvl.ToString() + LanguageManager.GetWord(1000285);
            _carrentText.text = CareerUtil.GetCareerName(_info.friendStruct.career, 0);
            HeaderUtil.SetHeadIcon(_headerImg, _info.friendStruct.head_id, ImageShape.Square, SetImgSize.NotSetSize, 0);
        }
    }

    // 设置已经是黑名单列表
    public void SetSelected(bool value)
    {
        _gouImg.gameObject.SetActive(value);
        // Passing false only hides the check mark. The add button keeps its current state, so this
        // method never shows it again once hidden.
        if(value == true)
        {
            _addBlacklistBtn.gameObject.SetActive(false);
        }
    }
}
