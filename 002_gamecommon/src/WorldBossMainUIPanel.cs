/*
 * Lists the world bosses of the current dungeon in a vertical grid scroller and keeps each row's
 * respawn countdown running. OnShow builds the list from the model at once and requests fresh
 * info, abyss or world depending on the scene. The info-update event rebuilds the list, and each
 * loaded scene requests the info again. The scroller calls OnScrollChange with a row transform and
 * index, which binds a BossItem to that entry. Row timers stop when the view hides, and rows are
 * disposed with the panel.
 */
using UnityEngine;
using BRIBETEC.UI;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using System;
using UnityEngine.UI;

public class WorldBossMainUIPanel: PanelBase
{
    WorldBossModel _worldBossModel;
    WorldBossMsg _worldBossMsg;
    GridScroller _gridScroller;
    Dictionary<Transform, BossItem> _showItemDic;
    List<WorldBossInfoVo> _itemList;



    /// <summary>
    /// Row for one boss. It shows the name and level and a status text that counts down to respawn
    /// while the boss is dead. It also shows a highlight while pressed and walks the player to the
    /// boss on click.
    /// </summary>
    class BossItem : BaseItemView, IDisposable
    {
        GameObject _imgSelected;
        Text _txtBossInfo;
        Text _txtBossStatus;
        WorldBossInfoVo _vo;
        Timer _timer;
        public BossItem(GameObject go, ScrollRect scrollRect = null)
            : base(go, scrollRect)
        {
            InitView();
        }

        protected override sealed void InitView()
        {
            base.InitView();
            gameObject.RaycastEnabled("bg");  
            _imgSelected = gameObject.Search("highLight");
            _txtBossInfo = gameObject.Search<Text>("bossInfo");
            _txtBossStatus = gameObject.Search<Text>("bossStatus");
            Color color1 = ColorUtil.ArtistColor[7];
            Color color2 = ColorUtil.HtmlColorToUnityColor("#20df3b");
            _timer = new Timer();
            // The timer ticks every second while it is started. Example: a NextBornTime 100
            // seconds ahead of server time shows a 100-second countdown in color1. Once the
            // difference reaches 0 or below, the timer stops and the status shows the same green
            // word that SetData sets.
            _timer.Set(1f, (i) => {
                if (_vo != null && _vo.Status == WorldBossStatus.Dead)
                {
                    int time = _vo.NextBornTime - Util.GetServerTime();
                    if (time > 0)
                    {
                        _txtBossStatus.text = Util.FormatTime(_vo.NextBornTime - Util.GetServerTime(), TimeFormatType.Hour_Min_Sec_EX);
                        _txtBossStatus.color = color1;
                    }
                    else
                    {
                        _timer.Stop();
                        _txtBossStatus.color = color2;
                        _txtBossStatus.text = LanguageManager.GetWord(1001243);
                    }
                }
            });

            UIUtil.SetClickFunc(gameObject, (go) => {
                if (_vo != null)
                {
                    ControlManager.Get<WorldBossControl>().WalkToWorldBoss(_vo.Id);
                }
            });
        }

        public void SetData(WorldBossInfoVo vo)
        {
            _vo = vo;
            // The text is the name, then the two-space padding, then " Lv." and the level, for
            // example Abc at level 50. The status starts green and is replaced only by timer ticks
            // while the boss is dead.
            _txtBossInfo.text = string.Format("{0}{2} Lv.{1}", vo.Name, vo.Level,vo.Name.Length <= 2 ?"  ":"  " );
            _txtBossStatus.color = ColorUtil.HtmlColorToUnityColor("#20df3b");
            _txtBossStatus.text = LanguageManager.GetWord(1001243);
            // Only dead bosses run the countdown; any other status stops the timer, so a reused
            // row does not keep ticking.
            if (_vo.Status == WorldBossStatus.Dead)
            {
                _timer.Start();
               
            }
            else
            {
                _timer.Stop();
            }
        }

        public void StopTimer()
        {
            _timer.Stop();
        }

        protected override void ItemViewOnPointDown(GameObject go)
        {
            base.ItemViewOnPointDown(go);
            _imgSelected.SetActive(true);
        }

        protected override void ItemViewOnPointUp(GameObject go)
        {
            base.ItemViewOnPointUp(go);
            _imgSelected.SetActive(false);
        }
        public override void Dispose()
        {
            base.Dispose();
            _timer.Dispose();
        }


    }

    public WorldBossMainUIPanel(GameObject basePanel): base(basePanel)
    {

    }

    protected override void Init()
    {
        base.Init();
        _worldBossModel = ModelManager.Get<WorldBossModel>();
        _worldBossMsg = ModelManager.Get<WorldBossMsg>();
        _showItemDic = new Dictionary<Transform, BossItem>();
        _itemList = new List<WorldBossInfoVo>();


        GameObject go = _basePanel.Search("ScrollView");
        _gridScroller = go.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = go.SearchIncludeChildren("item");
        _gridScroller._grid = go.Search<RectTransform>("grid");

        _gridScroller.Init(OnScrollChange);




 
    }

    /// <summary>
    /// Row transforms can come back for other indexes, so one BossItem is created per transform the
    /// first time it is seen and is then rebound to the entry now at that index. The index must
    /// stay below the count last passed to UpdateItemCount.
    /// </summary>
    void OnScrollChange(Transform trans , int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            BossItem boss = new BossItem(trans.gameObject);
            _showItemDic.Add(trans, boss);
        }

        WorldBossInfoVo vo = _itemList[index];
        BossItem item = _showItemDic[trans];
        item.SetData(vo);
       
    }

    void UpdateWorldBossList()
    {
        int dungeonId = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;

        // Keeps non-personal, non-abyss bosses whose BossConfig.dungeonid equals the current
        // dungeon, plus abyss bosses whose AbyssBossConfig.dungeonconfig matches it; personal
        // bosses are never listed.
        _itemList = _worldBossModel.BossInfoHelper.BossInfoList.Where(v=>
            (v.BossType != EnumBossType.Person && v.BossType != EnumBossType.Abyss && v.BossConfig.dungeonid == dungeonId)
            || (v.BossType == EnumBossType.Abyss && v.AbyssBossConfig.dungeonconfig == dungeonId)).ToList();
        _gridScroller.UpdateItemCount(_itemList.Count);
    }

    void ListenWorldBossInfoUpdate(object obj)
    {
        UpdateWorldBossList();
    }

    void ListenSceneChange(object obj)
    {
        if(_worldBossModel.IsInAbyssBossBattleScene())
        {
            _worldBossMsg.ReqAbyssBossInfo();
        }
        else
        {
            _worldBossMsg.ReqWorlBossInfo();
        }
    }
   
    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnWorldBossInfoUpdate, ListenWorldBossInfoUpdate);
        RegistEvent(EventEnum.onSceneLoaded, ListenSceneChange);
    }

    protected override void OnShow()
    {
        base.OnShow();
        this.UpdateWorldBossList();
        if (_worldBossModel.IsInAbyssBossBattleScene())
        {
            _worldBossMsg.ReqAbyssBossInfo();
        }
        else
        {
            _worldBossMsg.ReqWorlBossInfo();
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
        // Stops every created row's timer so hidden rows stop updating their text.
        _showItemDic.Values.Foreach((v) => v.StopTimer());
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        // Disposes each row, including its timer, then empties the map so no stale transform keys
        // remain.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }
}
