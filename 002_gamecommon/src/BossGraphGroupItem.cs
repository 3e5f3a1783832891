/*
 * Drives one boss-graph group row. The row shows the group's attribute text, either an activate
 * button or an activated mark, and a grid with one BossGraphItem per boss id in the group's suit
 * config. Assigning info stores the group and redraws everything through UpdateView. Both
 * activation events refetch the group from ShanHaiZhiModel and assign it again, so the row follows
 * activations. The activate button either requests group activation or names a member that still
 * blocks it, and clicking a member opens WndBossGraphDetail for that boss.
 */
using BRIBETEC.UI;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class BossGraphGroupItem
{
    private GameObject _gameObject;
    private Text _txtAttri;

    private GameObject _activeRedPointGo;
    private GameObject _activeBtnGo;
    private GameObject _imgActiveGo;

    private GameObject _bossGroupItemGo;
    private GameObject _gridGo;

    private BossGraphGroupInfo _info;
    private ShanHaiZhiModel _model;

    private List<BossGraphItem> _bossGraphItemViewList = new List<BossGraphItem>();

    /// <summary>
    /// InitView runs before AddEvent so every view field exists before an event can reach
    /// UpdateView; info stays null until a caller assigns it.
    /// </summary>
    public BossGraphGroupItem(GameObject gameObject)
    {
        _model = ModelManager.Get<ShanHaiZhiModel>();
        _gameObject = gameObject;
        InitView();
        AddEvent();
    }

    void InitView()
    {
        _txtAttri = GetComponent<Text>("attriContainer/txtAttri");

        _activeRedPointGo = GetGameObject("activeBtnContainer/activeBtn/imgRedPoint");
        // Hidden until the first UpdateView sets it from CheckCanActive.
        _activeRedPointGo.SetActive(false);
        _activeBtnGo = GetGameObject("activeBtnContainer/activeBtn");
        _imgActiveGo = GetGameObject("activeBtnContainer/imgHasActive");

        UIButton.Get(_activeBtnGo)._onClick = ActiveBtnClickHandler;


        _bossGroupItemGo = GetGameObject("bossGraphGrid/itemTemplate");
        _gridGo = GetGameObject("bossGraphGrid");
        // The template is only a clone source for the grid and stays hidden; clones are made in
        // UpdateView.
        _bossGroupItemGo.SetActive(false);
    }

    void AddEvent()
    {
        // Member activations carry a boss id, group activations a group id. Nothing
        // shown removes these registrations.
        EventManager.Regist(EventEnum.onActiveBossGraph, OnActiveBossGraph);
        EventManager.Regist(EventEnum.onActiveBossGraphGroup, OnActiveBossGraphGroup);
    }


    void ActiveBtnClickHandler(GameObject go)
    {
        // This is the same check that greys the button in UpdateView, so a greyed button still
        // answers clicks, with a tip instead of a request.
        if (_info.CheckCanActive())
        {
            _model.MsgRequestActivateHandBookGroup(_info.bossGroupId);
        }
        else 
        {
            var name = _info.GetNotActiveBossGraphName();
            QuickTips.ShowMsg(LanguageManager.GetError(1060006, name));
        }
        
    }

    private void OnActiveBossGraph(object obj)
    {
        // The payload is a boss id, and the row refreshes only if that boss is a member: with
        // members 101, 102 and 103, payload 102 refetches the group and payload 205 is ignored.
        int id = (int)obj;
        if (_info == null)
            return;
        var ids = _info.bossBookSuitCfg.boss_book_id;
        for (int i = 0; i < ids.Count; i++)
        {
            if (ids[i] == id)
            {
                // Assigning through the property rather than the field is what triggers
                // UpdateView.
                info = _model.GetBossGraphGroupInfoById(_info.bossGroupId);
                return;
            }
        }
    }

    void OnActiveBossGraphGroup(object obj)
    {
        int id = (int)obj;
        if (_info != null && id == _info.bossGroupId)
        {
            info = _model.GetBossGraphGroupInfoById(id);
        }
    }


    public BossGraphGroupInfo info
    {
        get
        {
            return _info;
        }
        set
        {
            _info = value;
            UpdateView();
        }
    }

    void UpdateView()
    {
        if (_info.isActive)
        {
            _activeBtnGo.SetActive(false);
            _imgActiveGo.SetActive(true);
        }
        else
        {
            _activeBtnGo.SetActive(true);
            _imgActiveGo.SetActive(false);
        }

        if (_info.CheckCanActive())
        {
            UGUITools.SetGray(_activeBtnGo, false);
        }
        else 
        {
            UGUITools.SetGray(_activeBtnGo, true);
        }

        // Member cells are pooled. With 3 boss ids and 5 cached items, items 0–2 are reused and
        // reshown and items 3–4 are hidden by the loop below; with 6 ids one new item is cloned
        // from the template.
        var count = _info.bossBookSuitCfg.boss_book_id.Count;
        for (int i = 0; i < count; i++)
        {
            BossGraphItem item;
            if (i >= _bossGraphItemViewList.Count)
            {
                var go = UGUITools.AddChild(_gridGo, _bossGroupItemGo);
                item = new BossGraphItem(go);
                item.clickCallback = BossGraphItemClickHandler;
                _bossGraphItemViewList.Add(item);
            }
            else
            {
                item = _bossGraphItemViewList[i];
                item.SetActive(true);
            }
            var bossid = _info.bossBookSuitCfg.boss_book_id[i];
            item.info = _model.GetBossGraphInfoById(bossid);
        }

        for (int i = count; i < _bossGraphItemViewList.Count; i++)
            _bossGraphItemViewList[i].SetActive(false);


        _txtAttri.text = _info.AttriStr();

        // The red point mirrors the same CheckCanActive result that decides the grey state.
        SetActiveRedPoint(_info.CheckCanActive());
    }

    void SetActiveRedPoint(bool value)
    {
        if (_activeRedPointGo != null)
        {
            _activeRedPointGo.SetActive(value);
        }
    }

    void BossGraphItemClickHandler(BossGraphItem item)
    {
        UIManager.Instance.GetWndIntance<WndBossGraphDetail>().Show(item.info);
    }
    #region
    private T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    private GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
    #endregion
}
