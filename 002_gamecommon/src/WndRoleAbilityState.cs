/*
 * Drives the ability-state panel of the role window. It reads the current state id from
 * AbilityStateModel, loads the config row for that id and for id + 1, and fills the left panel
 * (name, power, nine level items) and the right panel (four attribute rows, upgrade cost, tower
 * condition). Setting Active to true registers event listeners, requests tower progress and fills
 * the view; setting it false unregisters them and destroys the break effect. The upgrade button
 * checks role level, material count and tower progress on the client before it asks
 * AbilityStateControl to upgrade.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class WndRoleAbilityState : UIHelper
{
    GameObject _go;

    Button _closeBtn;

    GameObject _contentPanel;

    GameObject _leftPanel;

    Text _stateNameText;

    Text _powerText;

    List<AbilityStateItem> _abilityStateItems;

    GameObject _rightPanel;

    Text _curStateLevelText;

    Text _nextStateLevelText;

    GameObject _attributePanel;

    List<AbilityAttributeItem> _attributeItems;

    GameObject _upgradePanel;

    GameObject _matPanel;

    TemplateItemCell _matCell;

    GameObject _conditionPanel;

    Text _conditionDescText;

    Button _upgradeBtn;

    Text _upgradeText;

    Button _goBtn;

    private AbilityStateModel _abilityStateModel;
    private AbilityStateControl _abilityStateController;

    private ConfigStatelevel _curStateData;

    private ConfigStatelevel _nextStateData;

    /// <summary>
    /// Maps an effect prefab path to its loaded instance. A key with a null value means a load has
    /// been requested but has not finished yet.
    /// </summary>
    private Dictionary<string, GameObject> _effectDic = new Dictionary<string, GameObject>();

    private string _breakEffectPath = "sfx/prefabs/ui_jingjiexitong_tupo";

    /// <summary>
    /// Init must run before InitUI, because InitLeftPanel and InitRightPanel add to the lists that
    /// Init creates.
    /// </summary>
    public WndRoleAbilityState(GameObject go)
    {
        _go = go;
        Init();
        InitUI();
    }

    public void Init()
    {
        _abilityStateItems = new List<AbilityStateItem>();
        _attributeItems = new List<AbilityAttributeItem>();

        _abilityStateModel = ModelManager.Get<AbilityStateModel>();
        _abilityStateController = ControlManager.Get<AbilityStateControl>();
    }

    protected void InitUI()
    {
        InitView();
    }

    public void InitView()
    {
        _contentPanel = _go;

        InitLeftPanel();
        InitRightPanel();
    }

    public void InitLeftPanel()
    {
        _leftPanel = Search(_contentPanel, "leftPanel");
        _stateNameText = this.Search<Text>(_leftPanel, "stateName");
        _powerText = this.Search<Text>(_leftPanel, "power");

        // Binds nine level items found at "items/item1" to "items/item9". SetAbilityState relies
        // on this count.
        for (int i = 0; i < 9; i++)
        {
            GameObject itemObj = Search(_leftPanel, "items", string.Format("item{0}", i + 1));
            AbilityStateItem item = new AbilityStateItem(itemObj);
            _abilityStateItems.Add(item);
        }
        
    }

    public void InitRightPanel()
    {
        _rightPanel = Search(_contentPanel, "rightPanel");
        _curStateLevelText = this.Search<Text>(_rightPanel, "curStateLevel");
        _nextStateLevelText = this.Search<Text>(_rightPanel, "nextStateLevel");

        _attributePanel = Search(_rightPanel, "attributePanel");
        // Binds four attribute rows found directly under attributePanel. SetAttr reads one
        // attribute entry per row, so both config attribute lists need at least four entries.
        for (int i = 0; i < 4; i++)
        {
            GameObject item = Search(_attributePanel, string.Format("item{0}", i + 1));
            AbilityAttributeItem attributeItem = new AbilityAttributeItem(item);
            _attributeItems.Add(attributeItem);
        }

        _upgradePanel = Search(_rightPanel, "upgradePanel");
        _matPanel = Search(_upgradePanel, "mat");
        _matCell = new TemplateItemCell();
        _matCell.go = Search(_matPanel, "item");

        _conditionDescText = this.Search<Text>(_upgradePanel, "condition", "desc");
        _upgradeBtn = this.Search<Button>(_upgradePanel, "upgradeBtn");
        // Checks run in order and stop at the first one that fails: role level against the
        // JINGJIE_UPLEVEL_LIMIT constant, then whether a next level exists, then the material
        // cost, then tower progress. The request is sent only when every check passes.
        _upgradeBtn.onClick.AddListener(() =>
        {
            int roleLv = RoleControl.SelfData._level;
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>((int)ConfigConstId.JINGJIE_UPLEVEL_LIMIT);
            int needLv = (int)config.ConstValue;
            if (roleLv < needLv)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), needLv));
                return;
            }
            if (_nextStateData != null)
            {
                if (!string.IsNullOrEmpty(_nextStateData.Cost))
                {
                    // Cost is parsed as "templateId,count". For example, "2001,5" sets templateId
                    // 2001 and need 5, so owning 3 shows the shortage tip and stops.
                    List<int> mats = StringUtil.FormatStr2IntList(_nextStateData.Cost, ',');
                    _matCell.templateId = mats[0];
                    int own =  BagModel.NumOwn(mats[0]); 
                    int need = mats[1];
                    if (own < need)
                    {
                        //材料不足
                        QuickTips.ShowMsg(LanguageManager.GetWord(1001834));
                        return;
                    }
                }

                // The next level requires a tower id no greater than the highest tower the player
                // has cleared. For example, tower 12 against a record of 10 blocks the upgrade.
                int towerId = StringUtil.Str2Int(_nextStateData.TowerDemonId);
                int maxTowerId = ModelManager.Get<TowerDemonModel>().historyMaxTowerNum;
                if (maxTowerId < towerId)
                {
                    //还没有通关
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001835));
                    return;
                }

                // Only sends the request. The view refreshes later, through the
                // onAbilityStateChange and onAbilityUpgradeSuccess events.
                _abilityStateController.RequestUpgradeAbilityState();
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001836));
            }
        });
        _upgradeText = this.Search<Text>(_upgradeBtn.gameObject, "Text");

        _goBtn = this.Search<Button>(_upgradePanel, "condition", "goBtn");
        // Accepts the daily activity for the tower and hides the whole role window so the player
        // can go there.
        _goBtn.onClick.AddListener(() =>
        {
			ModelManager.Get<DailyActivitesModel>().DoAceptActivity((int)enumDailyActiveId.WnDemonHole, Vector3.zero);
			ViewManager.Get<WndRole>().IsVisible = false;
        });
    }

    /// <summary>
    /// The event payload is cast to int and used as a ConfigStatelevel key. The break effect plays
    /// only when the new row is level 1 of a state above 1. For example, state 2 level 1 plays it,
    /// while state 1 level 1 or state 2 level 3 does not.
    /// </summary>
    private void HandleUpgradeSuccess(object obj)
    {
        int towerId = (int)obj;
        ConfigStatelevel config = ConfigManager.GetConfig<ConfigStatelevel>(towerId);
        if (config != null)
        {
            if (config.State > 1 && config.level == 1)
            {
                ShowBreakEffect(_breakEffectPath, Vector2.zero);
            }

        }
    }

    /// <summary>
    /// These must be paired with RemoveListener. OnShow adds them, and OnHide and Dispose remove
    /// them.
    /// </summary>
    private void AddListener()
    {
        EventManager.Regist(EventEnum.onAbilityStateChange, SetData);

        //特性升级情况发生变化刷新一下
        EventManager.Regist(EventEnum.OnReceiveNewTowerDemonInfo, UpdateCondition);

        EventManager.Regist(EventEnum.onAbilityUpgradeSuccess, HandleUpgradeSuccess);
        EventManager.Regist(EventEnum.bagUpdate, UpdateMat);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.onAbilityStateChange, SetData);
        EventManager.UnRegist(EventEnum.OnReceiveNewTowerDemonInfo, UpdateCondition);
        EventManager.UnRegist(EventEnum.onAbilityUpgradeSuccess, HandleUpgradeSuccess);
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateMat);
    }

    /// <summary>
    /// 设置左边以及 标题栏信息
    /// </summary>
    private void SetBaseInfo()
    {
        //标题
        _stateNameText.text = _curStateData.StateName;
        // The next-level label is left unchanged when there is no next level.
        _curStateLevelText.text = _curStateData.StateNamePlus;
        if (_nextStateData != null)
        {
            _nextStateLevelText.text = _nextStateData.StateNamePlus;
        }

        //战力
        List<List<int>> attrList = StringUtil.FormatStr2Int2D(_curStateData.AddAttribute, null);
        int extraFightValue = 0;
        // TryParse leaves extraFightValue at 0 when ExtraFight is empty or not a number, so power
        // then comes from the attributes alone.
        int.TryParse(_curStateData.ExtraFight, out extraFightValue);
        int fightValue = Util.CaculateFightValue(attrList, extraFightValue);
        _powerText.text = fightValue.ToString();

        
    }

    /// <summary>
    /// 设置特性列表
    /// </summary>
    private void SetAbilityState()
    {
        // State 0 returns early and leaves the level items as they were last set.
        if (_curStateData.State == 0)
        {
            return;
        }

        List<ConfigStatelevel> datas = _abilityStateModel.GetAbilityStateBaseDatas(_curStateData.State);
        // Entry 0 of the list is skipped, so item i shows entry i + 1. Filling the nine items
        // needs at least ten entries.
        if (datas.Count > 1)
        {
            for (int i = 0; i < _abilityStateItems.Count; i++)
            {
                _abilityStateItems[i].SetData(datas[i + 1].level);
            }
        }
    }

    /// <summary>
    /// 设置属性
    /// </summary>
    private void SetAttr()
    {
        List<List<int>> curAttrList = StringUtil.FormatStr2Int2D(_curStateData.AddAttribute, null);
        List<List<int>> nextAttrList = null;
        if (_nextStateData != null)
        {
            nextAttrList = StringUtil.FormatStr2Int2D(_nextStateData.AddAttribute, null);
        }
        for (int i = 0; i < _attributeItems.Count; i++)
        {
            // Each row receives an attribute id, its current value and its next value. The next
            // value is 0 once there is no next level.
            _attributeItems[i].SetData(curAttrList[i][0], curAttrList[i][1], nextAttrList == null ? 0 : nextAttrList[i][1]);
        }
    }

    //显示突破材料和当前拥有的数量
    private void UpdateMat(object obj)
    {
        // The panel is hidden first, so it stays hidden when there is no next level or the next
        // level has no cost. Because it also runs on bagUpdate, the owned count stays current.
        _matPanel.SetActive(false);
        if (_nextStateData != null && !string.IsNullOrEmpty(_nextStateData.Cost))
        {
            _matPanel.SetActive(true);
            List<int> mats = StringUtil.FormatStr2IntList(_nextStateData.Cost, ',');
            _matCell.templateId = mats[0];
            int own =  BagModel.NumOwn(mats[0]) ; 
            int need = mats[1];
            _matCell.SetText(string.Format("{0}/{1}", own, need));
            // The own/need text turns red while owned is below needed, for example "3/5".
            _matCell.SetTextColor(own < need ? Color.red : Color.white);
        }
    }

    private void UpdateCondition(object obj)
    {
        if (_nextStateData != null)
        {
            int towerId = StringUtil.Str2Int(_nextStateData.TowerDemonId);
            ConfigTowerdemon config = ConfigManager.GetConfig<ConfigTowerdemon>(towerId);
            if (config != null)
            {
                // The condition names the tower chapter and monster required by the next level.
                _conditionDescText.text = string.Format("{0} {1}", config.ChapterName, config.MonsterName);
            }
            // The button reads "break through" when the next row belongs to a different state than
            // a nonzero current state, and "improve" otherwise.
            if (_curStateData.State != 0 && _curStateData.State != _nextStateData.State)
            {
                _upgradeText.text = LanguageManager.GetWord(1001837); // 突破
            }
            else 
            {
                _upgradeText.text = LanguageManager.GetWord(1001838); // 提升
            }
            int maxTowerId = ModelManager.Get<TowerDemonModel>().historyMaxTowerNum;
            // The condition text takes the first colour once the required tower has been cleared,
            // and the second colour otherwise.
            _conditionDescText.color = maxTowerId >= towerId ? ColorUtil.HtmlColorToUnityColor("#098e2b") : ColorUtil.HtmlColorToUnityColor("#b50d0d");
        } 
        else 
        { 
            //已满级
            _upgradeText.text = LanguageManager.GetWord(1001839);
        }
        
    }

    /// <summary>
    /// A null _nextStateData (no row for id + 1) marks the maximum level and is handled by each
    /// step below. The current and next data must be loaded before any panel method reads them.
    /// </summary>
    public void SetData(object obj)
    {
        int id = _abilityStateModel.AbilityStateId;
        _curStateData = _abilityStateModel.GetAbilityStateBaseData(id);
        _nextStateData = _abilityStateModel.GetAbilityStateBaseData(id + 1);

        SetBaseInfo();
        SetAbilityState();
        SetAttr();
        UpdateMat(null);
        UpdateCondition(null);
    }

    private void ShowBreakEffect(string effectPath, Vector2 pos)
    {
        GameObject tempGo = null;
        // On the first call, the key is stored as null before the asynchronous load, so calls made
        // before the load finishes do not request a second instance. Later calls deactivate and
        // reactivate the loaded instance to restart it.
        if (!_effectDic.TryGetValue(effectPath, out tempGo))
        {
            _effectDic[effectPath] = null;
            ViewManager.Get<WndRole>().AddEffect(effectPath, string.Format("abilityState/leftPanel/bg"), pos, (GameObject t) =>
            {
                _effectDic[effectPath] = t;
            });
        }
        else
        {
            if (null != tempGo)
            {
                tempGo.SetActive(false);
                tempGo.SetActive(true);
            }
        }
    }

    public void HideBreakEffect()
    {
        // Removing the key lets the next ShowBreakEffect load a fresh instance.
        if (_effectDic.ContainsKey(_breakEffectPath))
        {
            GameObject.DestroyImmediate(_effectDic[_breakEffectPath]);
            _effectDic.Remove(_breakEffectPath);
        }
    }

    /// <summary>
    /// The tower info request refreshes the condition when its reply raises
    /// OnReceiveNewTowerDemonInfo. SetData fills the view from the data already on hand.
    /// </summary>
    protected void OnShow()
    {
        AddListener();
        ModelManager.Get<TowerDemonModel>().MsgTowerDemonIfoRequest();
        SetData(null);
    }

    protected void OnHide()
    {
        RemoveListener();
        HideBreakEffect();
    }

    public bool Active
    {
        get
        {
            return _go.activeSelf;
        }
        // Nothing happens when _go is null, including the show and hide steps.
        set
        {
            if (_go != null)
            {
                Util.SetActiveExt(_go, value);

                if (value)
                {
                    OnShow();
                }
                else
                {
                    OnHide();
                }
            }
        }
    }

    /// <summary>
    /// Removes listeners and disposes the level and attribute items. The lists are cleared, so a
    /// later SetData has no items to fill.
    /// </summary>
    public void Dispose()
    {
        RemoveListener();

        for (int i = 0; i < _attributeItems.Count; i++)
        {
            _attributeItems[i].Dispose();
        }
        _attributeItems.Clear();

        for (int i = 0; i < _abilityStateItems.Count; i++)
        {
            _abilityStateItems[i].Dispose();
        }
        _abilityStateItems.Clear();
    }
}
