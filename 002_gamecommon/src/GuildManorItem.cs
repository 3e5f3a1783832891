/*
 * Binds one territory slot on the manor map to a GuildManorCityVo. The constructor finds the child
 * widgets by name once. SetData then writes the texts, resizes the name background, picks the
 * icons and shows or hides the widgets for the city's status. The isForShow flag selects larger
 * sizes and offsets and leaves out click handling, so a display-only copy can reuse the same
 * prefab. OnDispose releases the icon helpers the constructor created.
 */
using UnityEngine;
using UnityEngine.UI;

using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class GuildManorItem : BRIBETEC.Base.Disposable
{
    /// <summary> 整个地图 </summary>
    readonly GameObject _basePanel;
    /// <summary> 城堡 ICON </summary>
    readonly IconHelper _imgIcon;
    /// <summary> 锁 ICON </summary>
    readonly IconHelper _imgLock;
    /// <summary> 城堡占领旗 ICON </summary>
    readonly IconHelper _imgFalg;
    /// <summary> VS ICON </summary>
    readonly GameObject _imgVs;
    /// <summary> 自己帮拥有帮 ICON </summary>
    readonly GameObject _imgOwn;
    /// <summary> 战斗中 ICON </summary>
    readonly GameObject _imgBattle;
    /// <summary> 城堡名 背景图片 </summary>
    readonly RectTransform _imgManorNameBg;
    /// <summary> 国家未占领 帮会名 背景图片 </summary>
    readonly GameObject _imgGuildNameBg;
    /// <summary> 战斗信息 背景图片 </summary>
    readonly GameObject _imgBattleInfoBg;
    /// <summary> 城堡名 </summary>
    readonly Text _txtManorName;
    /// <summary> 帮会名 </summary>
    readonly Text _txtGuildName;
    /// <summary> 战斗信息 </summary>
    readonly Text _txtBattleInfo;

    /// <summary>
    /// This flag picks the display-only layout in both the constructor and SetData.
    /// </summary>
    bool _isForShow;
    GuildManorCityVo _vo;

    public GuildManorItem(GameObject gameObject, bool isForShow = false)
    {
        _basePanel = gameObject;
        _isForShow = isForShow;
        _imgIcon = new IconHelper(_basePanel.Search<Image>("icon"));
        _imgLock = new IconHelper(_basePanel.Search<Image>("lock"));
        // The flag image is optional and searched among children, so _imgFalg may stay null;
        // SetData and OnDispose check for that.
        Image img = _basePanel.SearchIncludeChildren<Image>("flag");
        if (img)
        {
            _imgFalg = new IconHelper(img);
        }
        _imgVs = _basePanel.Search("vs");
        _imgOwn = _basePanel.Search("own");
        _imgBattle = _basePanel.Search("fight");
        _imgManorNameBg = _basePanel.Search<RectTransform>("manorNamgBg");
        _imgGuildNameBg = _basePanel.Search("guildNameBg");
        _imgBattleInfoBg = _basePanel.Search("fightBg");
        _txtManorName = _basePanel.Search<Text>("manorName");
        _txtGuildName = _basePanel.Search<Text>("guidName");
        _txtBattleInfo = _basePanel.Search<Text>("vsName");
        // The battle text takes the size of the RectTransform found under its background and is
        // centred, so the two-line fight info fits that background.
        _txtBattleInfo.rectTransform.sizeDelta = _imgBattleInfoBg.Search<RectTransform>().sizeDelta;
        _txtBattleInfo.alignment = TextAnchor.MiddleCenter;
        Vector3 pos = _txtBattleInfo.transform.localPosition;
        // The text is nudged left from its prefab position, by 10 in the display layout and by 5
        // otherwise.
        pos.x = pos.x - (_isForShow ? 10 : 5);
        _txtBattleInfo.transform.localPosition = pos;



        // Only interactive items get a click handler, and the handler ignores clicks until SetData
        // has supplied a record.
        if (!isForShow)
        {
            UIUtil.SetClickFunc(_basePanel, go =>
            {
                if (_vo != null)
                {
                    OnClick();
                }
            });
        }
    }

    /// <summary> 更新地盘状态数据 </summary>
    public void SetData(GuildManorCityVo vo)
    {
        _vo = vo;
        _txtManorName.text = vo.Name;
        _txtGuildName.text = vo.OwnName;
        _txtBattleInfo.text = vo.FightInfo;
        var size = _imgManorNameBg.sizeDelta;
        // The name background grows with the character count. A 4-character name gives 4 × 23 + 18
        // = 110 in the display layout and 4 × 16 + 10 = 74 otherwise.
        size.y = vo.Name.Length * (_isForShow ? 23 : 16) + (_isForShow ? 18 : 10);
        _imgManorNameBg.sizeDelta = size;

        // Icons are loaded only for unlocked cities, and the flag only when the record has a
        // second icon entry.
        if (vo.Status != GuildManorCityStatus.Lock)
        {
            _imgIcon.SetIcon("ui/map", vo.Icon[0]);
            if (_imgFalg != null && vo.Icon.Count > 1)
            {
                _imgFalg.SetIcon("ui/guildmanor", vo.Icon[1]);
            }
        }
        // Each status branch sets all eleven widgets, so switching status leaves nothing behind
        // from the previous one. The flag is not toggled, and a status that matches no branch
        // leaves the widgets as they were.
        if (vo.Status == GuildManorCityStatus.Lock)
        {
            _imgIcon.SetVisible(false);
            _imgLock.SetVisible(true);
            _imgVs.SetActive(false);
            _imgOwn.SetActive(false);
            _imgBattle.SetActive(false);
            _imgManorNameBg.SetActive(false);
            _imgGuildNameBg.SetActive(true);
            _imgBattleInfoBg.SetActive(false);
            _txtManorName.SetActive(false);
            _txtGuildName.SetActive(true);
            _txtBattleInfo.SetActive(false);
            // This replaces the owner name written above, so a locked city shows the fixed word
            // instead.
            _txtGuildName.text = LanguageManager.GetWord(1001096);
        }
        else if (vo.Status == GuildManorCityStatus.Empty)
        {
            _imgIcon.SetVisible(true);
            _imgLock.SetVisible(false);
            _imgVs.SetActive(false);
            _imgOwn.SetActive(false);
            _imgBattle.SetActive(false);
            _imgManorNameBg.SetActive(true);
            _imgGuildNameBg.SetActive(true);
            _imgBattleInfoBg.SetActive(false);
            _txtManorName.SetActive(true);
            _txtGuildName.SetActive(false);
            _txtBattleInfo.SetActive(false);
        }
        else if (vo.Status == GuildManorCityStatus.Ours)
        {
            // Ours differs from Others only in showing the own-guild marker.
            _imgIcon.SetVisible(true);
            _imgLock.SetVisible(false);
            _imgVs.SetActive(false);
            _imgOwn.SetActive(true);
            _imgBattle.SetActive(false);
            _imgManorNameBg.SetActive(true);
            _imgGuildNameBg.SetActive(true);
            _imgBattleInfoBg.SetActive(false);
            _txtManorName.SetActive(true);
            _txtGuildName.SetActive(true);
            _txtBattleInfo.SetActive(false);
        }
        else if (vo.Status == GuildManorCityStatus.Others)
        {
            _imgIcon.SetVisible(true);
            _imgLock.SetVisible(false);
            _imgVs.SetActive(false);
            _imgOwn.SetActive(false);
            _imgBattle.SetActive(false);
            _imgManorNameBg.SetActive(true);
            _imgGuildNameBg.SetActive(true);
            _imgBattleInfoBg.SetActive(false);
            _txtManorName.SetActive(true);
            _txtGuildName.SetActive(true);
            _txtBattleInfo.SetActive(false);
        }
        else if (vo.Status == GuildManorCityStatus.OurBattle)
        {
            // OurBattle and OtherBattle show the same widgets; only the colour already in
            // FightInfo tells them apart.
            _imgIcon.SetVisible(true);
            _imgLock.SetVisible(false);
            _imgVs.SetActive(true);
            _imgOwn.SetActive(false);
            _imgBattle.SetActive(true);
            _imgManorNameBg.SetActive(true);
            _imgGuildNameBg.SetActive(false);
            _imgBattleInfoBg.SetActive(true);
            _txtManorName.SetActive(true);
            _txtGuildName.SetActive(false);
            _txtBattleInfo.SetActive(true);
        }
        else if (vo.Status == GuildManorCityStatus.OtherBattle)
        {
            _imgIcon.SetVisible(true);
            _imgLock.SetVisible(false);
            _imgVs.SetActive(true);
            _imgOwn.SetActive(false);
            _imgBattle.SetActive(true);
            _imgManorNameBg.SetActive(true);
            _imgGuildNameBg.SetActive(false);
            _imgBattleInfoBg.SetActive(true);
            _txtManorName.SetActive(true);
            _txtGuildName.SetActive(false);
            _txtBattleInfo.SetActive(true);
        }
    }

    void OnClick()
    {
        // The click event carries the city id and is sent for every status, before any status
        // check.
        EventManager.Send(EventEnum.OnGuildManorCityClick, _vo.Id);
        if (_vo.Status == GuildManorCityStatus.Lock)
        {
            return;
        }
        if (_vo.Status == GuildManorCityStatus.Empty)
        {
            return;
        }
        if (_vo.Status == GuildManorCityStatus.Ours)
        {
            return;
        }
        if (_vo.Status == GuildManorCityStatus.Others)
        {
            return;
        }
        if (_vo.Status == GuildManorCityStatus.OtherBattle)
        {
            return;
        }
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        // The flag helper exists only if the constructor found the flag image.
        _imgIcon.Dispose();
        _imgLock.Dispose();
        if (_imgFalg != null)
        {
            _imgFalg.Dispose();
        }
    }
}
