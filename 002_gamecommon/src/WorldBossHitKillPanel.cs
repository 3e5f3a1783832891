/*
 * Shows the kill history of the boss that the world boss model currently targets, as a vertical
 * list that reuses its rows. On show, the panel fills the list from the cached history, then sends
 * the abyss or world request according to the boss type. When the hit-kill update event arrives,
 * the list is reloaded and the scroller gets the new row count. The scroller calls OnScrollChange
 * for each visible row, and each row transform is wrapped once in a HitKillItem, cached by
 * transform and disposed with the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WorldBossHitKillPanel : PanelBase
{
    private GridScroller _gridScroller;
    private Dictionary<Transform, HitKillItem> _showItemDic;

    private List<WorldBossHitKillVo> _hitKillVoList;
    private WorldBossModel _worldBossModel;
    private WorldBossMsg _worldBossMsg;

    public WorldBossHitKillPanel(GameObject basePanel) : base(basePanel)
    {

    }

    protected override void Init()
    {
        base.Init();

        _basePanel.RaycastEnabled("mask");
        var closeBtn = _basePanel.SearchIncludeChildren("CommonCloseBtn");
        closeBtn.RaycastEnabled();
        UIUtil.SetClickFunc(closeBtn, (go) =>
        {
            SetVisible(false);
        });

        _worldBossModel = ModelManager.Get<WorldBossModel>();
        _worldBossMsg = ModelManager.Get<WorldBossMsg>();
        _showItemDic = new Dictionary<Transform, HitKillItem>();
        var scroll = _basePanel.Search("ScrollView");
        _gridScroller = scroll.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scroll.SearchIncludeChildren("item");
        _gridScroller._grid = scroll.Search<RectTransform>("grid"); //设置children节点为滚动视图元素的容器
        _gridScroller.Init(OnScrollChange, 0, Vector2.zero);
    }

    /// <summary>
    /// The scroller calls this with a row transform and a data index. Rows are reused, so a wrapper
    /// is built only the first time a transform is seen and is later just re-bound to other data.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        HitKillItem item;
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new HitKillItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        // The index stays within the list because the scroller's count comes from this same list
        // in UpdateHitKillHistoryList.
        var vo = _hitKillVoList[index];
        var displayItem = _showItemDic[trans];
        displayItem.SetData(vo);
    }

    private void UpdateHitKillHistoryList()
    {
        _hitKillVoList = _worldBossModel.BossInfoHelper.GetBossInfoVo(_worldBossModel.TargetBossId).HitKillHistoryList;
        // The count is taken from the list assigned on the line above, so rows never point past
        // its end.
        _gridScroller.UpdateItemCount(_hitKillVoList.Count);
    }

    private void ListenWorldBossHitKillInfoUpdate(object obj)
    {
        UpdateHitKillHistoryList();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnWorldBossHitKillInfoUpdate, ListenWorldBossHitKillInfoUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // The cached history is displayed at once; the update event later reloads it through the
        // same method.
        UpdateHitKillHistoryList();
        var vo = _worldBossModel.BossInfoHelper.GetBossInfoVo(_worldBossModel.TargetBossId);
        if (vo != null)
        {
            if (vo.BossType == EnumBossType.Abyss)
            {
                _worldBossMsg.ReqAbyssBossHitKillInfo(_worldBossModel.TargetBossId);
            }
            else
            {
                _worldBossMsg.ReqWorldBossHitKillInfo(_worldBossModel.TargetBossId);
            }
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void OnViewShow()
    {
        base.OnViewShow();
        SetVisible(false);
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        // The dictionary owns the wrappers, so each is disposed before the references are dropped.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }

    private class HitKillItem : BaseItemView, IDisposable
    {
        private WorldBossHitKillVo _vo;
        private ExtendText _txtHitKillInfo;

        public HitKillItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected sealed override void InitView()
        {
            base.InitView();
            var content = bxm.Search("content");
            // Removed immediately rather than at the end of the frame, so the old Text is gone
            // before ExtendText is added to the same object.
            UnityEngine.Object.DestroyImmediate(content.Search<Text>());
            _txtHitKillInfo = content.AddMissingComponent<ExtendText>();
            _txtHitKillInfo.rectTransform.SetWH(456, 40);
            _txtHitKillInfo.SetFontSize(24);
            _txtHitKillInfo.SetAnchor(TextAnchor.MiddleLeft);
            _txtHitKillInfo.SetColor(ColorUtil.ArtistColor[6],"0d7a0b");
            // Only the "killer" tag reacts. The null check covers a click before SetData has given
            // this row an entry.
            _txtHitKillInfo.OnClick = (tag, list) => 
            {
                if (tag == "killer")
                {
                    if (_vo != null)
                    {
                        RoleListMenuInfo info = new RoleListMenuInfo();
                        info.playerId = _vo.KillId;
                        WndRoleListMenu.ShowMenu(DisplayMenuType.Scene, info, RoleListMenuItem.PrivateChat);
                    }
                }
            };
        }

        public void SetData(WorldBossHitKillVo vo)
        {
            // The entry is stored so that the click handler uses the killer of whatever entry this
            // reused row currently shows.
            _vo = vo;
            _txtHitKillInfo.SetRichText(vo.KillInfo);
        }
    }
}
