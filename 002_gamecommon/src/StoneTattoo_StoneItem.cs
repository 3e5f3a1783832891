/*
 * Drives one of the five holes in the center panel, showing the inlaid stone, an add button for an
 * open empty hole, or a lock with the rank that opens it. Clicking a filled icon whose stone has a
 * next level opens the operate window if the bag holds a higher-level stone of that type, and the
 * upgrade window otherwise. The add button opens the operate window for inlaying. Both paths store
 * the hole index in StoneModel.curEquipTattooHoldIndex, which the panel uses to place the effect.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class StoneTattoo_StoneItem
{
    GameObject _root;
    TemplateItemCell _cell;
    Text _unlockText;
    GameObject _unlockGo;
    GameObject _addBtn;
    GameObject _tipGo;
    /// <summary>
    /// Whether the hole accepts clicks. It is true for a filled hole, or for an empty one whose
    /// rank check passes while an item is worn in the selected part.
    /// </summary>
    bool _isOpen;

    int _gridIndex;
    StoneInfo _dynamicData;
    EquipModel _equipModel;

    public StoneTattoo_StoneItem(GameObject go)
    {
        _equipModel = ModelManager.Get<EquipModel>();

        _root = go;
        var iconCell = UGUITools.Find(_root, "iconCell");
        _cell = new TemplateItemCell();
        _cell.go = iconCell;
        _cell._onClick = null;
        // A closed hole only shows a message. A filled stone with no next level (NextLevelStoneId
        // not above 0) shows a different message and opens no window. Clicks on an open empty hole
        // do nothing here.
        _cell.listener._onClick = (g) =>
        {
            if(!_isOpen)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000006));
                return;
            }
            if (_dynamicData != null)
            {
                if (StoneUtil.StoneTemplate(_dynamicData).NextLevelStoneId > 0)
                {
                    var hightLevelList = EquipUtil.GetPackHightLevelStoneListBySubType(StoneUtil.StoneType(_dynamicData), _dynamicData.item_id);
                    if (hightLevelList.Count > 0)
                    {
                        //弹出选择界面
                        UIManager.Instance.ShowWnd<WndStoneOperate>(new object[] { StoneUtil.Tattoo, EquipUtil.Select_Stone_Tattoo_Part, _gridIndex, 2 });
                    }
                    else
                    {
                        //直接升级宝石
                        UIManager.Instance.ShowWnd<WndStoneUpgrade>(new object[] { StoneUtil.Tattoo, _dynamicData });
                    }
                   
                    StoneModel.curEquipTattooHoldIndex = _gridIndex;
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000677));
                }
            }
        };

        _unlockText = UGUITools.GetComponent<Text>(_root, "unlock");
        _addBtn = UGUITools.Find(_root, "add");
        UIUtil.SetClickFunc(_addBtn, fj =>
        {
            if (_isOpen)
            {
                //打开一个Window对石头进行镶嵌
                StoneModel.curEquipTattooHoldIndex = _gridIndex;
                UIManager.Instance.ShowWnd<WndStoneOperate>(new object[] { StoneUtil.Tattoo, EquipUtil.Select_Stone_Tattoo_Part, _gridIndex, 1 });
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000006));
            }
        }, null);
        _unlockGo = UGUITools.Find(_root, "lockImg");

        _tipGo = UGUITools.Find(_root, "tip");
        Util.SetActiveExt(_tipGo, false);

        Reset();
    }

    void Reset()
    {
        // Returns the hole to a locked look with no template and no add button. It leaves _isOpen
        // unchanged, because SetData sets it on both paths.
        _cell.templateId = 0;
        _unlockText.text = LanguageManager.GetWord(1000678);
        Util.SetActiveExt(_unlockGo, true);
        Util.SetActiveExt(_addBtn.gameObject, false);
        Util.SetActiveExt(_tipGo, false);
    }

    public void SetData(StoneInfo si)
    {
        // Reset runs first so nothing from the previous stone carries over.
        Reset();

        _dynamicData = si;
        if (_dynamicData != null && _dynamicData.item_id != 0)
        {
            _cell.templateId = si.item_id;
            _unlockText.text = _cell.template.ItemName;
            Util.SetActiveExt(_unlockGo, false);
            _isOpen = true;
        }
        else
        {
            int openRank = 0;
            // openRank is output by the check and used in the lock text when the hole is closed.
            _isOpen = EquipUtil.IsStoneGridOpenRank(EquipUtil.Select_Stone_Tattoo_Part, _gridIndex, out openRank);
            //检查部位穿戴情况
            var equip = ModelManager.Get<BagModel>().Equip.GetItem(EquipUtil.Select_Stone_Tattoo_Part);
            _isOpen = _isOpen && equip != null;

            Util.SetActiveExt(_unlockGo, !_isOpen);
            _unlockText.text = _isOpen ? "" : string.Format("{0}阶解锁", openRank);
            Util.SetActiveExt(_addBtn.gameObject, _isOpen);
        }

        // The tip marker reflects inlay or upgrade availability for this hole of the shared part
        // on both paths.
        bool isCanInlay = _equipModel.IsCanInlayTattooStoneByEquipPartAndHold(EquipUtil.Select_Stone_Tattoo_Part, _gridIndex);
        bool isCanUpgrade = _equipModel.IsCanUpgradeTattooStoneHold(EquipUtil.Select_Stone_Tattoo_Part, _gridIndex);
        Util.SetActiveExt(_tipGo, isCanInlay || isCanUpgrade);


    }

    /// <summary>
    /// Must be called before SetData, since the open check, the tip checks and the window arguments
    /// all use this index.
    /// </summary>
    public void SetGridIndex(int gridIndex)
    {
        _gridIndex = gridIndex;
    }

    public void Dispose()
    {
        _cell.Dispose();
    }

}
