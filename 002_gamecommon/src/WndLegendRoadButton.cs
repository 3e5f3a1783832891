/*
 * Wraps one stage tab in the scroll list. SetData shows the tab's name, lock overlay and red point
 * from a stage vo, and a click becomes a tab-click event that the window handles. Clicks and
 * SetSelect do nothing until SetData has supplied a vo.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public partial class WndLegendRoad : WndBase
{
    private class ButtonItem : BaseItemView, IDisposable
    {
        private ButtonHelper _btnTab;
        private GameObject _mask;
        private GameObject _lock;
        private GameObject _redPoint;
        
        private LegendRoadStageVo _vo;
        public ButtonItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected sealed override void InitView()
        {
            base.InitView();

            _btnTab = new ButtonHelper(_go.Search("btnHelper"));
            _mask = _go.Search("mask");
            _lock = _go.Search("lock");
            _redPoint = _go.Search("redpoint");
            // The mask starts hidden, and SetData shows it only for locked stages.
            _mask.SetActive(false);
            
            _btnTab.SetClickEvent(() =>
            {
                if (_vo == null) return;
                // A locked stage shows a tip and sends no event, so the selection and panels stay
                // as they were.
                if (!_vo.IsOpen)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001277));
                    return;
                }
                // The stage id is boxed as an object, and the window's handler casts it back to
                // int.
                EventManager.Send(EventEnum.OnLegendRoadTabClick, _vo.Id);
            });
        }

        public void SetData(LegendRoadStageVo vo)
        {
            _vo = vo;
            _btnTab.SetName(vo.Name);

            var isOpen = vo.IsOpen;
            _mask.SetActive(!isOpen);
            _lock.SetActive(!isOpen);
            
            if (vo.Id == 6)
            {
                // 第六个页签展示奖励红点
                _redPoint.SetActive(isOpen && ModelManager.Get<LegendRoadModel>().RewardHelper.AnyRewardGettable);
            }
            else
            {
                // Other stages show the red point only when they are open and their vo reports a
                // gettable task.
                _redPoint.SetActive(isOpen && vo.AnyTaskGettable);
            }
        }

        public void SetSelect(int id)
        {
            if (_vo == null) return;
            // Every item gets the same id, so at most one item with that stage id is selected and
            // the rest are cleared.
            if (_vo.Id == id)
            {
                _btnTab.Selected();
            }
            else
            {
                _btnTab.UnSelected();
            }
        }
        public void Dispose()
        {
            _btnTab.Dispose();
        }
    }
}
