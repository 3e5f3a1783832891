/*
 * Runs the artifact sub-view. The left panel holds the 3D weapon model, name and stage icons, the
 * active skill icon and a horizontal passive-skill list. The right panel holds power, six
 * attribute rows and the upgrade or stage-up controls with their material cost. OnVisible
 * registers events, requests artifact info and hides the right panel. The info event then runs
 * SetArtifactDynamicData, which rebuilds everything from ArtifactModel and shows the right panel.
 * Button handlers check full-level state, _materialState and role level before sending requests
 * through ArtifactControl. Prop and bag events refresh single rows, materials and the red tip.
 */
using System.Collections.Generic;
using game_common.net_msg;
using System.Text;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

//神兵
public class ShapeArtifactPanel : BaseSubView
{
    /// <summary>
    /// Holds exactly six rows, attItem1 to attItem6 at indices 0 to 5, filled in InitRightPanel.
    /// </summary>
    private List<ArtifactItem> _itemList = new List<ArtifactItem>();
    private Button _closeBtn;
    private GameObject _leftPanel;
    private Text _powerText;
    private Text _artifactNameText;
    private Button _fingerBtn;
    private Button _huaXingBtn;
    private GameObject _huaXingRedTipGo;
    private IconHelper _nameIcon;
    private IconHelper _sectionIcon;
    private UIScrollView _skillScrollView;
    private GameObject _skillScrollRoot;
    private GameObject _skillTemplateGo;
    private GameObject _skillTipPanel;
    private IconHelper _skillTipIcon;
    private Text _skillTipNameText;
    private Text _skillTipDescText;

    private GameObject _rightPanel;
    private Image _skillIcon;
    private GameObject _operPanel;
    private Button _upGradeBtn;
    private Button _upSectionBtn;
    private Button _autoUpgradeBtn;
    private Text _successText;
    private List<ButtonHelper> _tabBtns = new List<ButtonHelper>();
    private Button _tipBtn;
    private GameObject _weaponPosGo;
    private UIComModel _uiModel;

    // model
    private ArtifactModel _artifactModel;
    private ArtifactControl _artifactControl;

    //base
    private ConfigArtifactupgrade _artifactBaseData;
    /// <summary>
    /// Current section copied from the model on each info update. It selects the config and is
    /// passed to IsAllFullLevel.
    /// </summary>
    private int _artifactLevel;
    /// <summary>
    /// Set only by UpdateMaterial and read by all three operation buttons to decide between sending
    /// a request and showing a shortage message.
    /// </summary>
    private int _materialState = 0;//0满足 -1 不满足

    /// <summary>
    /// Item id of the first material pair for the active tab.
    /// </summary>
    int _needIconId;
    TemplateItemCell _needIconCell;
    private GameObject _attrPanel;

    public ShapeArtifactPanel(GameObject go) : base(go)
    {
        _artifactModel = ModelManager.Get<ArtifactModel>();
        _artifactControl = ControlManager.Get<ArtifactControl>();
    }

    /// <summary>
    /// Left before right, although neither panel's setup reads the other's fields.
    /// </summary>
    protected override void InitView()
    {
        InitLeftPanel();
        InitRightPanel();
    }

    private void InitLeftPanel()
    {
        _leftPanel = gameObject.Find("leftPanel");
        _weaponPosGo = _leftPanel.Find("weaponPos");

        _skillIcon = _leftPanel.GetComponent<Image>("skillPanel/item/icon");
        // Reads _artifactBaseData at click time, so it depends on an info update having arrived.
        UIUtil.SetClickFunc(_skillIcon, a =>
        {
            var skillConfig = ConfigManager.GetConfig<ConfigSkilldesc>(_artifactBaseData.SkillId);
            ViewManager.Get<WndTip>().Show(skillConfig.shortDes, HorizontalWrapMode.Overflow, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);

        });
        _artifactNameText = _leftPanel.GetComponent<Text>("artifactName");
        var nameImg = _leftPanel.GetComponent<Image>("nameImg");
        _nameIcon = new IconHelper(nameImg);
        var sectionImg = _leftPanel.GetComponent<Image>("sectionImg");
        _sectionIcon = new IconHelper(sectionImg);
        _fingerBtn = _leftPanel.GetComponent<Button>("fingerBtn");
        _fingerBtn.onClick.AddListener(() =>
        {
            UIManager.Instance.OpenWndByID("WndArtifactFinger");
        });
        _huaXingBtn = _leftPanel.GetComponent<Button>("huaXingBtn");
        _huaXingBtn.onClick.AddListener(() =>
        {
            UIManager.Instance.ShowWnd<WndShapeChange>(ShapeTab.Artifact);
        });
        _huaXingRedTipGo = _leftPanel.Find("huaXingBtn/tip");
        Util.SetActiveExt(_huaXingRedTipGo, false);
        _skillScrollRoot = _leftPanel.Find("scrollView");
        _skillTemplateGo = _skillScrollRoot.Find("item");
        // Horizontal list of Artifact_SkillItem cells, sized 440 by 80 here.
        _skillScrollView = new UIScrollView(_skillScrollRoot, _skillTemplateGo, "Artifact_SkillItem", 440, 80);
        _skillScrollView.SetDir(UIScrollViewScrollType.Horizontal);
        _skillTipPanel = _leftPanel.Find("skillTipPanel");
        var skillTipIcon = _skillTipPanel.GetComponent<Image>("icon");
        _skillTipIcon = new IconHelper(skillTipIcon);
        _skillTipNameText = _skillTipPanel.GetComponent<Text>("skillName");
        _skillTipDescText = _skillTipPanel.GetComponent<Text>("desc");
    }

    private void InitRightPanel()
    {
        _rightPanel = gameObject.Find("rightPanel");
        _powerText = _rightPanel.GetComponent<Text>("fightPanel/power");
        _operPanel = _rightPanel.Find("operPanel");
        _upGradeBtn = _operPanel.GetComponent<Button>("upGradeBtn");
        _upGradeBtn.onClick.AddListener(() =>
        {
            // Upgrading is refused once every prop is at full level for this stage. Otherwise it
            // needs enough materials and sends a single upgrade request with argument 1.
            if (_artifactModel.IsAllFullLevel(_artifactLevel))
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001930));
            }
            else if (_materialState == 0)
            {
                _artifactControl.RequestArtifactUpProp(1);
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001931));
            }
        });

        _upSectionBtn = _operPanel.GetComponent<Button>("upSectionBtn");
        _upSectionBtn.onClick.AddListener(() =>
        {
            // Stage-up checks run in order: all props full, not already at the max section, role
            // level at least the stage's StageLevel, then materials. For example, StageLevel 80 at
            // role level 75 shows the level message filled with 80.
            if (!_artifactModel.IsAllFullLevel(_artifactLevel))
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001932));
                return;
            }
            //判断是否满级
            if (_artifactLevel == _artifactModel.GetMaxSection())
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001933));
                return;
            }
            //判断人物等级
            var roleLevel = RoleControl.SelfData._level;
            var stageLevel = _artifactBaseData.StageLevel;
            if (roleLevel >= stageLevel)
            {
                if (_materialState == 0)
                {
                    _artifactControl.RequestArtifactUpLv();
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001931));

                }
            }
            else
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001934), stageLevel));
            }
        });

        _autoUpgradeBtn = _operPanel.GetComponent<Button>("autoUpGradeBtn");
        // Follows the same gates as the single upgrade button but sends the auto-upgrade request.
        _autoUpgradeBtn.onClick.AddListener(() =>
        {
            if (_artifactModel.IsAllFullLevel(_artifactLevel))
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001930));
            }
            else if (_materialState == 0)
            {
                _artifactControl.RequestAutoUpgradeUp();
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001931));
            }
        });
        _successText = _operPanel.GetComponent<Text>("success");



        _needIconCell = new TemplateItemCell();
        _needIconCell.go = _operPanel.Find("item");

        for (int i = 0; i < 2; i++)
        {
            // A per-iteration copy, because a for-loop variable is shared by all closures and
            // every button would otherwise see 2.
            var _tmp = i;
            var go = _operPanel.Find("tabBtns/btn" + i);
            var helper = new ButtonHelper(go);
            helper.SetClickEvent(() =>
            {
                HandleTabChange(_tmp);
            });
            _tabBtns.Add(helper);
        }

        _attrPanel = _rightPanel.Find("baseAttrPanel");
        // Six rows looked up by one-based names.
        for (int i = 0; i < 6; i++)
        {
            var itemGo = _attrPanel.Find(string.Format("attItem{0}", i + 1));
            var item = new ArtifactItem(itemGo);
            _itemList.Add(item);

        }

        _tipBtn = _rightPanel.GetComponent<Button>("TipBtn");
        _tipBtn.onClick.AddListener(() =>
        {
            ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(270001), 360, TextAnchor.MiddleLeft);
        });
    }

    /// <summary>
    /// Tab 0 (upgrade) is refused with a fixed message when all props are full. Otherwise the tab
    /// is highlighted, the matching buttons are shown and the material cost is recomputed for that
    /// tab. UpdateOperator passes tab 1 in the full case, so its own calls are never refused.
    /// </summary>
    private void HandleTabChange(int tab)
    {
        if (_artifactModel.IsAllFullLevel(_artifactLevel) && tab == 0)
        {
            QuickTips.ShowMsg("突破到下一阶段才可以继续培养");
            return;
        }
        _tabBtns.Selected(tab);
        SetOperType(tab);
        UpdateMaterial(tab);
    }

    public void OnArtifactDataUpdate(object obj)
    {

        SetArtifactDynamicData();
    }

    /// <summary>
    /// Expects an object array of {prop type, new level}. It updates every row whose PropId equals
    /// the type, then refreshes the power text from the model.
    /// </summary>
    public void OnArtifactUpProp(object obj)
    {
        var objArr = (object[])obj;
        var type = (int)objArr[0];
        var lv = (int)objArr[1];
        for (int i = 0; i < _itemList.Count; i++)
        {
            if (_itemList[i].PropId == type)
            {
                _itemList[i].SetData(type, lv);
            }
        }
        _powerText.text = string.Format("{0}", _artifactModel.CurFightValue.ToString());

    }
    private void OnBagUpdate(object o)
    {
        var bagEvent = (BagEvent)o;
        // Only bag events with roomType 1 recompute materials; all others are ignored.
        if (1 != bagEvent.roomType) return;
        UpdateOperator();
    }

    private void OnTransRedTip(object obj = null)
    {
        var isCanTrans = _artifactModel.IsCanTrans();
        Util.SetActiveExt(_huaXingRedTipGo, isCanTrans);
    }
    /// <summary>
    /// Two handlers hang on bagUpdate, so one bag change refreshes both materials and the red tip.
    /// OnVisible calls this each time, and RemoveListener must mirror every line or handlers would
    /// stack.
    /// </summary>
    private void AddListener()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.OnReceiveArtifactInfo, OnArtifactDataUpdate);
        EventManager.Regist(EventEnum.OnReceiveArtifactUpProp, OnArtifactUpProp);
        EventManager.Regist(EventEnum.bagUpdate, OnTransRedTip);

    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.OnReceiveArtifactInfo, OnArtifactDataUpdate);
        EventManager.UnRegist(EventEnum.OnReceiveArtifactUpProp, OnArtifactUpProp);
        EventManager.UnRegist(EventEnum.bagUpdate, OnTransRedTip);

    }

    private void SetWeaponModel(string weaponUrl)
    {
        if (gameObject != null)
        {
            // Any previous model is released before a new one is created, so switching stages does
            // not leave two models.
            DisposeUIModel();
            _uiModel = _weaponPosGo.AddMissingComponent<UIComModel>();
            _uiModel.SetParam(350, 350, new Vector3(0f, 0f, 0f));
            var scale = ModelManager.Get<ArtifactModel>().GetScale();
            var posInfo = ModelManager.Get<ArtifactModel>().GetPos();
            // When the asset is absent, falls back to the Display of one of two fixed configs
            // chosen by career and rebuilds the URL from it.
            if (!ResourceManager.HasAssets(weaponUrl))//没有模型信息
            {
                var career = RoleControl.SelfData.SyncData.career;
                var unitId = career == 2000 ? 12000 : 13000;
                var unitConfig = ConfigManager.GetConfig<ConfigArtifactupgrade>(unitId);
                var effId = unitConfig.Display;
                weaponUrl = _artifactModel.GetWeaponModelUrl(effId);
            }
            var yPos = 0f;
            var zPos = -105f;

            _uiModel.CreateModel(weaponUrl, 15, false, scale, false, () =>
            {
                //设置model的偏移量
                var pos = _uiModel.GetPosition();
                // posInfo[0] picks the axis to override and posInfo[1] gives the value: 1 for x, 2
                // for y, anything else for z. For example, {2, 0.3} sets y to 0.3. This runs in
                // the load callback because the position is read from the created model.
                if ((int)posInfo[0] == 1)
                {
                    pos.x = posInfo[1];
                }
                else if ((int)posInfo[0] == 2)
                {
                    pos.y = posInfo[1];
                }
                else
                {
                    pos.z = posInfo[1];
                }
                _uiModel.SetPosition(pos);
                _artifactModel.ChangeRenderqueue(_uiModel.modelGo);
            }, zPos, yPos, UIComModel.AnimationType.OnlyShow, true, null);
        }

    }

    private void SetArtifactDynamicData()
    {
        _artifactLevel = _artifactModel.CurArtifactSection;
        _artifactBaseData = _artifactModel.GetArtifactDataByLevel(_artifactLevel) as ConfigArtifactupgrade;
        // With no config for the section, the method logs and returns, so the right panel stays
        // hidden as OnVisible left it.
        if (_artifactBaseData == null)
        {
            Log.LogError("神兵不存在阶段为" + _artifactLevel + " 的配置");
            return;
        }
        var propDataList = _artifactModel.CurArtifactPropList;
        // Capped at six to match _itemList; rows beyond the model's list keep their previous data.
        var length = Math.Min(propDataList.Count, 6);
        for (int i = 0; i < length; i++)
        {
            _itemList[i].SetData(propDataList[i].type, propDataList[i].lv);

        }

        var skillConfig = ConfigManager.GetConfig<ConfigSkillconfig>(_artifactBaseData.SkillId);
        UGUITools.SetImageSprite(_skillIcon, "ui/skillicon", skillConfig.IconName);

        // Runs after _artifactLevel and _artifactBaseData are set, because UpdateOperator,
        // UpdatePassiveSkill and the tab logic all read them.
        UpdateOperator();
        //更新被动技能表现
        UpdatePassiveSkill();

        var effId = _artifactModel.GetArtifactEffUrl(_artifactModel.CurArtifactResId);
        var weaponUrl = _artifactModel.GetWeaponModelUrl(effId);
        SetWeaponModel(weaponUrl);

        _artifactNameText.text = _artifactBaseData.ArtifactName;
        _nameIcon.SetIcon(_artifactBaseData.PicName, "");
        _sectionIcon.SetIcon("ui/itemicon_jie_" + _artifactBaseData.Stage, "");
        _powerText.text = string.Format("{0}", _artifactModel.CurFightValue.ToString());
        // Showing the right panel last means it appears only after a full, successful refresh.
        Util.SetActiveExt(_rightPanel, true);
    }

    private void UpdateMaterial(int iType)
    {

        // Tab 0 uses the upgrade cost and tab 1 the stage cost. Only the first [itemId, count]
        // pair is read.
        List<List<int>> baseData = null;
        if (iType == 0)
        {
            baseData = _artifactBaseData.UpgradeItem;
        }
        else if (iType == 1)
        {
            baseData = _artifactBaseData.StageItem;
        }
        _materialState = 0;

        _needIconId = baseData[0][0];
        var needNum = baseData[0][1];
        var hasNum = BagModel.NumOwn(_needIconId);
        _needIconCell.templateId = _needIconId;
        // For example, a cost of [[id, 5]] with 3 owned shows "3/5" in red and sets the state to
        // -1. With 5 or more owned, it shows green and sets 0.
        _needIconCell.SetText(string.Format("{0}/{1}", hasNum, needNum));
        if (hasNum >= needNum)
        {
            _needIconCell.SetTextColor(Color.green);
            _materialState = 0;
            _needIconCell.SetAlpha(1);
        }
        else
        {
            _needIconCell.SetTextColor(Color.red);
            _materialState = -1;
            _needIconCell.alpha = 0.4f;
            _needIconCell.SetAlpha(0.2f);
        }

    }

    private void UpdatePassiveSkill()
    {
        var datas = _artifactModel.GetArtifactPassiveSkillBaseData(_artifactLevel);
        _skillScrollView.SetDatas(datas.Cast<object>().ToList());
    }

    private void UpdateOperator()
    {
        // The tab follows the state: stage-up when all props are full, upgrade otherwise. The
        // success text differs by whether the role meets StageLevel.
        if (_artifactModel.IsAllFullLevel(_artifactLevel))
        {
            HandleTabChange(1);
            var roleLevel = RoleControl.SelfData._level;
            var stageLevel = _artifactBaseData.StageLevel;
            if (roleLevel >= stageLevel)
            {
                _successText.text = string.Format(LanguageManager.GetWord(1001935), stageLevel);
            }
            else
            {
                _successText.text = string.Format(LanguageManager.GetWord(1001936), stageLevel);
            }
        }
        else
        {
            HandleTabChange(0);
            _successText.text = LanguageManager.GetWord(1001937);
        }
    }

    /// <summary>
    /// Tab 0 shows upgrade and auto-upgrade, and tab 1 shows only stage-up.
    /// </summary>
    private void SetOperType(int type)
    {
        Util.SetActiveExt(_upGradeBtn.gameObject, type == 0);
        Util.SetActiveExt(_autoUpgradeBtn.gameObject, type == 0);
        Util.SetActiveExt(_upSectionBtn.gameObject, type == 1);
    }

    /// <summary>
    /// Always toggles the panel, but fills it only when it is visible and a config is given. A
    /// missing skill config leaves the previous contents in place.
    /// </summary>
    public void SetSkillTipVisible(bool visible, ConfigArtifactpassive config = null, bool active = false)
    {
        Util.SetActiveExt(_skillTipPanel, visible);
        if (!visible || config == null)
        {
            return;
        }
        var skillConfig = ConfigManager.GetConfig<ConfigSkillconfig>(config.skillid);
        if (skillConfig != null)
        {
            _skillTipIcon.SetIcon("ui/skillicon", skillConfig.IconName, false);
            _skillTipNameText.text = skillConfig.Name;

            StringBuilder _sb = new StringBuilder();
            string attri = "";
            // Each pair is [attribute id, raw value], shown as name+value through AttriUtil. A
            // line break follows indices 2, 4, 6 and so on. For example, five pairs give entries 0
            // to 2 on the first line and entries 3 and 4 on the second.
            List<List<int>> arr2d = StringUtil.FormatStr2Int2D(config.attribute);
            for (int i = 0; i < arr2d.Count; i++)
            {
                var list = arr2d[i];
                var name = AttriUtil.GetAttriNameById(list[0]);
                var value = AttriUtil.GetAttriValue(list[0], list[1]);
                name = name + "+" + value;
                attri += " " + name;
                if (i != 0 && i % 2 == 0)
                    attri += "\n";
            }
            if (!active)
            {
                _sb.Append(string.Format("<color=#fa7f35>{0}</color>", LanguageManager.GetWord(1001925)));
                _sb.Append("\n");
                _sb.Append(attri);
                _sb.Append("\n\n");
                _sb.Append(string.Format("<color=#fa7f35>{0}</color>", LanguageManager.GetWord(1001926)));
                _sb.Append("\n");
                _sb.Append(string.Format(LanguageManager.GetWord(1001927), config.condition));
            }
            else
            {
                _sb.Append(attri);
                _sb.Append("\n");
                _sb.Append("\n");
                var conditionValue = 0;
                int.TryParse(config.condition, out conditionValue);
                // As in Artifact_SkillItem, a condition that is not numeric parses to 0 and gets
                // the preview. The preview is the last passive config for the same place.
                if (conditionValue <= 5)
                {
                    var list = _artifactModel.GetArtifactPassiveSkills(config.place);
                    var nextConfig = list[list.Count - 1];
                    _sb.Append(string.Format("<color=#fa7f35>{0}</color>", LanguageManager.GetWord(1001928)));
                    _sb.Append("\n");
                    string attri1 = "";
                    List<List<int>> arr2d2 = StringUtil.FormatStr2Int2D(nextConfig.attribute);
                    for (int i = 0; i < arr2d2.Count; i++)
                    {
                        var attrPair = arr2d2[i];
                        string value = "";
                        // The preview uses the attribute definition's name and the unformatted raw
                        // value. A missing definition leaves only "+value".
                        var configa = ConfigManager.GetConfig<ConfigAttributedefinenew>(attrPair[0]);
                        if (configa != null)
                        {
                            value = configa.attriName;
                        }
                        value = value + "+" + attrPair[1];
                        attri1 += " " + value;
                        if (i != 0 && i % 2 == 0)
                            attri1 += "\n";
                    }
                    _sb.Append(attri1);
                    _sb.Append("\n");
                    _sb.Append("\n");
                    _sb.Append(string.Format("<color=#fa7f35>{0}</color>", LanguageManager.GetWord(1001929)));
                    _sb.Append("\n");
                    _sb.Append(string.Format(LanguageManager.GetWord(1001927), nextConfig.condition));
                }
            }
            _skillTipDescText.text = _sb.ToString();
        }
    }

    /// <summary>
    /// Nulls the field after disposing, so calling it again does nothing.
    /// </summary>
    private void DisposeUIModel()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
    }

    protected override void OnVisible()
    {
        // Listeners are registered before the request, so the info response is not missed.
        AddListener();
        _artifactControl.RequestArtifactInfo();
        Util.SetActiveExt(_rightPanel, false);
        // Sets the red tip at once instead of waiting for a bag event.
        OnTransRedTip();
    }

    protected override void OnInvisible()
    {
        RemoveListener();
        DisposeUIModel();
    }

    /// <summary>
    /// Unregisters events, then releases the model, material cell, attribute rows, scroll view and
    /// tab buttons, and empties the lists.
    /// </summary>
    public override void OnDispose()
    {

        RemoveListener();
        if (null != _uiModel)
        {
            UnityEngine.Object.Destroy(_uiModel);
        }
        _needIconCell.Dispose();
        for (int i = 0; i < _itemList.Count; i++)
        {
            _itemList[i].Dispose();
        }
        _itemList.Clear();
        _skillScrollView.Dispose();
        for (int i = 0; i < _tabBtns.Count; i++)
        {
            _tabBtns[i].Dispose();
        }
        _tabBtns.Clear();
    }
}
