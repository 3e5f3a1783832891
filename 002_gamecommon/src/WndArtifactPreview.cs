/*
 * Previews the level-1 artifact: its model, its name, up to six base attributes, its skill and a
 * computed power value. InitRightPanel creates the fixed attribute rows once. Each OnShow reloads
 * the model and texts through SetData, and OnHide releases the model. The power value comes from
 * merging the base attributes with the first passive skill's attributes into _attrList, which is
 * built on the first show and reused afterwards.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

    public class WndArtifactPreview:WndBase
    {
        /*------------------UI----------------------*/
        private Button _closeBtn;
        private GameObject _contentPanel;
        private GameObject _leftPanel; 
        private GameObject _rightPanel;

        private Text _artifactNameText;
        private GameObject _weaponPosGo;
        private Text _powerText;
      
        private GameObject _attributePanel;
        private GameObject _skillPanel;
        private IconHelper _skillIcon;
        private Text _skillDescText;
        /*-------------------Data-------------------*/
        private UIComModel _uiModel;
        /// <summary>
        /// Holds six rows, item1 to item6 under the attribute panel, created once in
        /// InitRightPanel.
        /// </summary>
        private List<ArtifactPreviewAttributeItem> _attributeItems;
        private ArtifactModel _artifactModel;
        private ConfigArtifactupgrade _baseData;
        /// <summary>
        /// Attribute pairs used for the power value: the base attributes first, then the passive
        /// skill attributes.
        /// </summary>
        private List<List<int>> _attrList;
        public override void Init()
        {
            base.Init();
            _disposeOnSceneDispose = true;
            wndType = WndType.NeedBg;
            _attributeItems=new List<ArtifactPreviewAttributeItem>();
            _artifactModel = ModelManager.Get<ArtifactModel>();
            _attrList = new List<List<int>>();
        }

        protected override void InitUI()
        {
            base.InitUI();
            InitView();
        }

        public void InitView()
        {
            _closeBtn = Search<Button>(_go, "closeBtn");
            _closeBtn.onClick.AddListener((() =>
            {
                IsVisible = false;
            }));

            _contentPanel = Search(_go, "content");

            InitLeftPanel();
            InitRightPanel();
        }

        public void InitLeftPanel()
        {
            _leftPanel = Search(_contentPanel, "leftPanel");
            _artifactNameText = Search<Text>(_leftPanel, "artifactName");
            _weaponPosGo = Search(_leftPanel, "weaponPos");
           _powerText = Search<Text>(_leftPanel, "power");
        }
        public void InitRightPanel()
        {
            _rightPanel = Search(_contentPanel, "rightPanel");
            _attributePanel = Search(_rightPanel, "attributePanel");
            _skillPanel = Search(_rightPanel, "skillPanel");

            var skillIconImage = Search<Image>(_skillPanel, "item","icon");
            _skillIcon=new IconHelper(skillIconImage);

            _skillDescText = Search<Text>(_skillPanel, "desc");

            // The slot count is fixed at six, and SetData fills at most this many.
            for (int i = 0; i < 6; i++)
            {
                var go= Search(_attributePanel, string.Format("item{0}", i + 1));
                var item = new ArtifactPreviewAttributeItem(go);
                _attributeItems.Add(item);
            }
        }
        private void SetWeaponModel(string weaponUrl)
        {
            if (_go != null)
            {
                DisposeUIModel();
                _uiModel = UGUITools.AddMissingComponent<UIComModel>(_weaponPosGo);
                _uiModel.SetParam(350, 350, new Vector3(0, 0, 0));
                var scale = ModelManager.Get<ArtifactModel>().GetScale();
                Vector2 posInfo = ModelManager.Get<ArtifactModel>().GetPos();
                float roty = 0;
                float posz = -105;

                // After loading, posInfo.x picks the axis (1 for x, 2 for y, anything else z) and
                // posInfo.y gives its value.
                _uiModel.CreateModel(weaponUrl, 15, false, scale, false, () =>
                {
                    Vector3 modelpos = _uiModel.GetPosition();
                    if ((int)posInfo[0] == 1)
                    {
                        modelpos.x = posInfo[1];
                    }
                    else if ((int)posInfo[0] == 2)
                    {
                        modelpos.y = posInfo[1];
                    }
                    else
                    {
                        modelpos.z = posInfo[1];
                    }
                    _uiModel.SetPosition(modelpos);
                    //修改渲染队列，调整层级关系
                    _artifactModel.ChangeRenderqueue(_uiModel.modelGo);
                }, posz, roty);
            }
        }
        private void DisposeUIModel()
        {
            if (_uiModel != null)
            {
                _uiModel.Dispose();
                _uiModel = null;
            }
        }

        private void AddListener()
        {

        }

        private void RemoveListener()
        {

        }

        public void SetData()
        {
            _baseData = _artifactModel.GetArtifactDataByLevel(1) as ConfigArtifactupgrade;
            string weaponUrl = _artifactModel.GetWeaponModelUrl(_baseData.Display);
            SetWeaponModel(weaponUrl);
            for (int i = 0; i < _baseData.BaseAttrs.Count; i++)
            {
                // Attributes past the sixth have no row and are skipped. Each entry is read as
                // [attribute id, value].
                if (i>5)
                {
                    break;
                }
                var attr = _baseData.BaseAttrs[i];
                _attributeItems[i].SetData(attr[0],attr[1]);
            }
            ConfigSkillconfig cfg = ConfigManager.GetConfig<ConfigSkillconfig>(_baseData.SkillId);
            _skillDescText.text = cfg.Desc;
            _skillIcon.SetIcon("ui/skillicon", cfg.IconName);
            _artifactNameText.text = _baseData.ArtifactName;
            //被动技能取出属性加上基础属性求出战力
            var passiveCfg = _artifactModel.GetArtifactPassiveSkillBaseData(1)[0];
            // Only the first passive skill entry returned for level 1 is used; its attribute
            // string is parsed into pairs.
            var passiveAttr = StringUtil.FormatStr2Int2D(passiveCfg.attribute);
            // The merged list is built on the first show only and reused afterwards, so later
            // shows add no duplicate pairs.
            if (_attrList.Count==0)
            {
                for (int i = 0; i < _baseData.BaseAttrs.Count; i++)
                {
                    _attrList.Add(new List<int>(){_baseData.BaseAttrs[i][0],_baseData.BaseAttrs[i][1]});
                }
                for (int i = 0; i < passiveAttr.Count; i++)
                {
                    _attrList.Add(new List<int>() { passiveAttr[i][0], passiveAttr[i][1] });
                }
            }
            
            // Power combines the merged attribute pairs with the stage's extra power value.
            int power = Util.CaculateFightValue(_attrList, _baseData.StageExPower);
            _powerText.text = string.Format("{0}", power);
        }
        protected override void OnShow()
        {
            base.OnShow();
            AddListener();
            SetData();
        }
        protected override void OnHide()
        {
            base.OnHide();
            RemoveListener();
            DisposeUIModel();
        }

        public override void Dispose()
        {
            base.Dispose();
            RemoveListener();
            DisposeUIModel();
            if (null != _uiModel)
            {
                UnityEngine.Object.Destroy(_uiModel);
            }
            // Each attribute row is disposed before the list is cleared.
            for (int i = 0; i < _attributeItems.Count; i++)
            {
                _attributeItems[i].Dispose();
            }
            _attributeItems.Clear();
            _skillIcon.Dispose();
        }
    }
