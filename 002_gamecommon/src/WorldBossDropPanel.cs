/*
 * Shows the boss drop log in a vertically recycled grid. On show, it asks the server for the log
 * that matches the targeted boss's type, abyss or regular. When OnWorldBossDropInfoUpdate fires,
 * the list is read from the boss info helper and the scroller receives the new count. The scroller
 * then calls OnScrollChange for each row transform it places; one DropInfoItem is built per
 * transform, reused, and filled from the entry at that index. Rows render rich text whose
 * clickable tags open a player menu or an item tip.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections.Generic;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

/// <summary>
/// boss掉落日志
/// </summary>
public class WorldBossDropPanel : BRIBETEC.UI.PanelBase
{
    private WorldBossModel _worldBossModel;
    private WorldBossMsg _worldBossMsg;
    private GridScroller _gridScroller;
    /// <summary>
    /// One row view per pooled transform, so rows that the scroller reuses are not rebuilt.
    /// </summary>
    private Dictionary<Transform,DropInfoItem> _showItemDic;
    /// <summary>
    /// Set from the helper's DropHistoryList on every update. Row indices from the scroller index
    /// into it, so it must be assigned before any row is drawn.
    /// </summary>
    private List<WorldBossDropVo> _dropVoList;

    public WorldBossDropPanel(GameObject basePanel)
        : base(basePanel)
    {

    }

    protected override void Init()
    {
        base.Init();

        _worldBossModel = ModelManager.Get<WorldBossModel>();
        _worldBossMsg = ModelManager.Get<WorldBossMsg>();
        _showItemDic = new Dictionary<Transform, DropInfoItem>();

        GameObject goScrollView = _basePanel.Search("ScrollView");
        _gridScroller = goScrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = goScrollView.SearchIncludeChildren("item");
        _gridScroller._grid = goScrollView.Search<RectTransform>("grid");
        // Registers OnScrollChange as the callback the scroller uses to fill each visible row.
        _gridScroller.Init(OnScrollChange);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        // The view is built only the first time a transform appears; later calls reuse it.
        if (!_showItemDic.ContainsKey(trans))
        {
            DropInfoItem item = new DropInfoItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }

        // Depends on UpdateDropHistoryList having already assigned _dropVoList. The index is the
        // row's position in the log.
        var dropVo = _dropVoList[index];
        DropInfoItem viewItem = _showItemDic[trans];
        viewItem.SetData(dropVo,index);
    }

    private void UpdateDropHistoryList()
    {
        _dropVoList = _worldBossModel.BossInfoHelper.DropHistoryList;
        // Only the count is passed; the scroller then asks for row contents through
        // OnScrollChange.
        _gridScroller.UpdateItemCount(_dropVoList.Count, false, false);
    }

    private void ListenWorldBossDropInfoUpdate(object obj)
    {
        UpdateDropHistoryList();
    }

    protected override void RegistEvents()
    {
        // This event is the only refresh path. WorldBossMsg raises it after both regular and abyss
        // drop replies, and also after the abyss join-count reply.
        RegistEvent(EventEnum.OnWorldBossDropInfoUpdate, ListenWorldBossDropInfoUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();

        // Chooses the request by the target boss's type. If no info exists for TargetBossId,
        // nothing is requested and the list keeps its previous contents.
        WorldBossInfoVo vo = _worldBossModel.BossInfoHelper.GetBossInfoVo(_worldBossModel.TargetBossId);
        if(vo != null)
        {
            if(vo.BossType== EnumBossType.Abyss)
            {
                _worldBossMsg.ReqAbyssBossDropInfo();
            }
            else
            {
                _worldBossMsg.ReqWorldBossDropInfo();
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
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();

        // Disposes every cached row view before clearing the map.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }

    private class DropInfoItem : BaseItemView , System.IDisposable
    {
        private ExtendText _txtDropInfo;
        private GameObject _imgBg;

        public DropInfoItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected sealed override void InitView()
        {
            base.InitView();

            bxm.RaycastEnabled("bg1");
            _imgBg = bxm.Search("bg2");

            GameObject goTxt = bxm.Search("content");
            // DestroyImmediate removes the prefab's Text right away, before ExtendText is added to
            // the same object on the next line.
            Object.DestroyImmediate(goTxt.Search<Text>());
            _txtDropInfo = UGUITools.AddMissingComponent<ExtendText>(goTxt);
            _txtDropInfo.rectTransform.SetWH(914f, 60f);
            _txtDropInfo.SetFontSize(26);
            _txtDropInfo.SetAnchor(TextAnchor.MiddleLeft);
            _txtDropInfo.SetColor(ColorUtil.ArtistColor[6], "0d7a0b");
            // Handles link clicks. A "killer" tag opens a scene menu with private chat for the
            // player id in list[0]. An "item" tag opens the item tip for the config id in list[0].
            // Other tags are ignored.
            _txtDropInfo.OnClick = (tag, list) =>
            {
                if (tag == "killer")
                {
                    var info = new RoleListMenuInfo();
                    info.playerId = System.Convert.ToUInt32(list[0]);
                    WndRoleListMenu.ShowMenu(DisplayMenuType.Scene, info, RoleListMenuItem.PrivateChat);
                }
                else if (tag == "item")
                {
                    ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(System.Convert.ToInt32(list[0])));
                }
            };
        }

        public void SetData(WorldBossDropVo vo,int index)
        {
            _txtDropInfo.SetRichText(vo.DropInfo);
            // Alternates the background: shown on even rows (0, 2, 4), hidden on odd rows.
            _imgBg.SetActive(index % 2 == 0);
        }
    }
}
