/*
 * Window for creating or editing a friend group. Show clears the static selection, records the
 * mode and group, and opens the window. OnShow sets the title, loads the candidate friends with
 * the edited group's members moved to the top and preselected, and tells the GridScroller the row
 * count. The scroller calls OnScrollChange to bind its recycled row transforms to entries of
 * _friendInfoList, and the rows write their selection into the static playerIdList. The sure
 * button sends that list to the model as a create or update request, and Dispose resets the group,
 * the row cache and curGroupUid on hide.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// 创建新小组窗口
/// </summary>
public class WndCreateNewGroup : WndBase
{
    private Button _closeBtn;
    private Text _titleText;
    private Text _selectFriendText;
    private InputField _friendSearchInput;
    private InputField _groupNameInput;
    private GameObject _scrollRectGo;

    private GameObject _gridGo;
    private GameObject _itemTemplateGo;
    private GameObject _sureBtnGo;

    private GridScroller _gridScroller;

    /// <summary>
    /// One row view per scroller transform, created the first time that transform is bound and
    /// reused afterwards.
    /// </summary>
    private Dictionary<Transform, NewGroupFriendItemView> _showItemDic = new Dictionary<Transform, NewGroupFriendItemView>();


    private OpenCreateNewGroupType _openCreateNewGroupType;
    private FriendGroupData _friendGroupData;

	/// <summary>
	/// Shared selection written by NewGroupFriendItemView rows and read here. It is static, so it
	/// outlives the window and is cleared only by Show.
	/// </summary>
	public static List<uint> playerIdList = new List<uint>();
    /// <summary>
    /// Uid of the edited group, compared with each row's group uid. It is uint.MaxValue when no
    /// group is being edited.
    /// </summary>
    public static uint curGroupUid = uint.MaxValue;
    private string name;  //组名
    private List<FriendItemInfo> _friendInfoList = new List<FriendItemInfo>();


    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _titleText = GetComponent<Text>("CommonPopupWnd1/titleText");
        _closeBtn = GetComponent<Button>("CommonPopupWnd1/CommonCloseBtn");
        _closeBtn.onClick.AddListener(() => 
        {
            IsVisible = false;
        });
        _selectFriendText = GetComponent<Text>("selectFriendCountText");
        GameObject _friendInputGo = GetGameObject("friendInput");
        GameObject _groupNameInputGo = GetGameObject("groupNameInput");
        _friendSearchInput = GetComponent<InputField>("friendInput");
        // Each edit of the search text reloads the candidate list filtered by that text.
        _friendSearchInput.onValueChange.AddListener(OnFriendSearchValueChange);
        _groupNameInput = GetComponent<InputField>("groupNameInput");
        _sureBtnGo = GetGameObject("sureBtn");
        UIButton.Get(_sureBtnGo)._onClick = SureBtnClickHandler; 
        _scrollRectGo = GetGameObject("scrollRect");
        _gridGo = GetGameObject("scrollRect/grid");
        _itemTemplateGo = GetGameObject("scrollRect/grid/itemTemplate");
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrollRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroller._itemPrefab = _itemTemplateGo;
        _gridScroller.Init(OnScrollChange, 0, Vector2.zero);
    }

    /// <summary>
    /// 列表数据
    /// </summary>
    /// <returns></returns>
    private List<FriendItemInfo> InfoList(string name)
    {
        // The model does the filtering by name. OnShow passes an empty string to load all
        // candidates.
        return ModelManager.Get<FriendModel>().friendItemInfoList.GetNewGroupFriendInfoList(name);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            NewGroupFriendItemView itemView = new NewGroupFriendItemView(trans.gameObject);
            _showItemDic.Add(trans, itemView);
        }
        // The scroller supplies index, which must be below the count last passed to
        // UpdateItemCount.
        FriendItemInfo friendItemInfo = _friendInfoList[index];
        NewGroupFriendItemView newGroupFriendItemView = _showItemDic[trans];
        // Setting the row's data and toggle edits playerIdList through the toggle's handler, so the
        // saved selection is read first.
        bool selected = playerIdList.Contains(friendItemInfo.friendStruct.playerid);

        newGroupFriendItemView.Info = friendItemInfo;
        // Clearing first removes any selection that UpdateView just added for a group member, so
        // the final state depends only on playerIdList as read above.
        newGroupFriendItemView.SetSelect(false);

        // Members of the edited group are added to the selection once in OnShow, so every member
        // is included and a deselection is kept when the row is rebound.
        newGroupFriendItemView.SetSelect(selected);
    }

	protected override void OnShow ()
	{
		base.OnShow ();

        // The mode comes from Show, so Show must run before the window becomes visible.
        if (_openCreateNewGroupType == OpenCreateNewGroupType.CreateGroup)
        {
            _titleText.text = LanguageManager.GetWord(1000884);
        }
        else if (_openCreateNewGroupType == OpenCreateNewGroupType.EditorGroup)
        {
            _titleText.text = LanguageManager.GetWord(1000885);
            if (_friendGroupData != null)
            {
                _groupNameInput.text = _friendGroupData.name;
            }
        }

        _friendInfoList = InfoList("");
        if (_friendGroupData != null)
        {
            // Members of the edited group are moved to the front of the list in their original
            // order. Each is added to playerIdList once, with no duplicates.
            List<FriendItemInfo> infoList =  _friendInfoList.FindAll(a=>a.friendStruct.group_uid == _friendGroupData.uid);
            for (int i = 0; i < infoList.Count; i++)
            {
                _friendInfoList.Remove(infoList[i]);
                if (!playerIdList.Contains(infoList[i].friendStruct.playerid))
                {
                    playerIdList.Add(infoList[i].friendStruct.playerid);
                }
            }
            _friendInfoList.InsertRange(0,infoList);
        }
        _gridScroller.UpdateItemCount(_friendInfoList.Count);
	}

    public void Show(OpenCreateNewGroupType openCreateNewGroupType, FriendGroupData groupData = null)
    {
        // Clears the previous selection first. curGroupUid changes only when a group is passed;
        // otherwise it keeps the value Dispose left.
        playerIdList.Clear();
        _openCreateNewGroupType = openCreateNewGroupType;
        _friendGroupData = groupData;
        if (_friendGroupData != null)
        {
            curGroupUid = _friendGroupData.uid;
        }

        IsVisible = true;
    }

    /// <summary>
    /// 更新选中人数
    /// </summary>
    public void UpdateTextCount()
    {
        if (_selectFriendText != null)
        {
            _selectFriendText.text = LanguageManager.GetWord(1000886) + playerIdList.Count.ToString();
        }
    }

    private void OnFriendSearchValueChange(string name)
    {
        // Reloading replaces the list the scroller reads but leaves playerIdList unchanged, so
        // selections of rows now filtered out are kept.
        _friendInfoList = InfoList(name);
        _gridScroller.UpdateItemCount(_friendInfoList.Count);
    }

    /// <summary>
    /// 确定按钮
    /// </summary>
    /// <param name="go"></param>
    private void SureBtnClickHandler(GameObject go)
    {
        string groupName = _groupNameInput.text;
        // An empty name shows a tip and sends nothing. In edit mode without group data, nothing is
        // sent and the window stays open.
        if (groupName == "")
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000887));
            return;
        }

        if (_openCreateNewGroupType == OpenCreateNewGroupType.CreateGroup)
        {
            // The request receives the static list itself.
            model.OnMsgCreateFriendGroupRequest(groupName, playerIdList);
            UIManager.Instance.HideWnd<WndCreateNewGroup>();
        }
        else if (_openCreateNewGroupType == OpenCreateNewGroupType.EditorGroup)
        {
            if (_friendGroupData != null)
            {
                model.OnMsgUpdateFrinedGroupRequest(groupName, _friendGroupData.uid, playerIdList);
                UIManager.Instance.HideWnd<WndCreateNewGroup>();
            }
        }
    }

    private FriendModel model
    {
        get
        {
            return ModelManager.Get<FriendModel>();
        }
    }

    protected override void OnHide()
    {
        base.OnHide();    
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
        _showItemDic.Clear();
        _friendGroupData = null;
        // Restoring uint.MaxValue stops rows in a later create window from matching the old group.
        curGroupUid = uint.MaxValue;
    }
}
