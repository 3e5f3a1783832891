using System.Collections.Generic;
using System.Text;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A window for raising one enchanting stone on a mount equipment part by one level. SetParam must
/// supply the part and the MountEquipGridGhost before OnShow. OnShow compares the owned count with
/// the next level's Cost and shows the current and next level in two
/// MountEquipEnchantingUpgrade_Item rows. The upgrade button sends the attach request with part and
/// ghost index, then hides, unless the last check found too few items.
/// </summary>
public class WndMountEquipEnchantingUpgrade : WndBase
{
    private List<MountEquipEnchantingUpgrade_Item> _enchantingList = new List<MountEquipEnchantingUpgrade_Item>();
    private Button _closeBtn;

    private GameObject _stonePanel;

    private TemplateItemCell _useItemCell;
    private Button _upgradeBtn;
    private GameObject _tipGo;

    private int _equiPart;
    private MountEquipGridGhost _curghostInfo;


    private MountEquipModel _equipModel;

    private int _needBaseStoneNum;
    private int _needMoneyType;
    private int _needMoneyNum;
    /// <summary>
    /// This flag is set by UpdateBagInfo on each show and read by the upgrade button.
    /// </summary>
    private bool notEnough;

    public override void Init()
    {
        base.Init();
        // Keeps the window across scene disposal.
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;
        _equipModel = ModelManager.Get<MountEquipModel>();
    }

    protected override void InitUI()
    {
        _closeBtn = this.GetComponent<Button>("closeBtn"); _closeBtn.onClick.AddListener(() => { IsVisible = false; });

        _stonePanel = UGUITools.Find(_go, "stonePanel");
        // Row item1 shows the current level and item2 the next level, matching the order
        // UpdateStoneInfo fills them.
        for (int i = 0; i < 2; i++)
        {
            GameObject go = UGUITools.Find(_stonePanel, "item" + (i + 1));
            MountEquipEnchantingUpgrade_Item item = new MountEquipEnchantingUpgrade_Item(go);
            _enchantingList.Add(item);
        }
        _useItemCell = new TemplateItemCell();
        _useItemCell.go = UGUITools.Find(_go, "item");

        _upgradeBtn = UGUITools.GetComponent<Button>(_go, "btnOK2");
        _upgradeBtn.onClick.AddListener(() =>
        {
            if (notEnough)
            {
                QuickTips.ShowMsg("道具不足");
                return;
            }
            _equipModel.OnMsgRequestMountEquipAttachGhost((uint)_equiPart, _curghostInfo.index);
            IsVisible = false;
        });

        _tipGo = UGUITools.Find(_go, "redTip");

    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        // The expected parameter order is [0] part as int and [1] the ghost data.
        _equiPart = (int)paramlist[0];
        _curghostInfo = (MountEquipGridGhost)paramlist[1];
    }

    void UpdateBagInfo()
    {
        _useItemCell.templateId = _curghostInfo.item_id;
        int ownNum = BagModel.NumOwn(_curghostInfo.item_id, true);
        var lastConfig = _equipModel.GetConfigMountrongzhulevel(_curghostInfo.item_id, _curghostInfo.lv);
        var nextConfig = _equipModel.GetConfigMountrongzhulevel(_curghostInfo.item_id, _curghostInfo.lv + 1);
        notEnough = false;
        // When there is no next-level config, the tip is hidden, notEnough stays false and the
        // count text is left as it was.
        if (nextConfig == null)
        {
            _tipGo.SetActive(false);
            return;
        }
        int needNum = nextConfig.Cost;
        // Example: owning 3 when 5 are needed shows "3/5" in red, hides the red tip and sets
        // notEnough.
        _useItemCell.SetText(ownNum + "/" + needNum);
        _useItemCell.SetTextColor(ownNum >= needNum ? Color.green : Color.red);
        _tipGo.SetActive(ownNum >= needNum);
        notEnough = ownNum < needNum;
    }

    void UpdateStoneInfo()
    {
        if (_curghostInfo != null)
        {
            // The copy only raises lv. If that level has no config, the second row keeps its
            // earlier text.
            MountEquipGridGhost nextInfo = new MountEquipGridGhost();
            nextInfo.index = _curghostInfo.index;
            nextInfo.item_id = _curghostInfo.item_id;
            nextInfo.lv = _curghostInfo.lv + 1;
            _enchantingList[0].SetData(_curghostInfo);
            _enchantingList[1].SetData(nextInfo);
        }
    }

    protected override void OnShow()
    {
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

public class MountEquipEnchantingUpgrade_Item
{
    private GameObject _root;
    private TemplateItemCell _cell;

    private Text _nameText;
    private Text _attribute;
    private int _stoneId;
    public MountEquipEnchantingUpgrade_Item(GameObject go)
    {
        _root = go;
        GameObject item = UGUITools.Find(_root, "cell");
        _cell = new TemplateItemCell();
        _cell.go = item;
        // Disabling the listener makes these cells display-only.
        _cell.listener.enabled = false;

        _nameText = UGUITools.GetComponent<Text>(_root, "name");
        _attribute = UGUITools.GetComponent<Text>(_root, "attr1");

    }

    public void SetData(MountEquipGridGhost data)
    {
        // An item_id of 0 leaves the row untouched.
        if (data.item_id != 0)
        {
            _cell.templateId = data.item_id;
            // The key is item_id*100+lv; item 3012 at level 4 gives 301204.
            var config = ConfigManager.GetConfig<ConfigMountrongzhulevel>(data.item_id * 100 + data.lv);
            if (config != null)
            {
                _nameText.text = config.Name;
                var list = config.AttriList;
                StringBuilder strBuilder = new StringBuilder();
                for (int i = 0; i < list.Count; i++)
                {
                    strBuilder.Append(string.Format("{0}：{1}"
                          , AttriUtil.GetAttriNameById(list[i][0])
                          , AttriUtil.GetAttriValue(list[i][0], list[i][1])));
                    strBuilder.Append("\n");
                }
                _attribute.text = strBuilder.ToString();
            }
        }
    }

    public void Dispose()
    {
        _cell.Dispose();
    }
}
