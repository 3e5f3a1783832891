/*
 * Shows the items that can fill one enchanting slot of a pet equipment part, and acts on the one
 * the player taps. SetParam stores the part and slot index, and OnShow then calls Refresh, which
 * asks PetEquipModel for the matching items and loads them into a scroll view of
 * PetEquipEnchantingOperate_item rows. When nothing matches, one null entry is added, and that row
 * is drawn as a hint pointing to where the item can be obtained. Rendering that hint row reads the
 * slot index back from this window through GetHoldIndex, so SetParam must run before the rows are
 * filled. Tapping a real item sends the attach request; tapping the hint opens another window. The
 * window closes in both cases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class WndPetNewEquipEnchantingOperate : WndBase
{
    private Text _titleText;
    private Button _closeBtn;

    private GameObject _scrollRoot;
    private GameObject _templateGo;

    private UIScrollView _scrollView;

    private PetEquipModel _petEquipModel;

    /// <summary>
    /// Equipment part. It is passed to the list query and, cast to uint, to the attach request.
    /// OnHide resets it to 0.
    /// </summary>
    private int _equipPart;

    /// <summary>
    /// Slot index. Rows read it through GetHoldIndex to index ConfigPetequipinlay.ItemList and
    /// _languages. In the hint click, the value 2 picks the gamble path and any other value picks
    /// the world-boss path.
    /// </summary>
    private int _index;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;
        _petEquipModel = ModelManager.Get<PetEquipModel>();
    }

    protected override void InitUI()
    {
        _titleText = this.GetComponent<Text>("title");
        _closeBtn = this.GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(delegate
        {
            IsVisible = false;
        });

        _scrollRoot = UGUITools.Find(_go, "scroll");
        _templateGo = UGUITools.Find(_go, "scroll/item");
        // The template stays hidden so that only the rows built from it are visible.
        _templateGo.SetActive(false);

        // The string matches the row class declared below in this file.
        _scrollView = new UIScrollView(_scrollRoot, _templateGo, "PetEquipEnchantingOperate_item", 280, 315);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        _scrollView.SetItemClickCallBack(OnSelectStoneItem);
    }

    /// <summary>
    /// Rows with data send the attach request for the stored part and slot. The null hint row
    /// instead navigates to an acquisition window chosen by _index.
    /// </summary>
    private void OnSelectStoneItem(object obj)
    {
        PetEquipEnchantingOperate_item item = obj as PetEquipEnchantingOperate_item;
        ItemInfo itemInfo = item.GetDynamicData();

        // A null here means the clicked row is the placeholder that Refresh adds when the list is
        // empty.
        if (itemInfo != null)
        {
            _petEquipModel.OnMsgRequestPetEquipAttachGhost((uint)_equipPart, _index);
            IsVisible = false;
        }
        else
        {
            if (_index != 2)
            {
                UIManager.Instance.GetWndIntance<WndWorldBoss>().Show(0, 0);
            }
            else
            {
                // The required level comes from the config entry. For example, a Level of 40 with
                // a player at level 35 shows the tip with 40 in it and opens no window.
                ConfigDraw config = ConfigManager.GetConfig<ConfigDraw>(3);
                int  level = config.Level;
                if (RoleControl.SelfData._level >= level)
                {
                    ViewManager.Get<WndGamble>().Show(3);
                }
                else
                {
                    QuickTips.ShowMsg(string.Format("等级不足{0}级", level));
                }
            }
            // The window closes after every hint-row path, including when the level is too low.
            IsVisible = false;
        }
    }

    /// <summary>
    /// The model's list is cast to object because SetDatas takes a list of object. If the list is
    /// empty, one null is appended so the view still shows a single row, which the row class draws
    /// as the acquisition hint.
    /// </summary>
    private void Refresh()
    {
        List<ItemInfo> list = null;
        list = _petEquipModel.GetPackPetEquipEnchantingList(_equipPart, _index);
        if (list.Count > 0)
        {
            _scrollView.SetDatas(list.Cast<object>().ToList(), false, false);
        }
        else
        {
            list.Add(null);
            _scrollView.SetDatas(list.Cast<object>().ToList(), false, false);
        }
        _titleText.text = "点击操作";
    }

    /// <summary>
    /// Each parameter is unboxed with an (int) cast, so it must be a boxed int; a boxed uint or
    /// long throws InvalidCastException. With fewer than two parameters, both values stay 0.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        _equipPart = 0;
        _index = 0;
        if (paramlist.Length >= 2)
        {
            _equipPart = (int)paramlist[0];
            _index = (int)paramlist[1];
        }
    }

    /// <summary>
    /// Refresh uses the part and index that SetParam stored before this call.
    /// </summary>
    protected override void OnShow()
    {
        Refresh();
    }

    /// <summary>
    /// After hiding, GetHoldIndex and GetCurEquipPart return 0 until the next SetParam.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        _equipPart = 0;
        _index = 0;
    }


    public int GetCurEquipPart()
    {
        return _equipPart;
    }

    /// <summary>
    /// Rows call this while they are being filled, so the value must already be set for the current
    /// showing.
    /// </summary>
    public int GetHoldIndex()
    {
        return _index;
    }


    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    public override void Dispose()
    {
        base.Dispose();
        _scrollView.Dispose();
    }
}

/// <summary>
/// One scroll row. It shows the attribute panel when it has an item, and the operate panel when it
/// holds the null placeholder.
/// </summary>
public class PetEquipEnchantingOperate_item : UIScrollItem
{
    private TemplateItemCell _cell;

    private Text _operText;
    private Text _stateText;

    private GameObject _operatePanel;

    private GameObject _attributePanel;
    private Text _itemNameText;
    private Text _attribute;

    /// <summary>
    /// Null for the placeholder row. The window's click handler reads it through GetDynamicData to
    /// tell the two kinds of row apart.
    /// </summary>
    private ItemInfo _dynamicData;

    /// <summary>
    /// Language word ids indexed by the window's slot index. That index must be between 0 and 3, or
    /// the lookup throws ArgumentOutOfRangeException.
    /// </summary>
    private List<int> _languages = new List<int>
    {
        393,
        394,
        395,
        396
    } ;

    public PetEquipEnchantingOperate_item(GameObject go) : base(go)
    {
        GameObject itemGo = Search(_root, "CommonItemCell");
        _cell = new TemplateItemCell();
        _cell.go = itemGo;

        _operatePanel = Search(_root, "operaPanel");
        _operText = this.Search<Text>(_operatePanel, "name");
        _stateText = this.Search<Text>(_operatePanel, "state");

        _attributePanel = Search(_root, "attributePanel");
        // A single text under the attribute panel receives every attribute line.
        _attribute = this.Search<Text>(_attributePanel, string.Format("item{0}", 1));
        _itemNameText = this.Search<Text>(_attributePanel, "itemName");
    }

    public override void SetData(System.Object data)
    {
        base.SetData(data);
        // The "as" cast turns both null and any non-ItemInfo data into null, and both are drawn as
        // the placeholder.
        _dynamicData = data as ItemInfo;
        if (_dynamicData != null)
        {
            Util.SetActiveExt(_operatePanel, false);
            Util.SetActiveExt(_attributePanel, true);
            _cell.templateId = _dynamicData.templateId;
            _cell.SetText(_dynamicData.count.ToString());

            // The key is templateId * 100 + level, so this reads the level-1 entry. For example,
            // template 5012 gives key 501201.
            ConfigPetcuilinglevel tempInfo = ConfigManager.GetConfig<ConfigPetcuilinglevel>((_dynamicData.templateId * 100) + 1);
            if (tempInfo != null)
            {
                ConfigPetcuilinglevel configPetEquip = tempInfo;
                List<List<int>> attriList = configPetEquip.AttriList;

                string nameStr = string.Format("<color=#9d6242>{0}</color>", _cell.template.ItemName);

                _itemNameText.text = nameStr;
                Util.SetActiveExt(_attributePanel, true);
                Util.SetActiveExt(_operatePanel, false);

                StringBuilder attrSB = new StringBuilder();
                // Each AttriList entry is an [attribute id, raw value] pair, and each pair becomes
                // one "name：value" line. For example, [[1,500],[3,20]] gives two lines, each
                // ending in a newline.
                for (int i = 0; i < attriList.Count; i++)
                {
                    attrSB.Append(string.Format("{0}：{1}", AttriUtil.GetAttriNameById(attriList[i][0]), AttriUtil.GetAttriValue(attriList[i][0], attriList[i][1])));
                    attrSB.Append("\n");
                }

                _attribute.text =  attrSB.ToString();
            }
        }
        else
        {
            Util.SetActiveExt(_operatePanel, true);
            Util.SetActiveExt(_attributePanel, false);
            // The slot index comes from the window instance, not from the row's data.
            int _holdIndex = ViewManager.Get<WndPetNewEquipEnchantingOperate>().GetHoldIndex();
            // This uses the static selected part from PetUtil, not the window's _equipPart. Config
            // ids are offset by one, so part 0 reads config 1.
            int selectIndex = PetUtil.Select_Pet_Equip_Enchanting_Part;

            // The hint shows the item configured for this slot, with an empty count text.
            int itemId = ConfigManager.GetConfig<ConfigPetequipinlay>(selectIndex + 1).ItemList[_holdIndex];
            _cell.templateId = itemId;
            _cell.SetText(string.Empty);

            _operText.text = "前往玩法获取";

            _stateText.text = LanguageManager.GetWord(_languages[_holdIndex]);
            _stateText.color = ColorUtil.HtmlColorToUnityColor("#63899d");
        }
    }

    public ItemInfo GetDynamicData()
    {
        return _dynamicData;
    }

    public override void Dispose()
    {
    }
}
