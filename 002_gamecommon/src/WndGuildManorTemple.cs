/*
 * Shows the guild manor temple window: the player in TempleHelper.PlayerShowInfo with their name,
 * win-streak count, guild name and a 3D model, plus two fixed rows of item icons read from
 * constant config entries. InitUI builds the icons and buttons once. OnShow first draws whatever
 * TempleHelper already holds, then requests fresh temple and reward-state data; the
 * OnGuildManorTempleUpdate event redraws everything through UpdateTempleInfo. The content and
 * "none" panels switch on whether PlayerShowInfo is null. Show stores a type before making the
 * window visible, and OnHide releases the model and resets that type.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using Util = BRIBETEC.Base.Utils.Extensions;
using Data = BRIBETEC.Base.Utils.UnityUtils;
using DG.Tweening;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class WndGuildManorTemple : WndBase
{
    /// <summary>
    /// Forwards show, hide and dispose to child panels; Init creates it empty.
    /// </summary>
    private List<PanelBase> _panelList;

    private GuildManorModel _guildManorModel;
    private GuildManorMsg _guildManorMsg;

    #region Components
    private GameObject _contentPanel;
    private GameObject _nonePanel;

    private ButtonHelper _btnComboWin;
    private ButtonHelper _btnComboWinEnd;
    private ButtonHelper _btnGetReward;
    private ButtonHelper _btnGo;
    private ButtonHelper _btnHelp;

    private Text _txtName;
    private Text _txtInfo;
    private Text _txtGuildName;
    private List<IconHelper> _imgRightList;
    private List<IconHelper> _imgRewardList;

    private UIColoringModel _uiModel;
    /// <summary>
    /// Set by Show; the value 1 makes OnShow also open the win-streak reward window. OnHide resets
    /// it to 0, so reopening by setting IsVisible alone does not open that window again.
    /// </summary>
    private int _type;
    #endregion

    public override void Init()
    {
        base.Init();

        _panelList = new List<PanelBase>();

        wndType = WndType.NeedBg;

        // Both the data model and the request sender come from ModelManager and are kept for the
        // window's lifetime.
        _guildManorModel = ModelManager.Get<GuildManorModel>();
        _guildManorMsg = ModelManager.Get<GuildManorMsg>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        GameObject closeBtn = _go.SearchIncludeChildren("CommonCloseBtn");
        closeBtn.RaycastEnabled();
        // Closing only sets IsVisible to false; the model is released later in OnHide.
        closeBtn.SetClickFunc(go =>
        {
            IsVisible = false;
        });

        _contentPanel = _go.Search("content");
        _nonePanel = _go.Search("none");

        _txtName = _contentPanel.Search<Text>("name");
        _txtInfo = _contentPanel.Search<Text>("info");
        _txtGuildName = _contentPanel.Search<Text>("guildName");
        _imgRightList = new List<IconHelper>();
        _imgRewardList = new List<IconHelper>();

        // Constants 201001 and 201002 hold ConstList strings parsed into item id lists: the first
        // fills the "right" layout and the second the "reward" layout. The icons are built once
        // here, so they are not rebuilt on later shows.
        List<int> rightList = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(201001).ConstList);

        List<int> topList = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(201002).ConstList);

        // Each icon is a clone of the template and is added under the template's own parent, then
        // set active and scaled to 0.9.
        GameObject rewardTemplate = _go.Search("right/rewardLayout/reward");
        Vector3 iconScale = new Vector3(0.9f, 0.9f, 0.9f);
        for (int i = 0; i < rightList.Count; i++)
        {
            ConfigItemBase data = ConfigManager.GetConfig<ConfigItemBase>(rightList[i]);
            GameObject go = GameObject.Instantiate(rewardTemplate);
            go.SetActive(true);
            rewardTemplate.transform.parent.AddChild(go);
            go.Search<RectTransform>().localScale = iconScale;
            IconHelper helper = new IconHelper(go, true);
            helper.SetIcon(data.Folder, data.Icon, false);
            helper.SetQuality(data.Quality);
            // Star count comes from ExtendAttrNum for equipment and StarNum for holy equipment;
            // every other item type shows 0.
            if (data is ConfigItemequip)
            {
                helper.SetStartNum((data as ConfigItemequip).ExtendAttrNum);
            }
            else if (data is ConfigItemholyequip)
            {
                helper.SetStartNum((data as ConfigItemholyequip).StarNum);
            }
            else
            {
                helper.SetStartNum(0);
            }

            // Copies the id into a loop-local so each click handler captures its own id. Capturing
            // i would have every handler read the shared loop variable after the loop ends, equal
            // to rightList.Count and out of range.
            int itemId = rightList[i];
            helper.SetClickEvent(clickGo =>
            {
                ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(itemId), ItemMenuType.None, TipCloseOptions.Out);
            });
            _imgRightList.Add(helper);
        }

        // Same build steps as the first row, reusing the 0.9 scale, for the second id list.
        rewardTemplate = _go.Search("reward/rewardLayout/reward");
        for (int i = 0; i < topList.Count; i++)
        {
            ConfigItemBase data = ConfigManager.GetConfig<ConfigItemBase>(topList[i]);
            GameObject go = GameObject.Instantiate(rewardTemplate);
            go.SetActive(true);
            rewardTemplate.transform.parent.AddChild(go);
            go.Search<RectTransform>().localScale = iconScale;
            IconHelper helper = new IconHelper(go, true);
            helper.SetIcon(data.Folder, data.Icon, false);
            helper.SetQuality(data.Quality);
            if (data is ConfigItemequip)
            {
                helper.SetStartNum((data as ConfigItemequip).ExtendAttrNum);
            }
            else if (data is ConfigItemholyequip)
            {
                helper.SetStartNum((data as ConfigItemholyequip).StarNum);
            }
            else
            {
                helper.SetStartNum(0);
            }

            int itemId = topList[i];
            helper.SetClickEvent(clickGo =>
            {
                ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(itemId), ItemMenuType.None, TipCloseOptions.Out);
            });
            _imgRewardList.Add(helper);
        }

        _btnComboWin = new ButtonHelper(_go.Search("btnComboWin"));
        _btnComboWinEnd = new ButtonHelper(_go.Search("btnComboWinEnd"));
        // Both win-streak buttons start hidden; their click handlers only open their own windows.
        _btnComboWin.SetVisible(false);
        _btnComboWinEnd.SetVisible(false);
        _btnGetReward = new ButtonHelper(_go.Search("btnGetReward"));
        _btnGo = new ButtonHelper(_go.Search("btnGo"));
        _btnHelp = new ButtonHelper(_go.Search("btnHelp"));

        _btnHelp.SetName(LanguageManager.GetWord(240202));

        _btnComboWin.SetClickEvent(() =>
        {
            UIManager.Instance.ShowWnd<WndGuildManorComboWinReward>();

        });

        _btnComboWinEnd.SetClickEvent(() =>
        {
            UIManager.Instance.ShowWnd<WndGuildManorTempleComboWinEndTip>();

        });
        _btnGetReward.SetClickEvent(() =>
        {
            // Only sends the take request; the button's gray and red-point state changes when
            // UpdateBaseInfo runs again.
            _guildManorMsg.ReqGuildManorTempleReardTake();
        });

        _btnGo.SetClickEvent(() =>
        {
            UIManager.Instance.ShowWnd<WndGuildManorInfo>();
        });

        _btnHelp.SetClickEvent(() =>
        {
        });
    }

    /// <summary>
    /// Text fields are written only when a player exists; otherwise they keep old values while
    /// UpdateTempleInfo hides the content panel. The reward button state is refreshed either way.
    /// </summary>
    private void UpdateBaseInfo()
    {
        MsgGameCommonPlayerBase player = _guildManorModel.TempleHelper.PlayerShowInfo;
        if (player != null)
        {
            // In cross-server mode the name gets a guild prefix: guild "A" and player "B" show as
            // "A-B".
            if (GuildManorModel.IsGuildManorShouldCrossServer())
            {
                _txtName.text = string.Format("{0}-{1}", player.guild_name, player.player_name);
            }
            else
            {
                _txtName.text = player.player_name;
            }
            // The count is wrapped in a rich-text color tag so only the number is colored.
            _txtInfo.text = string.Format("连胜次数：<color=#fce842>{0}</color>", _guildManorModel.TempleHelper.ComboWinTimes);
            _txtGuildName.text = _guildManorModel.TempleHelper.GuildName;
        }
        _btnGetReward.SetGray(!_guildManorModel.TempleHelper.IsRewardGettable());
        _btnGetReward.SetRedPointVisible(_guildManorModel.TempleHelper.IsRewardGettable(), 0.2f, 0.4f);
    }

    /// <summary>
    /// Creates the UIColoringModel lazily. With no player it disposes the model and nulls it, so
    /// the next player shown builds a new one.
    /// </summary>
    private void UpdateModel()
    {
        if (_uiModel == null)
        {
            _uiModel = new UIColoringModel(_go.Search("modelDisplay"));
        }
        MsgGameCommonPlayerBase player = _guildManorModel.TempleHelper.PlayerShowInfo;
        if (player != null)
        {
            // Rebuilds the full body from the fashion data of the shown player.
            _uiModel.ShowCompleteBody(PlayerFashionData.GetPlayerFashionDataInstance(player), 698, 534, Vector3.zero, true, 1, true);
        }
        else
        {
            ModelDispose();
        }
    }

    /// <summary>
    /// After the first call _uiModel is null, so later calls from OnHide or Dispose do nothing.
    /// </summary>
    private void ModelDispose()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }
        _uiModel = null;
    }

    /// <summary>
    /// Panels are toggled first, then the text and the model are updated.
    /// </summary>
    private void UpdateTempleInfo()
    {
        _contentPanel.SetActive(_guildManorModel.TempleHelper.PlayerShowInfo != null);
        _nonePanel.SetActive(_guildManorModel.TempleHelper.PlayerShowInfo == null);
        UpdateBaseInfo();
        UpdateModel();

    }

    #region Event Listen
    private void ListenGuildManorTempleUpdate(object obj)
    {
        UpdateTempleInfo();
    }

    private void ListenSceneChanged(object obj)
    {
        // Any scene initialization closes this window.
        IsVisible = false;
    }
    #endregion

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnGuildManorTempleUpdate, ListenGuildManorTempleUpdate);
        RegistEvent(EventEnum.onSceneInited, ListenSceneChanged);
    }

    public void Show(int type)
    {
        _type = type;
        IsVisible = true;
    }

    /// <summary>
    /// Draws cached data first so the window has content while the two requests are pending; the
    /// update event redraws when replies arrive.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel => panel.OnViewShow());

        UpdateTempleInfo();
        _guildManorMsg.ReqManorTemple();
        _guildManorMsg.ReqGuildManorTempleRewardStateInfo();

        // Type 1 opens the win-streak reward window on top of this one.
        if (_type == 1)
        {
            UIManager.Instance.ShowWnd<WndGuildManorComboWinReward>();

        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel => panel.OnViewHide());

        ModelDispose();
        _type = 0;
    }

    /// <summary>
    /// Disposes child panels, three button helpers and both icon lists, then the model.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();

        _btnGetReward.Dispose();
        _btnHelp.Dispose();
        _btnGo.Dispose();

        _imgRewardList.ForeachDispose();
        _imgRewardList.Clear();

        _imgRightList.ForeachDispose();
        _imgRightList.Clear();
        ModelDispose();
    }
}
