/*
 * Lets the player reorder six skill slots. ConfigSkillView builds one ConfigSkillIconView per
 * grid/skillCell1 to skillCell6 and fills them from SkillLearnModel.prioritySkillSubTypeList when
 * onConfigSkillPriorityDataUpdate fires. Clicks work in two steps: the first marks a slot and
 * sends onSelectConfigSkill, and a later click asks gdb to swap the marked slot with the clicked
 * one. When onChangeSkillPrioritySuc arrives, it swaps the two slots' infos locally using the
 * 1-based indices held on gdb, then clears the mark.
 */
using System;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// 配置技能小图标
/// </summary>
public class ConfigSkillIconView
{
    private GameObject _gameObject;
    private Image _imgIcon;
    private Image _imgSelect;
    private Text _txtPosInfo;

    private SkillLevelInfo _skillLevelInfo;
    private ConfigSkillconfig _skillCfg;
    /// <summary>
    /// 1-based slot number shown in txtpos; only the two-argument SetInfo changes it.
    /// </summary>
    private int _place;

    public Action<ConfigSkillIconView> clickCallback;

    public ConfigSkillIconView(GameObject gameObject)
    {
        _gameObject = gameObject;
        InitView();
    }

    private void InitView()
    {
        _imgIcon = GetComponent<Image>("icon");
        _imgSelect = GetComponent<Image>("imgSelect");
        _txtPosInfo = GetComponent<Text>("txtpos");
        _imgSelect.gameObject.SetActive(false);

        // The whole cell is the click target, and the click is forwarded only if clickCallback is
        // set.
        UIEventListener.Get(_gameObject)._onClick = (GameObject go) =>
        {
            if (clickCallback != null)
            {
                clickCallback(this);
            }
        };
    }

    public int place
    {
        get { return _place; }
    }

    public SkillLevelInfo info
    {
        get { return _skillLevelInfo; }
    }

    public ConfigSkillconfig skillCfg
    {
        get { return _skillCfg; }
    }

    public void SetSelect(bool value)
    {
        if (_imgSelect != null)
        {
            _imgSelect.gameObject.SetActive(value);
        }
    }
    
    /// <summary>
    /// info must not be null, because its skillTemplate is read right away.
    /// </summary>
    public void SetInfo(SkillLevelInfo info,int place)
    {
        _skillLevelInfo = info;
        _skillCfg = _skillLevelInfo.skillTemplate;
        _place = place;

        UpdateView();
    }

    /// <summary>
    /// Keeps _place, so after a swap the skill moves while the slot number stays with the cell.
    /// </summary>
    public void SetInfo(SkillLevelInfo info)
    {
        _skillLevelInfo = info;
        _skillCfg = _skillLevelInfo.skillTemplate;

        UpdateView();
    }

    private void UpdateView()
    {
        _txtPosInfo.text = _place.ToString();
        // The sprite loads asynchronously by the config's icon name; the null check covers a
        // callback that arrives after the image is gone.
        ResourceManager.LoadAsset("ui/skillicon", (obj, p) =>
        {
            if (null != _imgIcon)
                UGUITools.SetSprite(_imgIcon, obj as Sprite);
        }, _skillCfg.IconName);
    }

    T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}







//---------技能配置-----------//
public class ConfigSkillView : BaseSkillSubView
{
    /// <summary>
    /// 存放6个小的技能图片层(真正的view)
    /// </summary>
    private List<ConfigSkillIconView> _configSkillIconViewList = new List<ConfigSkillIconView>();

    private SkillLearnModel _skillLearnModel;

    //存放要设置给小view的数据
    private List<SkillLevelInfo> _infos = new List<SkillLevelInfo>();

    /// <summary>
    /// The marked slot; null means the next click marks instead of swapping.
    /// </summary>
    private ConfigSkillIconView _curSelectIconView;

    public ConfigSkillView(GameObject go = null)
        : base(go)
    {
        _skillLearnModel = ModelManager.Get<SkillLearnModel>();
    }

    protected override void InitView()
    {
        base.InitView();

        // Cell names run from 1 to 6, while list indices run from 0 to 5.
        for (int i = 1; i <= 6; ++i)
        {
            //得到每个skill父节点
            var item = "grid/skillCell" + i;
            GameObject gameObject = GetGameObject(item);
            var templeIcon = new ConfigSkillIconView(gameObject);
            templeIcon.clickCallback = IconClickHandler;
            _configSkillIconViewList.Add(templeIcon);

        }
    }

    private void IconClickHandler(ConfigSkillIconView iconView)
    {
        //如果之前没有选择过，本次选择，记录之前选择的
        if (_curSelectIconView == null)
        {
            _curSelectIconView = iconView;
            _curSelectIconView.SetSelect(true);
            EventManager.Send(EventEnum.onSelectConfigSkill, _curSelectIconView.info);

        }
        else
        {
            // Any second click, even on the marked icon itself, sends a swap request; the mark is
            // cleared only when the success event arrives.
            gdb.MsgChangeSkillPriorityList(_curSelectIconView.place, iconView.place);
        }
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    private void UpdateInfos()
    {
        _infos.Clear();
        SkillLevelInfo info = null;
        for (int i = 0; i < _skillLearnModel.prioritySkillSubTypeList.Count; i++)
        {
            // Sub types come in priority order; a sub type without a SkillLevelInfo is skipped, so
            // later skills move up a slot.
            int skillSubId = _skillLearnModel.prioritySkillSubTypeList[i];
            info = _skillLearnModel.GetSkillLevelInfoBySubSkillId(skillSubId);

            if (info != null)
            {
                _infos.Add(info);
            }
        }
    }

    /// <summary>
    /// 更新试图(可初始化)
    /// </summary>
    private void UpdateView(bool isInit = false)
    {
        // The i-th info goes into the i-th cell, so at most six infos fit; cells past _infos.Count
        // keep their old content.
        for (int i = 0; i < _infos.Count; i++)
        {
            var info = _infos[i];
            var iconView = _configSkillIconViewList[i];

            if (isInit)
            {
                // Only the data-update path numbers the slots, here as 1 to the count.
                iconView.SetInfo(info, i + 1);
            }
            else
            {
                iconView.SetInfo(info);
            }
        }
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        EventManager.Regist(EventEnum.onConfigSkillPriorityDataUpdate, OnConfigSkillPriorityDataUpdate);
        EventManager.Regist(EventEnum.onChangeSkillPrioritySuc, OnChangeSkillPrioritySuc);
    }


    public override void OnDispose()
    {
        base.OnDispose();

        EventManager.UnRegist(EventEnum.onConfigSkillPriorityDataUpdate, OnConfigSkillPriorityDataUpdate);
        EventManager.UnRegist(EventEnum.onChangeSkillPrioritySuc, OnChangeSkillPrioritySuc);

    }

    private void OnConfigSkillPriorityDataUpdate(object obj)
    {
        UpdateInfos();
        UpdateView(true);
    }

    private void OnChangeSkillPrioritySuc(object obj)
    {
        // Both indices are 1-based; for example, from 2 to 5 swaps list entries 1 and 4.
        int from = gdb.curNeedChangeSkillIndex;
        int to = gdb.curExchangeSkillIndex;

        ConfigSkillIconView fromIcon = _configSkillIconViewList[from - 1];
        SkillLevelInfo fromInfo = fromIcon.info;

        ConfigSkillIconView toicon = _configSkillIconViewList[to - 1];
        SkillLevelInfo toInfo = toicon.info;

        fromIcon.SetInfo(toInfo);
        toicon.SetInfo(fromInfo);

        // Clears the mark so the next click starts a new selection.
        if (_curSelectIconView != null)
        {
            _curSelectIconView.SetSelect(false);
            _curSelectIconView = null;
        }
    }

    public override void OnShow()
    {
        base.OnShow();
    }
    
    public override void OnHide()
    {
        base.OnHide();
    }

}
