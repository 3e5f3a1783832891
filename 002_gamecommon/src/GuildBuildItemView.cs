/*
 * Draws one clickable guild building tile with an icon, a "name Lv level" label and an upgrade
 * countdown. The owner calls SetInfo to bind a building, sets IsSelect to show the icon border,
 * and calls UpdateTime repeatedly to tick the countdown. Clicks are passed on through onClick,
 * with the tile itself as the argument.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class GuildBuildItemView : UIViewBase
{
    private static readonly Vector2 DefaultNamePos = new Vector2(43, -56);
    private static readonly Vector2 GuildMainNamePos = new Vector2(43, 80);
    private static readonly Vector2 DefaultTimePos = new Vector2(43, 80);
    private static readonly Vector2 GuildTimePos = new Vector2(43, -82);
    private static readonly Vector2 GuildMainTimePos = new Vector2(120, 15);

    private IconHelper _icon;
    private Text _name;
    private Text _time;

    private GuildBuildItemInfo _info;

    public Action<GuildBuildItemView> onClick;

    public GuildBuildItemView() : base(true)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        _icon = new IconHelper(UnityUtils.Search(CachedGo, "iconhelper"));
        _icon.SetIconBorderVisible(false);
        _name = Find<Text>("name");
        _time = Find<Text>("time");
        // SetInfo later shows this label only while the bound building is upgrading.
        _time.gameObject.SetActive(true);

        UIButton.Get(CachedGo)._onClick = OnClick;
    }

    private void OnClick(GameObject go)
    {
        if(onClick != null)
            onClick(this);
    }

    #region -- 加载图片资源 --
    private void LoadImage(Image img, string atlas, string imgName)
    {
        // Loads the sprite asynchronously from "ui/" plus the atlas name. The callback skips
        // setting it if the image or the loaded asset is null.
        ResourceManager.LoadAsset("ui/" + atlas, (UnityEngine.Object obj, string path) =>
        {
            if(null != img && null != obj)
            {
                UGUITools.SetSprite(img, obj as Sprite);
                img.SetNativeSize();
            }
        }, imgName);
    }
    #endregion

    #region -- 设置建筑信息 --
    public GuildBuildItemInfo Info
    {
        get { return _info; }
    }

    public void SetInfo(GuildBuildItemInfo info)
    {
        _info = info;

        if (_info == null)
        {
            IsVisible = false;
            return;
        }

        // 显示建筑信息
        IsVisible = true;
        _name.text = _info.Name + "Lv" + _info.Level;
        _time.gameObject.SetActive(_info.IsUpgrading);

        // IconPath is read as "atlas/sprite": "guild/b3" gives atlas "ui/guild", icon "b3" and
        // border "b31". With fewer than two parts the method returns before the icon and label
        // positions are updated.
        string[] parts = info.Cfg.IconPath.Split('/');
        if (parts.Length < 2) return;
        _icon.SetIcon("ui/" + parts[0], parts[1]);
        _icon.SetIconBorder("ui/" + parts[0], parts[1] + "1");

        // Building 1 puts the countdown at GuildMainTimePos; every other building ends at
        // DefaultTimePos.
        _time.rectTransform.anchoredPosition = info.IsBuilding(1)?GuildMainTimePos
                                             : info.IsBuilding(1)?GuildTimePos
                                             : DefaultTimePos;
        _name.rectTransform.anchoredPosition = DefaultNamePos;
    }
    #endregion

    #region -- 设置选中框是否可见 --
    public bool IsSelect
    {
        set { _icon.SetIconBorderVisible(value); }
    }
    #endregion

    #region -- 更新倒计时 --
    public void UpdateTime()
    {
        // Hidden labels are skipped, so only tiles bound to an upgrading building tick.
        if (null == _time || _info == null || !_time.gameObject.activeSelf) return;

        // 倒计时时间
        int timeout = _info.LeftTimeLevelup;
        if(timeout <= 0)
        {
            // Once LeftTimeLevelup reaches zero, the label stays hidden until SetInfo binds an
            // upgrading building again.
            _time.gameObject.SetActive(false);
            return;
        }

        if(!_time.gameObject.activeSelf) _time.gameObject.SetActive(true);
        _time.text = Util.FormatTime(timeout);
    }
    #endregion
}
