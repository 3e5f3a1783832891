/*
 * Shows one level-up reward row in a scroll list: a level title, up to five reward cells filtered
 * by the player's sex and career, and icons plus a claim button that depend on the row's state.
 * The constructor looks up every child widget once and binds the five existing cells under
 * itemlist. SetData then fills those cells and calls SetState. The button only sends a receive
 * request for the row's id to RewardModel; the row changes only when SetData runs again.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC;

public class RushLevelItem : UIScrollItem
{
    Text _textName;
    Text _textCount;
    GameObject _gotIcon;
    GameObject _lostIcon;
    GameObject _unreachIcon;
    
    Button _btn;

    RushLevelData _data;

    List<TemplateItemCell> _listItem = new List<TemplateItemCell>();

    public RushLevelItem(GameObject go):base(go)
    {
        _textName =  Search<Text>(_root, "TextName");
        _textCount = Search<Text>(_root, "TextCount");
        _gotIcon = Search(_root, "gotIcon");
        _lostIcon = Search(_root, "lostIcon");
        _unreachIcon = Search(_root, "unreachIcon");
        _btn = Search<Button>(_root, "button");
        _btn.onClick.AddListener(OnClickBtn);
        // The slot count is fixed at five, so any rewards left after filtering beyond the fifth
        // are not shown.
        for(int i = 0; i < 5; i++)
        {
            GameObject goItem = _rootRectTransform.FindChild("itemlist/GoItem" + i).gameObject;
            TemplateItemCell item = new TemplateItemCell();
            item.go = goItem;
            _listItem.Add(item);
        }
    }

    void OnClickBtn()
    {
        ModelManager.Get<RewardModel>().MsgRequestReceiveLevelUpReward(_data.id);
    }

    public override void SetData(object data)
    {
        _data = data as RushLevelData;
        _textName.text = string.Format(LanguageManager.GetWord(510001), _data.config.Level);
        int sex = RoleControl.SelfData.SyncData.sex;
        // Each parsed row is read as [templateId, count, career]. Sex 0 picks the male list and
        // any other value picks the female list.
        List<List<int>> rewardList = StringUtil.FormatStr2Int2D(sex == 0?_data.config.MaleItemList:_data.config.FemaleItemList);
        List<List<int>> listResult = GetPayTaskRewardList(rewardList);
        // For example, three matching rewards turn on slots 0 to 2 and hide slots 3 and 4.
        for(int i = 0; i < _listItem.Count; i++)
        {
            if (i < listResult.Count)
            {
                _listItem[i].go.SetActive(true);
                _listItem[i].templateId = listResult[i][0];
                _listItem[i].count = listResult[i][1];
            }
            else
            {
                _listItem[i].go.SetActive(false);
            }
        }
        SetState();
    }

    public List<List<int>> GetPayTaskRewardList(List<List<int>> rewardList)
    {
        List<List<int>> listResult = new List<List<int>>();
        var careerId = RoleControl.SelfData.CareerId;
        for (int i = 0; i < rewardList.Count; ++i)
        {
            // Column 2 is a career filter, where 0 matches any career. With rows
            // [[101,1,0],[102,2,3]], career 3 keeps both rows and career 2 keeps only the first.
            if (rewardList[i][2] == 0 || rewardList[i][2] == careerId)
            {
                listResult.Add(rewardList[i]);
            }
        }
        return listResult;
    }

    void SetState()
    {
        // State 2 shows only the got icon, and state 1 shows only the button. Any other state
        // falls through to the level check below.
        if(_data.state == 2)
        {
            _gotIcon.SetActive(true);
            _lostIcon.SetActive(false);
            _unreachIcon.SetActive(false);
            _textCount.text = "";
            _btn.SetActive(false);
            return;
        }
        if(_data.state == 1)
        {
            _gotIcon.SetActive(false);
            _lostIcon.SetActive(false);
            _unreachIcon.SetActive(false);
            _textCount.text = "";
            _btn.SetActive(true);
            return;
        }
        _gotIcon.SetActive(false);
        _lostIcon.SetActive(false);
        _unreachIcon.SetActive(false);
        _btn.SetActive(false);
        // If the player is below the row's level, the unreached icon shows, with the count text
        // unless count is -1. If the level is reached, the lost icon shows only when count is 0.
        if (_data.config.Level > RoleControl.SelfData._level)
        {
            _unreachIcon.SetActive(true);
            if (_data.count == -1)
            {
                _textCount.text = "";
            }
            else
            {
                _textCount.text = string.Format(LanguageManager.GetWord(1001826), _data.count.ToString());
            }
        }
        else
        {
            if (_data.count == 0)
            {
                _lostIcon.SetActive(true);
            }
            _textCount.text = "";
        }
        
        
    }

    public override void Dispose()
    {
        // This only empties the cell list; it does not deactivate or destroy the cell GameObjects.
        _listItem.Clear();
    }
}
