/*
 * Fills one activity's entry panel when it is built: four rule lines from a language entry, up to
 * four reward icons from a constant list, a help button that opens a popup, and an enter button
 * that sends the join request through WhoIsKingMsg. While the events are registered, any scene
 * load hides WndMobaEntrance. Disposal releases the icons and buttons the panel created.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using UI = BRIBETEC.UI;
using Base = BRIBETEC.Base;

public class WhoIsKingPanel : UI.PanelBase
{
    List<UI.IconHelper> _iconList;
    UI.ButtonHelper _btnHelp;
    UI.ButtonHelper _btnEnter;

    public WhoIsKingPanel(GameObject basePanel) : base(basePanel) { }

    protected override void Init()
    {
        base.Init();

        // The description is split on newlines and must hold at least four lines, one per tip
        // text, or the indexing throws.
        string[] rules = ConfigManager.GetConfig<ConfigLanguage>(190001).Descript.Split('\n');
        for (int i = 0; i < 4; i++)
        {
            var txtObj = Base.Utils.UnityUtils.Search<Text>(_basePanel, "tip" + (i + 1));
            txtObj.text = rules[i];
        }

        // Comma-separated item ids; icons past the id count are hidden and ids past the fourth are
        // ignored, so two ids show icons 1 and 2 only.
        var rewardIDs = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(170006).ConstList, ',');
        int max = rewardIDs.Count;
        _iconList = new List<UI.IconHelper>(4);
        for (int i = 0; i < 4; i++)
        {
            var iconObj = new UI.IconHelper(Base.Utils.UnityUtils.Search(_basePanel, "reward", "icon" + (i + 1)), true);
            _iconList.Add(iconObj);

            iconObj.SetVisible(i < max);
            if (i < max)
            {
                // cfg is declared inside the loop, so each icon's click closure shows the tip for
                // its own item.
                var cfg = ConfigManager.GetConfig<ConfigItemBase>(rewardIDs[i]);
                iconObj.SetIcon(cfg.Icon);
                iconObj.SetQuality(cfg.Quality);
                iconObj.SetClickEvent((go) =>
                {
                    ViewManager.Get<WndTemplateItemTip>().Show(cfg, ItemMenuType.None, TipCloseOptions.Out);
                });
            }
        }

        _btnHelp = new UI.ButtonHelper(Base.Utils.UnityUtils.Search(_basePanel,"btnHelp"));
        _btnEnter = new UI.ButtonHelper(Base.Utils.UnityUtils.Search(_basePanel, "btnEnter"));

        // The help text is built once here and reused by every help click.
        List<string> wordslist = new List<string>
        {
            LanguageManager.GetWord(1001579) + ConfigManager.GetConfig<ConfigLanguage>(190002).Descript,
        };

        _btnHelp.SetClickEvent(() =>
        {
            UIManager.Instance.GetWndIntance<WndPopupWithBg>().SetContent(LanguageManager.GetWord(1001003), wordslist, 780f, 500f, false);
        });

        _btnEnter.SetClickEvent(() =>
        {
            // Entry is blocked with error tip 1018 when SceneControl refuses a transfer; otherwise
            // the join request is sent.
            if (SceneControl.CanTransfer() == false)
            {
                QuickTips.ShowErrorMsg(1018);
                return;
            }
            ModelManager.Get<WhoIsKingMsg>().ReqJoinKingBattle();
        });
    }

    void ListenSceneLoaded(object obj)
    {
        UIManager.Instance.HideWnd<WndMobaEntrance>();
    }

    protected override void RegistEvents()
    {
        this.RegistEvent(EventEnum.onSceneLoaded, ListenSceneLoaded);
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();

        _iconList.ForeachDispose();
        _iconList.Clear();
        _btnEnter.Dispose();
        _btnHelp.Dispose();
    }
}
