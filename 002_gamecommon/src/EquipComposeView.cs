/*
 * Drives the equipment compose panel: big-category toggles on top, the category list from
 * EquipComposeTypeView, and either a list of equipment parts (contentPanel1) or the material and
 * target panel (contentPanel2). Control runs as a chain. A toggle rebuilds the category list, the
 * chosen subcategory arrives through OnEquipComposeSelectSubClass in SetEquipPartData, a chosen
 * part fixes _equipComposeBaseData and stores it in EquipComposeUtil, and UpdateMat redraws the
 * slots from the material selection kept there. The compose button checks level and material
 * rules, then sends the request to the model or controller that owns the compose type, asking for
 * confirmation when bound materials are involved. EquipComposeUpdate clears the selection, redraws
 * and plays the result effect; Show registers these listeners and Hide removes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class EquipComposeView:UIHelper
{
	/// <summary>
	/// Holds each toggle's big-type index. Entries are 0, 1, 2 … in toggle order, so each value
	/// equals its toggle's position.
	/// </summary>
	private List<int> _toggleDatas = new List<int>();
	private List<NormalToggleView> _toggleList = new List<NormalToggleView>();
	
	/// <summary>
	/// A click on the current toggle does nothing. Otherwise the highlight moves, the category list
	/// is rebuilt for the new big type, the part list is emptied and the compose panel is hidden
	/// until a subcategory is chosen.
	/// </summary>
	private void OnBigTabClickHandler(NormalToggleView item)
	{
		if(_curToggle == item) return;
		
		// _toggleList and _toggleDatas are filled in the same loop order, so this index is valid
		// for both.
		int index = _toggleList.IndexOf(item);

		var tab = _toggleDatas[index];

		// Stops any compose effect still playing on the bag window before the panel content
		// changes.
		EffectUtil.HideEffect<WndBag>(ViewManager.Get<WndBag>());
		if(_curToggle != null)
		{
			_curToggle.IsOn = false;
		}
		
		_curToggle = item;
		_curToggle.IsOn = true;
		_equipComposeTypeView.Reset();
		_equipComposeTypeView.Show(tab);
		
		_scrollView.SetDatas(new List<object>());
		
		Util.SetActiveExt(_contentPanel2, false);

		// A compose type id passed to Show is applied once after the tab switch and then cleared,
		// so later tab clicks do not reselect it. The direct SetEquipPartData call still loads the
		// data when the id has no button, since SelectTargetByComposeTypeId then does nothing.
		if(_composeTypeId != 0)
		{
			int composeTypeId = _composeTypeId;
			_equipComposeTypeView.SelectTargetByComposeTypeId(composeTypeId);
			_composeTypeId = 0;
			var data = ConfigManager.GetConfig<ConfigEquipcomposetype>(composeTypeId);
			SetEquipPartData(data);
		}
	}

	/// <summary>
	/// Guards Show and Hide, so listeners are registered at most once per opening.
	/// </summary>
	private bool _isShow;
	private GameObject _go;
	
	private NormalToggleView _curToggle;
	private RectTransform _toggleRectTransform;
	private EquipComposeTypeView _equipComposeTypeView;
	
	private GameObject _contentPanel1;
	private UISimpleScrollView _scrollView;
	private GameObject _scrollRoot;
	private GameObject _itemTemplateGo;
	
	
	
	private GameObject _contentPanel2;
	private GameObject _matPanel;
	private GameObject _targetPanel;
	private TemplateItemCell _tartetCell;
	private Text _successText;
	private Button _infoBtn;
	private Button _composeBtn;
	private Button _oneKeyBtn;

	/// <summary>
	/// The chosen subcategory; _equipComposeBaseData below is the recipe resolved from it plus a
	/// part and career, and stays null until a part is chosen.
	/// </summary>
	private ConfigEquipcomposetype _equipComposeTypeData;
	private ConfigEquipcompose _equipComposeBaseData;
	/// <summary>
	/// One slot (item100) for extra-cost materials and five slots (item1 to item5) for equipment
	/// materials.
	/// </summary>
	private List<Compose_EquipMatItem> _normalMatList;
	private List<Compose_EquipMatItem> _equipMatList;
	/// <summary>
	/// Count of equipment materials when compose was pressed; the result effect later uses it to
	/// pick its prefab.
	/// </summary>
	private int _equipMatNum;

	private BagModel _bagModel;
	private EquipModel _equipModel;
	private EquipControl _equipControl;
	private HolyEquipControl _holyEquipControl;
	private GodMarkModel _godMarkModel;
	private RuneModel _runeModel;

	/// <summary>
	/// Offset of the energy effect inside the bg3 node.
	/// </summary>
	private Vector2 _effectPos = new Vector2(44, -10);

	

	public void Init(GameObject go)
	{
		// Init runs only once: a second call or a null root is ignored.
		if (null != _go || null == go)
			return;
		_go = go;
		_isShow = false;
		_go.SetActive(_isShow);
		_bagModel = ModelManager.Get<BagModel>();
		_equipModel = ModelManager.Get<EquipModel>();
		_equipControl = ControlManager.Get<EquipControl>();
		_holyEquipControl = ControlManager.Get<HolyEquipControl>();
		_godMarkModel = ModelManager.Get<GodMarkModel>();
		_runeModel = ModelManager.Get<RuneModel>();

		InitToggle();
		InitPanel();
	}

	private void InitToggle()
	{
		// Parses the same constant 746 map as EquipComposeTypeView, so toggle j and big type j
		// refer to the same map entry.
		ConfigConstconfig ctl = ConfigManager.GetConfig<ConfigConstconfig>(746);
		string transfer_const = ctl.ConstList;
		Dictionary<string,string> mapType = StringUtil.ParseMapstrstr(transfer_const);
		int i = 0;
		var iter = mapType.GetEnumerator();
		List<string> typelist = new List<string>();
		while (iter.MoveNext())
		{
			string type = iter.Current.Key;
			typelist.Add(type);
			_toggleDatas.Add(i);
			i++;
		}

		_toggleRectTransform = UGUITools.GetComponent<RectTransform>(_go, "toggles/Viewport/Content");
		for (int j = 0; j < typelist.Count; j++)
		{
			// Toggle objects must already exist as btn0, btn1 … under the content root; one is
			// activated per map entry.
			GameObject go = UGUITools.Find(_go, "toggles/Viewport/Content/btn" + j);
			Util.SetActiveExt(go, true);
			var item = new NormalToggleView(OnBigTabClickHandler, go);
			item.SetColor(GlobalDefine.COLOR_BROWN, GlobalDefine.COLOR_BROWN);
			_toggleList.Add(item);
			item.value = typelist[j];
		}

		_equipComposeTypeView = new EquipComposeTypeView(Search(_go, "typeScroll"));
		
	}

	/// <summary>
	/// Maps a toggle index to the role level that unlocks it, read from a per-index constant. Index
	/// 0 and any index not listed return 0.
	/// </summary>
	int GetLevelLimit(int index)
	{
		int limit = 0;
		if (index == 4)
		{
			ConfigConstconfig m_ConfigConstconfig = ConfigManager.GetConfig<ConfigConstconfig>(1608);
			limit = (int)m_ConfigConstconfig.ConstValue;
		}
		else if (index == 5)
		{
			ConfigConstconfig m_ConfigConstconfig = ConfigManager.GetConfig<ConfigConstconfig>(25002);
			limit = (int)m_ConfigConstconfig.ConstValue;
		}
		else if (index == 1)
		{
			ConfigConstconfig ctl = ConfigManager.GetConfig<ConfigConstconfig>(4055);
			limit = (int)ctl.ConstValue;
		}
		else if (index == 3)
		{
			ConfigConstconfig ctl = ConfigManager.GetConfig<ConfigConstconfig>(28001);
			limit = (int)ctl.ConstValue;
		}
		else if (index == 2)
		{
			ConfigConstconfig ctl = ConfigManager.GetConfig<ConfigConstconfig>(856);
			limit = (int)ctl.ConstValue;
		}

		return limit;
	}

	/// <summary>
	/// Without bound materials the generic equip compose request is sent at once. Otherwise word
	/// 423 is shown in an alert, and the same request is sent from its callback with the selection
	/// read at that moment.
	/// </summary>
	private void PreComposeAction(bool hasBindMat)
	{
		if (!hasBindMat)
		{
			_equipControl.RequestEquipCompose(_equipComposeBaseData.ID, EquipComposeUtil.GetCurSelectEquipMatList());
			return;
		}

		string content = LanguageManager.GetWord(423);
		var wnd = ViewManager.Get<WndAlert>();
		wnd.Show(content, LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041), null,
			(obj) =>
			{
				_equipControl.RequestEquipCompose(_equipComposeBaseData.ID, EquipComposeUtil.GetCurSelectEquipMatList());
			});
	}

	private void InitPanel()
	{
		_contentPanel1 = Search(_go, "contentPanel1");
		_scrollRoot = Search(_contentPanel1, "scroll");
		_itemTemplateGo = Search(_scrollRoot, "item");
		// Rows are created as Compose_EquipPartItem, and a row click hands that item to
		// OnSelectEquipPartItem.
		_scrollView = new UISimpleScrollView(_scrollRoot, _itemTemplateGo, "Compose_EquipPartItem", 630, 300);
		_scrollView.SetDir(UIScrollViewScrollType.Vertical);
		_scrollView.SetItemClickCallBack(OnSelectEquipPartItem);
		_scrollView.SetSpacing(0, 10);

		_contentPanel2 = Search(_go, "contentPanel2");
		_matPanel = Search(_contentPanel2, "matPanel");
		_targetPanel = Search(_contentPanel2, "targetPanel");
		var targetGo = Search(_targetPanel, "iconCell");
		_tartetCell = new TemplateItemCell();
		_tartetCell.go = targetGo;
		
		_successText =Search<Text>(_targetPanel, "name");
		_infoBtn = Search<Button>(_contentPanel2, "btnInfo");
		// Shows help text for the current recipe's compose type; a type not listed here shows
		// nothing.
		_infoBtn.onClick.AddListener(() =>
		{
			if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_NormalCompose)
			{
				var toolTip = ViewManager.Get<WndTip>();
				toolTip.ShowNormal(LanguageManager.GetWord(418), 360f);
			}
			else if (_equipComposeBaseData.Type ==
			         EquipComposeUtil.ComposeType_JewelryCompose)
			{
				var toolTip = ViewManager.Get<WndTip>();
				toolTip.ShowNormal(
					LanguageManager.GetWord(420), 360f);
			}
			else if (_equipComposeBaseData.Type ==
			         EquipComposeUtil.ComposeType_GodEquipCompose)
			{
				var toolTip = ViewManager.Get<WndTip>();
				toolTip.ShowNormal(LanguageManager.GetWord(419), 360f);
			}
			else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_BigDipper)
			{
				var toolTip = ViewManager.Get<WndTip>();
				toolTip.ShowNormal(LanguageManager.GetWord(1702), 360f);
			}
			else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_HolyEquip)
			{
				var toolTip = ViewManager.Get<WndTip>();
				toolTip.ShowNormal(LanguageManager.GetWord(43003), 360f);
			}
			else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_CharmsCompose)
			{
				var toolTip = ViewManager.Get<WndTip>();
				toolTip.ShowNormal(LanguageManager.GetWord(5517), 360f);
			}
			else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_GodMarkCompose)
			{
				var toolTip = ViewManager.Get<WndTip>();
				toolTip.ShowNormal(LanguageManager.GetWord(28004), 360f);
			}
            else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_PetEquip)
            {
                var toolTip = ViewManager.Get<WndTip>();
                toolTip.ShowNormal(LanguageManager.GetWord(397), 360f);
            }
            else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_MountEquip)
            {
                var toolTip = ViewManager.Get<WndTip>();
                toolTip.ShowNormal(LanguageManager.GetWord(958), 360f);
            }
		});
		_composeBtn = Search<Button>(_contentPanel2, "btnOK");
		// Checks run in order and stop at the first failure: a recipe is chosen, the level rules
		// pass, and both material flags are set. Only then is bound-material use detected and the
		// request dispatched.
		_composeBtn.onClick.AddListener(() =>
		{
			if (_equipComposeBaseData == null)
			{
				QuickTips.ShowMsg(LanguageManager.GetWord(1000208));
				return;
			}
			
			if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_NormalCompose ||
			    _equipComposeBaseData.Type == EquipComposeUtil.ComposeType_JewelryCompose)
			{
				ConfigConstconfig ctl = null;
				// Normal and jewelry recipes need the level in constant 728 when the recipe is
				// 5-star red quality, and the level in constant 726 otherwise.
				if (_equipComposeBaseData.Star == 5 && _equipComposeBaseData.Quality == EquipUtil.Quality_Red)
				{
					ctl = ConfigManager.GetConfig<ConfigConstconfig>(728);
				}
				else
				{
					ctl = ConfigManager.GetConfig<ConfigConstconfig>(726);
				}
				
				int minLevelLimit = (int)ctl.ConstValue;
				int roleLevel = RoleControl.SelfData._level;
				if (roleLevel < minLevelLimit)
				{
					QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000209), minLevelLimit));
					return;
				}
			}

			if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_HolyEquip)
			{
				var ctl = ConfigManager.GetConfig<ConfigConstconfig>(25001);
				// Each row is [star, level]. The row whose first value equals Star + 1 gives the
				// required level, e.g. Star 2 matches a row starting with 3. If no row matches,
				// the requirement stays 0 and the check passes.
				List<List<int>> lv_conf = StringUtil.FormatStr2Int2D(ctl.ConstList);
				int needLvSF = 0;
				for (int i = 0; i < lv_conf.Count; i++)
				{
					if (lv_conf[i][0] == _equipComposeBaseData.Star + 1)
					{
						needLvSF = lv_conf[i][1];
						break;
					}
				}
				int roleLevel = RoleControl.SelfData._level;
				if(roleLevel < needLvSF)
				{
					QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000209), needLvSF));
					return;
				}
			}

			// Both flags are set by UpdateMat, so they reflect the last redraw of the material
			// panel.
			if (!_isNormalMatEnough)
			{
				QuickTips.ShowMsg(LanguageManager.GetWord(1000210));
				return;
			}

			if (!_isEquipMatEnough)
			{
				QuickTips.ShowMsg(LanguageManager.GetWord(1000211));
				return;
			}

			List<int> curList = EquipComposeUtil.GetCurSelectEquipMatList();
			// Stored for OnHandleComposeSuccessEffect, which runs after the selection has been
			// cleared.
			_equipMatNum = curList.Count;
			bool hasBindMat = false;
			List<List<int>> extraCostArray = _equipComposeBaseData.ExtraCost;
			// Any extra-cost item with a bound copy in the bag marks the compose as using bound
			// materials.
			if (extraCostArray != null)
			{
				for (int i = 0; i < extraCostArray.Count; i++)
				{
					if (BagModel.HasBindMatByItemId(extraCostArray[i][0], 1))
					{
						hasBindMat = true;
						break;
					}
				}
			}
			if (!hasBindMat)
			{
				// Otherwise each selected equipment material is checked by key in the bag room of
				// its compose type; room type 1 is kept for the remaining types. Star and charm
				// materials are skipped.
				List<int> curSelectEquipMatList = EquipComposeUtil.GetCurSelectEquipMatList();
				for (int i = 0; i < curSelectEquipMatList.Count; i++)
				{
					int type = 1;
					if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_HolyEquip)
					{
						type = 13;
					}
                    else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_BigDipper)
					{
						//星装背包目前没有绑定非绑定之分
						continue;
					}
					else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_GodMarkCompose)
					{
						type = 24;
					}
                    else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_PetEquip)
                    {
                        type = ModelConst.Room_Type_PetEquipBag;
                    }
                    else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_MountEquip)
                    {
                        type = ModelConst.Room_Type_MountEquipBag;
                    }
					else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_CharmsCompose)
					{
						//符篆背包目前没有绑定非绑定之分
						continue;
					}
					if (BagModel.IsBindMatBySlot(curSelectEquipMatList[i], type))
					{
						hasBindMat = true;
						break;
					}
				}
			}

            // Each compose type sends its request through its own model or controller. When bound
            // materials are involved, the request is sent only from the callback of the word 423
            // alert.
            if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_BigDipper)
            {
                string content = LanguageManager.GetWord(423);

                var model = ModelManager.Get<BigDipperModel>();

                if (!hasBindMat)
                {
                    model.RequestComposeEquip(_equipComposeBaseData.ID, EquipComposeUtil.GetCurSelectEquipMatList());
                }
                else
                {
                    ViewManager.Get<WndAlert>().Show(
                       content,
                       LanguageManager.GetWord(1000040),
                       LanguageManager.GetWord(1000041),
                       null,
                       obj => model.RequestComposeEquip(_equipComposeBaseData.ID, EquipComposeUtil.GetCurSelectEquipMatList()));
                }
            }
            else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_HolyEquip)
			{
				if (!hasBindMat)
				{
					_holyEquipControl.RequestHolyCompose(_equipComposeBaseData.ID, EquipComposeUtil.GetCurSelectEquipMatList());
				}
				else
				{
					string content = LanguageManager.GetWord(423);
					ViewManager.Get<WndAlert>().Show(
						content,
						LanguageManager.GetWord(1000040),
						LanguageManager.GetWord(1000041),
						null,
						obj => _holyEquipControl.RequestHolyCompose(_equipComposeBaseData.ID, EquipComposeUtil.GetCurSelectEquipMatList()));
				}
			}
			else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_GodMarkCompose)
			{
				if (!hasBindMat)
				{
					_godMarkModel.RequestComposeShenYin(_equipComposeBaseData.ID, EquipComposeUtil.GetCurSelectEquipMatList());
				}
				else
				{
					string content = LanguageManager.GetWord(423);
					ViewManager.Get<WndAlert>().Show(
						content,
						LanguageManager.GetWord(1000040),
						LanguageManager.GetWord(1000041),
						null,
						obj => _godMarkModel.RequestComposeShenYin(_equipComposeBaseData.ID, EquipComposeUtil.GetCurSelectEquipMatList()));
				}
			}
            else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_PetEquip)
            {
                string content = LanguageManager.GetWord(423);
                var model = ModelManager.Get<PetEquipModel>();

                if (!hasBindMat)
                {
                    model.OnMsgRequestPetEquipCompose(_equipComposeBaseData.ID, EquipComposeUtil.GetCurSelectEquipMatList());
                }
                else
                {
                    ViewManager.Get<WndAlert>().Show(
                       content,
                       LanguageManager.GetWord(1000040),
                       LanguageManager.GetWord(1000041),
                       null,
                       obj => model.OnMsgRequestPetEquipCompose(_equipComposeBaseData.ID, EquipComposeUtil.GetCurSelectEquipMatList()));
                }
            }
            else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_MountEquip)
            {
                string content = LanguageManager.GetWord(423);
                var model = ModelManager.Get<MountEquipModel>();

                if (!hasBindMat)
                {
                    model.OnMsgRequestMountEquipCompose(_equipComposeBaseData.ID, EquipComposeUtil.GetCurSelectEquipMatList());
                }
                else
                {
                    ViewManager.Get<WndAlert>().Show(
                       content,
                       LanguageManager.GetWord(1000040),
                       LanguageManager.GetWord(1000041),
                       null,
                       obj => model.OnMsgRequestMountEquipCompose(_equipComposeBaseData.ID, EquipComposeUtil.GetCurSelectEquipMatList()));
                }

            }
			else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_CharmsCompose)
			{
				if (!hasBindMat)
				{
					_runeModel.RequestRuneCompose(_equipComposeBaseData.ID, EquipComposeUtil.GetCurSelectEquipMatList());
				}
				else
				{
					string content = LanguageManager.GetWord(423);
					ViewManager.Get<WndAlert>().Show(
						content,
						LanguageManager.GetWord(1000040),
						LanguageManager.GetWord(1000041),
						null,
						obj => _runeModel.RequestRuneCompose(_equipComposeBaseData.ID, EquipComposeUtil.GetCurSelectEquipMatList()));
				}
			}
			else
			{
				// For normal compose, when ItemUtil.IsSexOK passes and IsCareerOK fails for the
				// result item, an alert with word 431 comes first and its callback continues with
				// PreComposeAction.
				if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_NormalCompose)
				{
					var item_conf = ConfigManager.GetConfig<ConfigItemequip>(_equipComposeBaseData.SuccessId);
					if (ItemUtil.IsSexOK(item_conf) && !ItemUtil.IsCareerOK(item_conf))
					{
						string content = LanguageManager.GetWord(431);
						ViewManager.Get<WndAlert>().Show(
							content,
							LanguageManager.GetWord(1000040),
							LanguageManager.GetWord(1000041),
							null,
							(tempObj) => PreComposeAction(hasBindMat));
					}
					else
					{
						PreComposeAction(hasBindMat);
					}
				}
				else
				{
					PreComposeAction(hasBindMat);
				}
			}
		});
		_oneKeyBtn = Search<Button>(_contentPanel2, "btnOneKey");
		_oneKeyBtn.onClick.AddListener(() =>
		{
			// Tops the selection up to the recipe's maximum while skipping candidates already
			// selected, e.g. a maximum of 4 with 1 chosen picks up to 3 more. Fewer are added when
			// candidates run out, and none when the selection is already full.
			List<List<int>> successRateArray = _equipComposeBaseData.SuccessRate;
			int maxEquipMatNum = EquipComposeUtil.GetEquipMatMaxNum(successRateArray);
			int curSelectEquipMatNum = EquipComposeUtil.GetCurSelectEquipMatList().Count;
			int oneKeyNum = maxEquipMatNum - curSelectEquipMatNum;
			if (oneKeyNum > 0)
			{
				List<ItemEquipInfo> list = null;
				List<ItemEquipInfo> itemList = null;
				// Star and charm candidates are keyed by uid and the other packs by bag slot,
				// matching how UpdateMat looks each selected entry up.
				if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_BigDipper)
				{
					list = EquipComposeUtil.GetStarsEquipsBy(_equipComposeBaseData.Career, _equipComposeBaseData.Sex, _equipComposeBaseData.Star, _equipComposeBaseData.Quality, _equipComposeBaseData.MaterialPart, _equipComposeBaseData.Bind);

					// An empty candidate list stops with a message and skips the redraw below.
					if (list == null || list.Count <= 0)
					{
						QuickTips.ShowMsg(LanguageManager.GetWord(1000212));
						return;
					}

					itemList = list.FindAll(o => !EquipComposeUtil.GetCurSelectEquipMatList().Contains(o.uid));
					for (int i = 0; i < oneKeyNum; i++)
					{
						if (i < itemList.Count)
						{
							EquipComposeUtil.SelectEquipMat(itemList[i].uid);
						}
					}

				}
                else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_HolyEquip)
				{
					list = EquipComposeUtil.GetHolyEquipsBy(_equipComposeBaseData.Career, _equipComposeBaseData.Sex, _equipComposeBaseData.Star, _equipComposeBaseData.Quality, _equipComposeBaseData.MaterialPart, _equipComposeBaseData.Bind);

					if (list == null || list.Count <= 0)
					{
						QuickTips.ShowMsg("圣装背包中无满足条件的装备");
						return;
					}

					itemList = list.FindAll(o => !EquipComposeUtil.GetCurSelectEquipMatList().Contains(o.slot));
					for(int i = 0; i < oneKeyNum; i++)
					{
						if(i < itemList.Count)
						{
							EquipComposeUtil.SelectEquipMat(itemList[i].slot);
						}
					}
				}
				else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_GodMarkCompose)
				{
					list = EquipComposeUtil.GetGodMarkEquipsBy(_equipComposeBaseData.Career, _equipComposeBaseData.Sex, _equipComposeBaseData.Star, _equipComposeBaseData.Quality, _equipComposeBaseData.MaterialPart, _equipComposeBaseData.Bind);

					if (list == null || list.Count <= 0)
					{
						QuickTips.ShowMsg("神印背包中无满足条件的神印");
						return;
					}

					itemList = list.FindAll(o => !EquipComposeUtil.GetCurSelectEquipMatList().Contains(o.slot));
					for (int i = 0; i < oneKeyNum; i++)
					{
						if (i < itemList.Count)
						{
							EquipComposeUtil.SelectEquipMat(itemList[i].slot);
						}
					}
				}
                else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_PetEquip)
                {
                    list = EquipComposeUtil.GetPetEquipsBy(_equipComposeBaseData.Career, _equipComposeBaseData.Sex, _equipComposeBaseData.Star,
                        _equipComposeBaseData.Quality, _equipComposeBaseData.MaterialPart, _equipComposeBaseData.Bind);

                    if (list == null || list.Count <= 0)
                    {
                        QuickTips.ShowMsg("宠物装备背包中无满足条件的装备");
                        return;
                    }

                    itemList = list.FindAll(o => !EquipComposeUtil.GetCurSelectEquipMatList().Contains(o.slot));
                    for (int i = 0; i < oneKeyNum; i++)
                    {
                        if (i < itemList.Count)
                        {
                            EquipComposeUtil.SelectEquipMat(itemList[i].slot);
                        }
                    }
                }
                else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_MountEquip)
                {
                    list = EquipComposeUtil.GetMountEquipsBy(_equipComposeBaseData.Career, _equipComposeBaseData.Sex, _equipComposeBaseData.Star,
                        _equipComposeBaseData.Quality, _equipComposeBaseData.MaterialPart, _equipComposeBaseData.Bind);

                    if (list == null || list.Count <= 0)
                    {
                        QuickTips.ShowMsg("坐骑装备背包中无满足条件的装备");
                        return;
                    }

                    itemList = list.FindAll(o => !EquipComposeUtil.GetCurSelectEquipMatList().Contains(o.slot));
                    for (int i = 0; i < oneKeyNum; i++)
                    {
                        if (i < itemList.Count)
                        {
                            EquipComposeUtil.SelectEquipMat(itemList[i].slot);
                        }
                    }
                }
				else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_CharmsCompose)
				{
					var list_rune = EquipComposeUtil.GetCharmsEquipsBy(_equipComposeBaseData.Quality, _equipComposeBaseData.MaterialPart);

					if (list_rune == null || list_rune.Count <= 0)
					{
						QuickTips.ShowMsg("符篆背包中无满足条件的物品");
						return;
					}

					var itemList_rune = list_rune.FindAll(o => !EquipComposeUtil.GetCurSelectEquipMatList().Contains(o.uid));
					for (int i = 0; i < oneKeyNum; i++)
					{
						if (i < itemList_rune.Count)
						{
							EquipComposeUtil.SelectEquipMat(itemList_rune[i].uid);
						}
					}
				}
				else
				{
					list = EquipComposeUtil.GetPackEquipsBy(_equipComposeBaseData.Career, _equipComposeBaseData.Sex, _equipComposeBaseData.Rank, _equipComposeBaseData.Star, _equipComposeBaseData.Quality, _equipComposeBaseData.MaterialPart, _equipComposeBaseData.Bind);

					if (list == null || list.Count <= 0)
					{
						QuickTips.ShowMsg(LanguageManager.GetWord(1000213));
						return;
					}

					itemList = list.FindAll(o => !EquipComposeUtil.GetCurSelectEquipMatList().Contains(o.slot));
					for (int i = 0; i < oneKeyNum; i++)
					{
						if (i < itemList.Count)
						{
							EquipComposeUtil.SelectEquipMat(itemList[i].slot);
						}
					}
				}
			}

			// Redraws the slots so they show the selection as it now stands.
			UpdateMat();
		});

		// Slot objects must exist under matPanel as item100 and item1 to item5.
		_normalMatList = new List<Compose_EquipMatItem>();
		_normalMatList.Add(new Compose_EquipMatItem(Search(_matPanel, "item100")));
		
		_equipMatList = new List<Compose_EquipMatItem>();
		for(int i = 0; i < 5; i++)
		{
			GameObject itemGo = Search(_matPanel, string.Format("item{0}", i + 1));
			Compose_EquipMatItem equipMatItem = new Compose_EquipMatItem(itemGo);
			_equipMatList.Add(equipMatItem);
		}
	}
	
	/// <summary>
	/// Runs on OnEquipComposeSelectSubClass and first clears any previous material selection. The
	/// six special compose kinds have no part list: they go straight to the compose panel using the
	/// subcategory's own one-based Part, so Part 2 becomes index 1, with career 0. Other kinds show
	/// contentPanel1 with one row per PartTypes entry.
	/// </summary>
	private void SetEquipPartData(object obj)
	{
		var data = obj as ConfigEquipcomposetype;
		if (data == null) return;
			
		EquipComposeUtil.ClearSelectEquipMat();

		if (data.Relation == EquipComposeUtil.ComposeType_BigDipper)
		{
			_equipComposeTypeData = data;
			SelectEquipPartItem(data.Part - 1);
            UpdateMat();
			return;
		}
		else if (data.Relation == EquipComposeUtil.ComposeType_HolyEquip)
		{
			_equipComposeTypeData = data;
			SelectEquipPartItem(data.Part - 1);
			UpdateMat();
			return;
		}
		else if (data.Relation == EquipComposeUtil.ComposeType_GodMarkCompose)
		{
			_equipComposeTypeData = data;
			SelectEquipPartItem(data.Part - 1);
			UpdateMat();
			return;
		}
        else if (data.Relation == EquipComposeUtil.ComposeType_PetEquip)
        {
            _equipComposeTypeData = data;
            SelectEquipPartItem(data.Part - 1);
            UpdateMat();
            return;
        }
        else if(data.Relation == EquipComposeUtil.ComposeType_MountEquip)
        {
            _equipComposeTypeData = data;
            SelectEquipPartItem(data.Part - 1);
            UpdateMat();
            return;
        }
		else if (data.Relation == EquipComposeUtil.ComposeType_CharmsCompose)
		{
			_equipComposeTypeData = data;
			SelectEquipPartItem(data.Part - 1);
			UpdateMat();
			return;
		}

		Util.SetActiveExt(_contentPanel1, true);
		Util.SetActiveExt(_contentPanel2, false);
		
		_equipComposeTypeData = data;
		var list = data.PartTypes;
		_scrollView.SetDatas(list.Cast<object>().ToList());
	}

	/// <summary>
	/// Both steps read _equipComposeBaseData, so a recipe must already be chosen.
	/// </summary>
	private void SetComposeData()
	{
		UpdateMat();
		UpdateTarget();
	}

    /// <summary>
    /// 刷新合成材料
    /// </summary>
    private void UpdateMat(object obj = null)
    {
        List<int> curList = EquipComposeUtil.GetCurSelectEquipMatList();

        // Also runs on every bag update and selection change; before a recipe is chosen it returns
        // without drawing.
        if (_equipComposeBaseData == null) return;

        //合成公式中指明的材料信息
        List<List<int>> successRateArray = _equipComposeBaseData.SuccessRate;
        int equipMatMaxNum = EquipComposeUtil.GetEquipMatMaxNum(successRateArray);
        int equipMatMinNum = EquipComposeUtil.GetEquipMatMinNum(successRateArray);
       
        //初始化没有使用的界面
        for (int i = equipMatMaxNum; i < _equipMatList.Count; i++)
        {
            _equipMatList[i].SetLockState();
        }

        // The first max slots start in add state, and the loop below overwrites one slot per
        // selected material. E.g. a maximum of 3 with 2 selected leaves slots 0 and 1 filled, slot
        // 2 in add state and slots 3 and 4 locked.
        for (int i = 0; i < equipMatMaxNum; i++)
        {
            _equipMatList[i].SetAddState();
        }

        //刷新界面
        for (int i = 0; i < curList.Count; i++)
        {
            if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_BigDipper)
            {
                var model = ModelManager.Get<BigDipperModel>();
                // A star item not found by uid, or a charm uid missing from the rune dictionary,
                // leaves its slot in add state.
                if (model != null)
                {
                    var item = model.ItemHelper.GetItem(curList[i]);

                    if (item != null)
                    {

                        var itemInfo = item.ItemInfom;
                        // Equipment materials count as one each, and the key passed here is what a
                        // click on the slot later removes from the selection.
                        _equipMatList[i].SetData(itemInfo.templateId, 1, itemInfo.uid, itemInfo.isBind);
                    }
                }
            }
            else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_HolyEquip)
            {
                var itemInfo = _bagModel.HolyPack.GetItem(curList[i]);
                _equipMatList[i].SetData(itemInfo.templateId, 1, itemInfo.slot, itemInfo.isBind);
            }
			else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_CharmsCompose)
			{
				var dic = ModelManager.Get<RuneModel>().getRuneItemInfoDic;
				if (dic.ContainsKey(curList[i]))
				{
					var itemInfo = ModelManager.Get<RuneModel>().getRuneItemInfoDic[curList[i]];
					int itemId = itemInfo.runeCfg.ItemId;
					_equipMatList[i].SetData(itemId, 1, itemInfo.uid, false);
				}
			}
			else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_GodMarkCompose)
			{
				var itemInfo = _bagModel.GodMarkPack.GetItem(curList[i]);
				_equipMatList[i].SetData(itemInfo.templateId, 1, itemInfo.slot, itemInfo.isBind);
			}
            else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_PetEquip)
            {
                var itemInfo = _bagModel.PetEquipPack.GetItem(curList[i]);
                _equipMatList[i].SetData(itemInfo.templateId, 1, itemInfo.slot, itemInfo.isBind);
            }
            else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_MountEquip)
            {
                var itemInfo = _bagModel.MountEquipPack.GetItem(curList[i]);
                _equipMatList[i].SetData(itemInfo.templateId, 1, itemInfo.slot, itemInfo.isBind);
            }
			else
			{
				var itemInfo = _bagModel.Pack.GetItem(curList[i]);
				_equipMatList[i].SetData(itemInfo.templateId, 1, itemInfo.slot, itemInfo.isBind);
			}
		}

        //成功概率
        int curSuccessRate = EquipComposeUtil.GetComposeSuccessRate(successRateArray, curList.Count);
        // The rate comes from SuccessRate for the number of equipment materials chosen, so it
        // rises or falls as slots are filled or cleared.
        _successText.text = string.Format(LanguageManager.GetWord(1000214), curSuccessRate);

        // Compose is allowed once at least the recipe's minimum count is chosen.
        _isEquipMatEnough = curList.Count >= equipMatMinNum;

        //额外材料
        List<List<int>> extraCostArray = _equipComposeBaseData.ExtraCost;
        // Extra-cost entries are [itemId, count]; any entry reported as short blocks compose.
        List<int> notEnoughArray = _equipModel.CheckMatEngouch(extraCostArray);
        _isNormalMatEnough = notEnoughArray.Count <= 0;

        for (int i = 0; i < _normalMatList.Count; i++)
        {
            _normalMatList[i].SetLockState();
        }

        if (extraCostArray != null)
        {
            // Only the first extra-cost entry is drawn, which fits the single normal slot.
            for (int i = 0; i < extraCostArray.Count; i++)
            {
                _normalMatList[i].SetData(extraCostArray[i][0], extraCostArray[i][1], -1, BagModel.HasBindMatByItemId(extraCostArray[i][0], 1));
                break;
            }
        }

    }

    /// <summary>
    /// Handles EquipComposeUpdate: the selection is emptied and both the materials and the target
    /// are redrawn.
    /// </summary>
    private void UpdateComposeSuccess(object obj)
	{
		EquipComposeUtil.ClearSelectEquipMat();
		SetComposeData();
	}

	/// <summary>
	/// Also handles EquipComposeUpdate, with an EquipComposeInfo payload. It plays the background
	/// effect, then an energy effect named from whether the recipe has extra cost and from
	/// _equipMatNum, e.g. extra cost with 3 materials gives the _energy_1_3fen prefab. 1.3 seconds
	/// after the energy effect is ready, the result message is shown and the effect object is
	/// hidden.
	/// </summary>
	private void OnHandleComposeSuccessEffect(object obj)
	{
		//先显示背景特效
		string bgPath = string.Format("EquipCompose/contentPanel2/base/bg3");
		EffectUtil.ShowEffect<WndBag>(ViewManager.Get<WndBag>(), "sfx/prefabs/ui_equip_compose_itemfence_01", bgPath, Vector2.zero);
		
		//再播放材料能量特效
		int hasExtra = (_equipComposeBaseData.ExtraCost == null) ? 0 : (_equipComposeBaseData.ExtraCost.Count > 0 ? 1 : 0);
		EffectUtil.ShowEffect<WndBag>(ViewManager.Get<WndBag>(), string.Format("sfx/prefabs/ui_equip_compose_energy_{0}_{1}fen", hasExtra, _equipMatNum), bgPath, _effectPos, (g) =>
		{
			Timer.StartTimeOut(1.3f, (w) =>
			{
				var model = obj as EquipComposeInfo;
				string itemName = "";
				ConfigEquipcompose node = ConfigManager.GetConfig<ConfigEquipcompose>(model.compose_id);
				// Result 1 names the success item and any other result names the failure item. An
				// id of 0 leaves the name empty, and a failure then shows the general word
				// 1000217.
				int id = model.result == 1 ? node.SuccessId : node.FailedId;
				if (id != 0)
				{
					// The config table for the name depends on the compose type: charms use rune
					// configs, and unlisted types fall back to equip configs.
					if (_equipComposeBaseData != null && _equipComposeBaseData.Type == EquipComposeUtil.ComposeType_BigDipper)
					{
						var item_s = ConfigManager.GetConfig<ConfigItemstarsequip>(id);
						itemName = item_s.ItemName;
					}
					else if (_equipComposeBaseData != null && _equipComposeBaseData.Type ==
					         EquipComposeUtil.ComposeType_HolyEquip)
					{
						var item_s = ConfigManager.GetConfig<ConfigItemholyequip>(id);
						itemName = item_s.ItemName;
					}
					else if (_equipComposeBaseData != null && _equipComposeBaseData.Type ==
					         EquipComposeUtil.ComposeType_GodMarkCompose)
					{
						var item_s = ConfigManager.GetConfig<ConfigItemgodmark>(id);
						itemName = item_s.ItemName;
					}
                    else if (_equipComposeBaseData != null && _equipComposeBaseData.Type == EquipComposeUtil.ComposeType_PetEquip)
                    {
                        var item_s = ConfigManager.GetConfig<ConfigItempetequip>(id);
                        itemName = item_s.ItemName;
                    }
                    else if (_equipComposeBaseData != null && _equipComposeBaseData.Type == EquipComposeUtil.ComposeType_MountEquip)
                    {
                        var item_s = ConfigManager.GetConfig<ConfigItemmountequip>(id);
                        itemName = item_s.ItemName;
                    }
					else if (_equipComposeBaseData != null && _equipComposeBaseData.Type == EquipComposeUtil.ComposeType_CharmsCompose)
					{
						var item_s = ConfigManager.GetConfig<ConfigRune>(id);
						itemName = item_s.Name;
					}
                    else
					{
						var item_s = ConfigManager.GetConfig<ConfigItemequip>(id);
						itemName = item_s.ItemName;
					}
				}

				if (model.result == 1)
				{
					QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000215), itemName));
				}
				else
				{
					if (id != 0)
					{
						QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000216), itemName));
					}
					else
					{
						QuickTips.ShowMsg(LanguageManager.GetWord(1000217));
					}
				}

				Util.SetActiveExt(g, false);
			});
		});
	}

	/// <summary>
	/// Charm recipes store a rune id as SuccessId, so the rune's ItemId is displayed; other types
	/// use SuccessId directly as the item template.
	/// </summary>
	private void UpdateTarget()
	{
		if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_CharmsCompose)
		{
			var item_conf = ConfigManager.GetConfig<ConfigRune>(_equipComposeBaseData.SuccessId);
			_tartetCell.fakeQulity = -1;
			_tartetCell.templateId = item_conf.ItemId;
		}
		else
		{
			_tartetCell.fakeQulity = -1;
			_tartetCell.templateId = _equipComposeBaseData.SuccessId;
		}
	}

	/// <summary>
	/// Receives the clicked Compose_EquipPartItem. It hides any running compose effect and clears
	/// the selection before switching parts.
	/// </summary>
	private void OnSelectEquipPartItem(object data)
	{
		EffectUtil.HideEffect<WndBag>(ViewManager.Get<WndBag>());
		
		EquipComposeUtil.ClearSelectEquipMat();
		var item = data as Compose_EquipPartItem;
		var equipPart = item.GetEquipPart();
		var equipCareer = item.GetEquipCareer();
		SelectEquipPartItem(equipPart, equipCareer);
	}

	/// <summary>
	/// Swaps to contentPanel2 and resolves the recipe from subcategory, part and career. Storing
	/// the recipe in EquipComposeUtil lets the material slots' add button read the same recipe.
	/// </summary>
	private void SelectEquipPartItem(int equipPart, int equipCareer = 0)
	{
		Util.SetActiveExt(_contentPanel1, false);
		Util.SetActiveExt(_contentPanel2, true);

		_equipComposeBaseData = EquipComposeUtil.GetComposeBaseDataBy(_equipComposeTypeData.ID, equipPart, equipCareer);
		EquipComposeUtil.SetCurSelectEquipComposeBaseData(_equipComposeBaseData);
		SetComposeData();
	}

	private void HandleTanChange(int tab = 0)
	{
		// Out-of-range tabs fall back to 0, e.g. 7 with five toggles and -1 both select toggle 0.
		if (tab >= _toggleList.Count) tab = 0;
		else if (tab < 0) tab = 0;
		OnBigTabClickHandler(_toggleList[tab]);
	}

	/// <summary>
	/// Hides toggles whose unlock level is not reached and sizes the content to the visible count
	/// at 133 each, e.g. 4 unlocked gives 532 by 60.
	/// </summary>
	private void HandleTabState()
	{
		int count = 0;
		int level = RoleControl.SelfData._level;
		for (var i = 0; i < _toggleList.Count; i++)
		{
			int lv_limit = GetLevelLimit(i);
			var unlocked = level >= lv_limit;
			Util.SetActiveExt(_toggleList[i].gameObject, unlocked);
			if (unlocked)
			{
				count++;
			}
		}
		_toggleRectTransform.sizeDelta = new Vector2(count * 133, 60);
	}

	private bool _isNormalMatEnough;
	private bool _isEquipMatEnough;
	/// <summary>
	/// Compose type id to preselect on the next tab switch; 0 means none.
	/// </summary>
	private int _composeTypeId;
	
	/// <summary>
	/// EquipComposeUpdate has two handlers. One resets the selection and the other shows the result
	/// from the stored _equipMatNum, so the effect does not depend on the cleared list.
	/// </summary>
	public void AddListener()
	{
		EventManager.Regist(EventEnum.bagUpdate, UpdateMat);
		EventManager.Regist(EventEnum.OnEquipComposeSelectSubClass, SetEquipPartData);
		EventManager.Regist(EventEnum.OnEquipComposeSelectEquipMat, UpdateMat);
		EventManager.Regist(EventEnum.EquipComposeUpdate, UpdateComposeSuccess);
		EventManager.Regist(EventEnum.EquipComposeUpdate, OnHandleComposeSuccessEffect);
	}

	public void RemoveListener()
	{
		EventManager.UnRegist(EventEnum.bagUpdate, UpdateMat);
		EventManager.UnRegist(EventEnum.OnEquipComposeSelectSubClass, SetEquipPartData);
		EventManager.UnRegist(EventEnum.OnEquipComposeSelectEquipMat, UpdateMat);
		EventManager.UnRegist(EventEnum.EquipComposeUpdate, UpdateComposeSuccess);
		EventManager.UnRegist(EventEnum.EquipComposeUpdate, OnHandleComposeSuccessEffect);
	}

	public void Show(int bigTab = 0,int composeTypeId = 0)
	{
		if (_isShow) return;
		// Listeners must be added before the tab switch so that the subcategory event raised by a
		// preselection reaches SetEquipPartData.
		AddListener();
		_isShow = true;
		_go.SetActive(true);
		_composeTypeId = composeTypeId;
		HandleTanChange(bigTab);
		HandleTabState();
	}

	public void Hide()
	{
		// Clearing _curToggle lets the same tab be chosen again on the next Show, because
		// OnBigTabClickHandler ignores a click on the current toggle.
		if (!_isShow) return;
		RemoveListener();
		_isShow = false;
		_go.SetActive(false);
		_equipComposeTypeView.Hide();

		if (_curToggle != null)
		{
			_curToggle.IsOn = false;
			_curToggle = null;
		}

		EffectUtil.HideEffect<WndBag>(ViewManager.Get<WndBag>());
	}

	public bool IsVibile()
	{
		return Util.IsActive(_go);
	}

	/// <summary>
	/// Only disposes the type view and drops the slot references; the listeners are removed in
	/// Hide.
	/// </summary>
	public void Dispose()
	{
		_equipComposeTypeView.OnDispose();
		_normalMatList.Clear();
		_equipMatList.Clear();
	}
}
