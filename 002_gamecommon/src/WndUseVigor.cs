/*
 * A window that lists vigor uses. On the first show after opening, it walks the synced life-skill
 * map, then creates one row from a template child, pooled under RecycleId, and sets it up as the
 * silver exchange. Hiding unregisters the money-update handler, returns the rows to the pool,
 * disposes the window and clears hasOpened, so the next show builds the rows again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndUseVigor : WndBase
{
    private Button _closeBtn;
    private Slider _vigorSlider;
    private Text _vigorNum;

    private GameObject _girdGo;
    private GameObject _itemGo;
    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        InitView();
        InitEvent();
    }

    private void InitView()
    {
        _closeBtn = GetComponent<Button>("closeBtn");
        _vigorSlider = GetComponent<Slider>("Slider");
        // The slider only displays a value and cannot be dragged.
        _vigorSlider.interactable = false;
        _vigorNum = GetComponent<Text>("txts/vigorNum");
        _girdGo = GetGameObject("scroll/grid");
        _itemGo = GetGameObject("scroll/grid/item");
        // The template is hidden, and rows are copied from it.
        _itemGo.SetActive(false);
    }

    private void InitEvent()
    {
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);
    }

    private void OnCloseBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndUseVigor>();
    }

    protected override void OnShow()
    {
        base.OnShow();
        EventManager.Regist(EventEnum.MoneyUpdate,UpdateVigor);
        InitData();
    }

    private bool hasOpened = false;
    private void InitData()
    {
        // Stops repeated shows without a hide in between from adding duplicate rows.
        if (hasOpened)
            return;
        hasOpened = true;
        if (RoleControl.SelfData.SyncData.syncselfset.life_skill_sync_data == null
            || RoleControl.SelfData.SyncData.syncselfset.life_skill_sync_data.lifeskillmap == null)
        {
            // When life-skill data is missing, this returns before the exchange row is created, so
            // the list stays empty.
            return;
        }
        var enumerator = RoleControl.SelfData.SyncData.syncselfset.life_skill_sync_data.lifeskillmap.GetMapIEnumerator();
        while (enumerator.MoveNext())
        {
            var keyValue = enumerator.Current;
            var value = keyValue.Value;

            UpdateSingleLifeSkill(value);
        }
        var item = CreateItem();
        item.SetExchange();
        UpdateVigor(null);
    }

    private void UpdateVigor(object obj)
    {
    }

    private void UpdateSingleLifeSkill(object value)
    {
    }

    private UseVigorItem CreateItem()
    {
        var item = new UseVigorItem();
        // A pooled object is reused if one is available; otherwise the template is cloned.
        // Reparenting with false keeps the object's local layout inside the grid.
        var obj = RecyclePoolControl.ReUse(RecycleId);
        if (null == obj)
        {
            obj = UGUITools.AddChild(_girdGo, _itemGo);
        }
        else
        {
            obj.transform.SetParent(_girdGo.transform, false);
        }
        item.gameObject = obj;
        item.isActive = true;
        _itemList.Add(item);
        return item;
    }

    private void ClearAllItem()
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            // Each row's object goes back to the shared pool, and the list is then emptied so the
            // next show starts fresh.
            RecyclePoolControl.Recycle(RecycleId, _itemList[i].gameObject, 30.0f);
        }
        _itemList.Clear();
    }

    private List<UseVigorItem> _itemList = new List<UseVigorItem>();
    protected override void OnHide()
    {
        base.OnHide();
        EventManager.UnRegist(EventEnum.MoneyUpdate,UpdateVigor);
        ClearAllItem();
        Dispose();
        hasOpened = false;
    }

    /// <summary>
    /// Static, so every instance of the window shares one pool id, which is requested once for the
    /// type.
    /// </summary>
    static int RecycleId = RecyclePoolControl.GetApplyId("WndUseVigor");
}
