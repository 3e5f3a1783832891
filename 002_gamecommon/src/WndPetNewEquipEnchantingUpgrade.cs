/*
 * Shows the upgrade of one enchantment attached to a pet equipment part, comparing its current
 * level with the next. SetParam takes the part and a PetEquipGridGhost. OnShow then runs
 * UpdateBagInfo, which reads the next-level config to show the owned count against the cost and to
 * set notEnough, and UpdateStoneInfo, which fills two display items with the current and next
 * level. The upgrade button uses the notEnough value from the last OnShow to block the request or
 * send it. Level configs are looked up by item_id * 100 + lv.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndPetNewEquipEnchantingUpgrade : WndBase
{
    private Button _closeBtn;

    private GameObject _stonePanel;

    /// <summary>
    /// Two entries, filled from item1 and item2. Index 0 shows the current level and index 1 shows
    /// the next.
    /// </summary>
    private List<PetNewEquipEnchantingUpgrade_Item> _enchantingList = new List<PetNewEquipEnchantingUpgrade_Item>();

    private TemplateItemCell _useItemCell;

    private Button _upgradeBtn;
    /// <summary>
    /// Shown only when the owned count covers the next level's cost.
    /// </summary>
    private GameObject _tipGo;

    private int _equiPart;
    private PetEquipGridGhost _curghostInfo;

    private PetEquipModel _equipModel;

    private int _needBaseStoneNum;
    private int _needMoneyType;
    private int _needMoneyNum;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;

        _equipModel = ModelManager.Get<PetEquipModel>();
    }

    protected override void InitUI()
    {
        _closeBtn = this.GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(delegate
        {
            IsVisible = false;
        });

        _stonePanel = UGUITools.Find(_go, "stonePanel");

        for (int i = 0; i < 2; i++)
        {
            GameObject item = UGUITools.Find(_stonePanel, string.Format("item{0}", i + 1));
            PetNewEquipEnchantingUpgrade_Item stone = new PetNewEquipEnchantingUpgrade_Item(item);
            _enchantingList.Add(stone);
        }

        _useItemCell = new TemplateItemCell();
        _useItemCell.go = UGUITools.Find(_go, "item");

        _upgradeBtn = UGUITools.GetComponent<Button>(_go, "btnOK2");
        // When notEnough is set, a tip is shown and nothing is sent. At max level, UpdateBagInfo
        // leaves notEnough false, so the check passes there.
        _upgradeBtn.onClick.AddListener(delegate
        {
            
            if(notEnough)
            {
                QuickTips.ShowMsg("道具不足");
                return;
            }


            // This sends the same attach request that the enchanting operate window uses, with the
            // index of the enchantment being upgraded.
            _equipModel.OnMsgRequestPetEquipAttachGhost((uint)_equiPart, _curghostInfo.index);
            IsVisible = false;
        });

        _tipGo = UGUITools.Find(_go, "redTip");
    }

    /// <summary>
    /// The length is not checked: two parameters are required, a boxed int and a PetEquipGridGhost.
    /// Fewer than two throws IndexOutOfRangeException.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        _equiPart = (int)paramlist[0];
        _curghostInfo = (game_common.net_msg.PetEquipGridGhost)paramlist[1];
    }

    /// <summary>
    /// Written by UpdateBagInfo and read by the upgrade button handler.
    /// </summary>
    private bool notEnough = false;
  
    /// <summary>
    /// For example, owning 3 items when the next level costs 5 shows "3/5" in red, hides the tip
    /// and sets notEnough to true. Owning 5 gives green text, shows the tip and sets notEnough to
    /// false.
    /// </summary>
    private void UpdateBagInfo()
    {
        _useItemCell.templateId = _curghostInfo.item_id;
        int hasNum = BagModel.NumOwn(_curghostInfo.item_id);

        _equipModel.GetConfigPetcuilinglevel(_curghostInfo.item_id, _curghostInfo.lv);
       
        // A null result means no next level is configured, so the current level is the maximum.
        ConfigPetcuilinglevel uplevelConfig = _equipModel.GetConfigPetcuilinglevel(_curghostInfo.item_id, _curghostInfo.lv + 1);
        notEnough = false;
        //满级时判断

        if(uplevelConfig==null)
        {
            // At max level, the tip is hidden and the method returns before the count text and its
            // color are set.
            _tipGo.SetActive(false);
            return;
        }

        int costNum = uplevelConfig.Cost;
        _useItemCell.SetText(string.Format("{0}/{1}", hasNum, costNum));

        _useItemCell.SetTextColor(hasNum >= costNum ? Color.green : Color.red);
        _tipGo.SetActive(hasNum >= costNum);
        notEnough = hasNum < costNum;
    }

    /// <summary>
    /// The next level is built as a separate object, so _curghostInfo keeps the level that the cost
    /// check and the request use.
    /// </summary>
    private void UpdateStoneInfo()
    {
        if(_curghostInfo!=null)
        {
            PetEquipGridGhost nexStepGhost = new PetEquipGridGhost();
            nexStepGhost.index = _curghostInfo.index;
            nexStepGhost.item_id = _curghostInfo.item_id;
            nexStepGhost.lv = _curghostInfo.lv + 1;

            _enchantingList[0].SetData(_curghostInfo);
            _enchantingList[1].SetData(nexStepGhost);
        }
    }

    protected override void OnShow()
    {
        // Both steps read _curghostInfo set by SetParam.
        UpdateBagInfo();
        UpdateStoneInfo();
    }

    protected override void OnHide()
    {

    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}

/// <summary>
/// 宝物附魔升级面板Item
/// </summary>
public class PetNewEquipEnchantingUpgrade_Item
{
    /// <summary>
    /// Root of one display item; the child lookups below are relative to it.
    /// </summary>
    private GameObject _root;

    private TemplateItemCell _cell;

    private Text _nameText;

    private Text _attribute;

    private int _stoneId;
     
    public PetNewEquipEnchantingUpgrade_Item(GameObject go)
    {
        _root = go;

        GameObject cellNode = UGUITools.Find(_root, "cell");
        _cell = new TemplateItemCell();
        _cell.go = cellNode;
        _cell.listener.enabled = false;

        _nameText = UGUITools.GetComponent<Text>(_root, "name");
        _attribute = UGUITools.GetComponent<Text>(_root, "attr1");
    }

    /// <summary>
    /// An item_id of 0 leaves the item untouched. For example, item 3001 at lv 4 reads key 300104.
    /// For the next-level item past the maximum, the config is missing, so the name and attribute
    /// texts are cleared.
    /// </summary>
    public void SetData(PetEquipGridGhost data)
    {
        if (data.item_id != 0)
        {
            _cell.templateId = data.item_id;

            ConfigPetcuilinglevel tempInfo = ConfigManager.GetConfig<ConfigPetcuilinglevel>(data.item_id * 100 + data.lv);

            if (tempInfo != null)
            {
                _nameText.text = tempInfo.Name;

                ConfigPetcuilinglevel configPetEquip = tempInfo;
                List<List<int>> attriList = configPetEquip.AttriList;


                StringBuilder attrSB = new StringBuilder();
                // Each [attribute id, raw value] pair becomes one "name：value" line.
                for (int i = 0; i < attriList.Count; i++)
                {
                    attrSB.Append(string.Format("{0}：{1}", AttriUtil.GetAttriNameById(attriList[i][0]), AttriUtil.GetAttriValue(attriList[i][0], attriList[i][1])));
                    attrSB.Append("\n");
                }

                _attribute.text = attrSB.ToString();
            }
            else
            {
                _nameText.text = string.Empty;
                _attribute.text = string.Empty;
            }
        }
    }

    public void Dispose()
    {
        _cell.Dispose();
    }
}
