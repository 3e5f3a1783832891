/*
 * Shows up to six loot roll entries from the WorldBossModel RollHelper and lets the player choose
 * need (op 0) or abandon (op 1) for one entry or for all. Each choice removes the item through
 * DumpItem and sends SendWorldBossRollOp with the roll and item ids. A 0.03-second timer drives
 * each visible entry's countdown slider and abandons an entry once its AutoAbandonTime has passed.
 * The list is rebuilt on show and on each roll-info update event, and the window hides when no
 * items remain.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using UnityEngine;

public class WndWorldBossRoll : WndBase
{
    private WorldBossModel _worldBossModel;
    private List<RollItem> _rollItemList;
    private List<WorldBossRollItem> _itemList;
    private ButtonHelper _btnAllNeed;
    private ButtonHelper _btnAllAbandon;
    private Timer _updateTimer;

    /// <summary>
    /// One of six fixed slots; _vo is null until SetData, and clicks and time updates do nothing
    /// before then.
    /// </summary>
    private class RollItem : System.IDisposable, IVisible
    {
        private readonly GameObject _go;
        private readonly Text _txtName;
        private readonly Slider _timeSlider;
        private readonly IconHelper _icon;
        private readonly ButtonHelper _btnNeed;
        private readonly ButtonHelper _btnAbandon;
        private WorldBossRollItem _vo;
        /// <summary>
        /// Milliseconds from SetData to auto-abandon, used as the slider's denominator so it starts
        /// near 1 and falls toward 0; e.g. 10000 ms left at SetData and 2500 ms left now gives
        /// 0.25.
        /// </summary>
        private ulong _percentTime;

        public RollItem(GameObject go)
        {
            _go = go;
            _txtName = _go.Search<Text>("name");
            _timeSlider = go.Search<Slider>("Slider");
            _icon = new IconHelper(_go.Search("iconHelper"), true);
            _btnNeed = new ButtonHelper(_go.Search("btnNeed"));
            _btnAbandon = new ButtonHelper(_go.Search("btnAbandon"));
            _btnNeed.SetClickEvent(() =>
            {
                if (_vo != null)
                {
                    ModelManager.Get<WorldBossModel>().RollHelper.DumpItem(_vo.ItemId);
                    ModelManager.Get<WorldBossMsg>().SendWorldBossRollOp(_vo.RollId, _vo.ItemId, 0);
                }
            });
            _btnAbandon.SetClickEvent(() =>
            {
                if (_vo != null)
                {
                    ModelManager.Get<WorldBossModel>().RollHelper.DumpItem(_vo.ItemId);
                    ModelManager.Get<WorldBossMsg>().SendWorldBossRollOp(_vo.RollId, _vo.ItemId, 1);
                }
            });
        }

        public void SetData(WorldBossRollItem vo)
        {
            _vo = vo;
            _txtName.text = vo.ItemConfig.ItemName;
            _icon.SetIcon(vo.ItemConfig.Icon);
            _icon.SetQuality(vo.ItemConfig.Quality);
            _percentTime = vo.AutoAbandonTime - Util.GetServerMilliseconds();
        }

        public void SetVisible(bool isVisible)
        {
            _go.SetActive(isVisible);
        }

        /// <summary>
        /// Runs on every timer tick for active slots; once server time reaches AutoAbandonTime it
        /// abandons the item the same way as the abandon button and skips the slider update.
        /// </summary>
        public void UpdateTime()
        {
            if (_go.activeSelf && _vo != null)
            {
                var now = Util.GetServerMilliseconds();
                if (_vo.AutoAbandonTime <= now)
                {
                    ModelManager.Get<WorldBossModel>().RollHelper.DumpItem(_vo.ItemId);
                    ModelManager.Get<WorldBossMsg>().SendWorldBossRollOp(_vo.RollId, _vo.ItemId, 1);
                    return;
                }
                _timeSlider.value = ((float)_vo.AutoAbandonTime - now) / _percentTime;
            }
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            _icon.Dispose();
            _btnNeed.Dispose();
            _btnAbandon.Dispose();
        }
    }

    /// <summary>
    /// 初始化，只会调用一次
    /// </summary>
    public override void Init()
    {
        base.Init();
        _worldBossModel = ModelManager.Get<WorldBossModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        WorldBossMsg worldBossMsg = ModelManager.Get<WorldBossMsg>();

        _btnAllNeed = new ButtonHelper(_go.Search("btnAllNeed"));
        _btnAllAbandon = new ButtonHelper(_go.Search("btnAllAbandon"));
        _btnAllNeed.SetClickEvent(delegate
        {
            // Copies first because _itemList refers to the RollHelper's own list, so any change
            // DumpItem makes to it would otherwise break the enumeration.
            foreach (var v in new List<WorldBossRollItem>(_itemList))
            {
                _worldBossModel.RollHelper.DumpItem(v.ItemId);
                worldBossMsg.SendWorldBossRollOp(v.RollId, v.ItemId, 0);
            }
            IsVisible = false;
        });
        _btnAllAbandon.SetClickEvent(delegate
        {
            foreach (var v in new List<WorldBossRollItem>(_itemList))
            {
                _worldBossModel.RollHelper.DumpItem(v.ItemId);
                worldBossMsg.SendWorldBossRollOp(v.RollId, v.ItemId, 1);
            }
            IsVisible = false;
        });

        // Slots bind to children item1 to item6 of rewardLayout, so at most six roll items are
        // shown.
        _rollItemList = new List<RollItem>(6);
        for (int i = 1; i <= 6; i++)
        {
            _rollItemList.Add(new RollItem(_go.Search("rewardLayout", "item" + i)));
        }

        _updateTimer = new Timer();
        _updateTimer.Set(0.03f, i =>
        {
            foreach (var item in _rollItemList)
            {
                if (item != null)
                {
                    item.UpdateTime();
                }
            }
        });
    }

    /// <summary>
    /// Takes the RollHelper list by reference; with no items it hides the window, otherwise it
    /// fills the first count slots, hides the rest and starts the timer. Items past the sixth get
    /// no slot but are still included in the all-need and all-abandon loops.
    /// </summary>
    void UpdateItemList()
    {
        _itemList = _worldBossModel.RollHelper.ItemList;
        var count = _itemList.Count;
        if (count == 0)
        {
            IsVisible = false;
            return;
        }
        for (int i = 0; i < 6; i++)
        {
            _rollItemList[i].SetVisible(i < count);
            if (i < count)
            {
                _rollItemList[i].SetData(_itemList[i]);
            }
        }
        _updateTimer.Start();
    }

    void ListenRollInfoUpdate(object obj)
    {
        UpdateItemList();
    }

    /// <summary>
    /// 注册事件
    /// </summary>
    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnWorldBossRollInfoUpdate, ListenRollInfoUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateItemList();
    }

    /// <summary>
    /// Stops the slider timer; the next UpdateItemList that finds items restarts it.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        _updateTimer.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();
        _updateTimer.Dispose();
        _btnAllNeed.Dispose();
        _btnAllAbandon.Dispose();
        _rollItemList.ForeachDispose();
        _rollItemList.Clear();
    }
}
