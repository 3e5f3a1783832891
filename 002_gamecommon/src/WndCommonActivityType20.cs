#if HOTFIX_ENABLE
using System.Collections.Generic;
using UnityEngine;
using System;
using BRIBETEC.Linq;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using UnityEngine.UI;

    public class WndCommonActivityType20 : WndCommonActivityBase
    {
        private Text _txtOpenTip;
        private Text _txtTime;
        private Text _txtTip;
        private Timer _timer;

        private ButtonHelper _btnEnter;
        private ButtonHelper _btnRank;

        private List<IconHelper> _rewardList;

        private List<PanelBase> _panelList;

        public override void Init()
        {
            base.Init();

            _panelList = new List<PanelBase>();

            _timer = new Timer();
            _timer.Set(1f, (i) =>
            {
                int now = Util.GetServerTime();

                if (now < _curCommonActivityVo.StartTime)
                {
                    _txtTime.text = string.Format(LanguageManager.GetWord(1000489),
                        Util.FormatTime(_curCommonActivityVo.StartTime - now, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));
                }
                else if (now < _curCommonActivityVo.EndTime)
                {
                    _txtTime.text = string.Format(LanguageManager.GetWord(1000491),
                        Util.FormatTime(_curCommonActivityVo.EndTime - now, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000492)));
                }
                else
                {
                    _txtTime.text = LanguageManager.GetWord(1000493);
                }
            });
        }

        protected override void InitUI()
        {
            base.InitUI();

            _txtOpenTip = _go.Search<Text>("openTip");
            _txtTime = _go.Search<Text>("tipTime");
            _txtTip = _go.Search<Text>("tip");

            _btnEnter = new ButtonHelper(_go.Search("btnEnter"));
            _btnRank = new ButtonHelper(_go.Search("btnRank"));

            _btnEnter.SetClickEvent(() =>
            {
                _commonActivityMsg.ReqEnterActivityType20(_curCommonActivityVo.Id);
            });
            _btnRank.SetClickEvent(() =>
            {
                UIManager.Instance.GetWndIntance<WndCommonActivityType20Rank>().Show(_curCommonActivityVo);
            });

            _rewardList = new List<IconHelper>();
            for (int i = 0; i < 5; i++)
            {
                _rewardList.Add(new IconHelper(_go.Search("rewards/item" + i), true));
            }
        }

        private void UpdateInfo()
        {
            var openTip = "";
            StringUtil.FormatStr2Int2D(_curCommonActivityVo.Info.Data1).Foreach((v, index) =>
            {
                openTip = string.Format("{0}{1}{2}:{3}-{4}:{5}", openTip, string.IsNullOrEmpty(openTip) ? "" : "、", v[0].ToString("d2"), v[1].ToString("d2")
                    , v[2].ToString("d2"), v[3].ToString("d2"));
            });

            var vo = _curCommonActivityVo as CommonActivityType20Vo;
            int worldLevel = _commonActivityModel.Type20Helper.WorldLevel;
            if (worldLevel == 0)
            {
                worldLevel = ModelManager.Get<WorldLevelModel>().WorldLevel;
            }
            ConfigCommonactivitybossreward info = ConfigManager.GetConfigs<ConfigCommonactivitybossreward>().Cast<ConfigCommonactivitybossreward>().
                First(v => v.if_boss == 1 && v.activity_id == vo.Id
                    && v.type == ( vo.IsInterServer() ? 1 : 0 ) && worldLevel >= v.lv_min && worldLevel <= v.lv_max);
            var rewardList = StringUtil.FormatStr2Int2D(info.drop_show);

            _rewardList.Foreach((v, index) =>
            {
                v.SetVisible(index < rewardList.Count);

                if (index >= rewardList.Count) { return; }

                ConfigItemBase itemConfig = ConfigManager.GetConfig<ConfigItemBase>(rewardList[index][0]);
                v.SetIcon(itemConfig.Icon);
                v.SetQuality(itemConfig.Quality);
                v.SetFragmentVisible(!string.IsNullOrEmpty(itemConfig.FragmentIcon));

                v.SetClickEvent(go =>
                    {
                        ViewManager.Get<WndTemplateItemTip>().Show(itemConfig, ItemMenuType.None, TipCloseOptions.Out);
                    });
            });

            _txtOpenTip.text = openTip;
            _txtTip.text = _curCommonActivityVo.Info.Tips;

            _timer.Start();
        }

        #region event
        private void ListenCommonActivityDetailUpdate(object obj)
        {
            UpdateInfo();
        }
        #endregion

        protected override void RegistEvents()
        {
            RegistEvent(EventEnum.OnCommonActivityUpdate, ListenCommonActivityDetailUpdate);
        }

        protected override void OnShow()
        {
            base.OnShow();

            _panelList.Foreach(panel => panel.OnViewShow());

            UpdateInfo();
        }

        protected override void OnHide()
        {
            base.OnHide();

            _panelList.Foreach(panel => panel.OnViewHide());
        }

        public override void Dispose()
        {
            base.Dispose();

            _panelList.ForeachDispose();
            _panelList.Clear();

            _btnRank.Dispose();
            _btnEnter.Dispose();

            _rewardList.ForeachDispose();
            _rewardList.Clear();

            _timer.Dispose();
        }
    }
#endif
