/*
 * Runs the window for asking a friend to help load the ship. The left list shows online friends
 * after filtering against the ship model's helped list, and the right list shows the ship model's
 * boat items. The help button sends a chat request built from the chosen friend, item and grid.
 * Cells wrap existing children of each grid root, are cloned from a template child when the data
 * outgrows them, and are hidden when unused. Showing the window resets the selection and refills
 * both lists; while it is shown, bag updates refill the item list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 船运 帮助好友界面
/// </summary>
public class WndShipHelpForFriendView : WndBase
{
    /// <summary>
    /// 左侧选择UI
    /// </summary>
    private GameObject _lSelectGo;
    /// <summary>
    /// 右侧选择UI
    /// </summary>
    private GameObject _rSelectGo;

    /// <summary>
    /// 模板好友cell
    /// </summary>
    private GameObject _templateFriendCell;
    /// <summary>
    /// 模板物品cell
    /// </summary>
    private GameObject _templateItemCell;
    /// <summary>
    /// 好友cell根节点
    /// </summary>
    private GameObject _friendCellRoot;
    /// <summary>
    /// 物品cell根节点
    /// </summary>
    private GameObject _itemCellRoot;

    /// <summary>
    /// 好友cell列表
    /// </summary>
    private List<ShipHelpFriendCell> _friendCellList;
    /// <summary>
    /// 物品cell列表
    /// </summary>
    private List<ShipHelpItemCell> _itemCellList;

    /// <summary>
    /// 当前选中的好友
    /// </summary>
    private int _curSelectFriendId;
    /// <summary>
    /// 当前选中的物品
    /// </summary>
    private int _curSelectItemId;
    /// <summary>
    /// 当前选中物品所属格子
    /// </summary>
    private int _curSelectItemGrid;

    public override void Init()
    {
    }

    protected override void InitUI()
    {
        // The cell lists only grow here. Each entry wraps one child of its grid root, so list
        // length follows the root's child count that CheckCreateItems compares against.
        this._friendCellList = new List<ShipHelpFriendCell>();
        this._itemCellList = new List<ShipHelpItemCell>();

        this._lSelectGo = this.GetGameObject("Left/GridList/selectBoard");
        this._rSelectGo = this.GetGameObject("Right/GridList/selectBoard");
        // The templates sit inside the grid roots, so the loops below wrap them as the first
        // cells, and they count toward childCount.
        this._templateFriendCell = this.GetGameObject("Left/GridList/Grids/ItemFriend");
        this._templateItemCell = this.GetGameObject("Right/GridList/Grids/Item");
        this._friendCellRoot = this.GetGameObject("Left/GridList/Grids");
        this._itemCellRoot = this.GetGameObject("Right/GridList/Grids");

        this.GetComponent<Button>("Button_Close").onClick.AddListener(this.OnClickClose);
        this.GetComponent<Button>("Right/Button_Fun").onClick.AddListener(this.OnClickHelp);

        //根据组件实例化cell对象
        Transform friendCellTrs = this._friendCellRoot.transform;
        int count = friendCellTrs.childCount;
        for (int i = 0; i < count; i++)
        {
            this._friendCellList.Add(new ShipHelpFriendCell(friendCellTrs.GetChild(i).gameObject));
        }
        Transform itemCellTrs = this._itemCellRoot.transform;
        int count1 = itemCellTrs.childCount;
        for (int i = 0; i < count1; i++)
        {
            this._itemCellList.Add(new ShipHelpItemCell(itemCellTrs.GetChild(i).gameObject));
        }
    }

    protected override void OnShow()
    {
        // 0 marks nothing selected, and OnClickHelp refuses to send while the friend or item id is
        // 0. The selection boards are hidden because they may still be parented under a cell from
        // the last opening.
        this._curSelectFriendId = this._curSelectItemId = this._curSelectItemGrid = 0;
        this._lSelectGo.SetActive(false);
        this._rSelectGo.SetActive(false);
        this.UpdateFriends();
        this.UpdateItems();
        // Registered after the first fill. OnHide removes it, so bag updates refresh the items
        // only while the window is shown.
        this.RegistEvent();
    }

    protected override void OnHide()
    {
        //隐藏时注销监听
        this.UnRegistEvent();
    }

    private void RegistEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, this.OnBagUpdate);
    }

    private void UnRegistEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, this.OnBagUpdate);
    }

    /// <summary>
    /// 玩家背包更新时
    /// </summary>
    /// <param name="obj"></param>
    private void OnBagUpdate(object obj)
    {
        this.UpdateItems();
    }

    /// <summary>
    /// 更新左侧好友状态
    /// </summary>
    private void UpdateFriends()
    {
        //获取已经被当前玩家帮助的列表
        ShipModel sm = ModelManager.Get<ShipModel>();
        FriendModel fm = ModelManager.Get<FriendModel>();
        List<int> helpedList = sm.GetHelpedList();
        List<FriendItemInfo> friendList = fm.friendItemInfoList.OnLineFiendInfoList;
        // Online friends pass through FriendModel.FilterFriendList with the helped list, and the
        // result decides how many friend cells are shown.
        friendList = fm.FilterFriendList(friendList, helpedList);

        // Example: with 3 existing children and 5 friends, 2 clones are made from the template;
        // both are wrapped and appended, giving 5 cells.
        List<GameObject> addCellList = this.CheckCreateItems(friendList.Count,this._friendCellRoot,this._templateFriendCell);
        int count = addCellList.Count;
        for (int i = 0; i < count; i++)
        {
            this._friendCellList.Add(new ShipHelpFriendCell(addCellList[i]));
        }

        count = this._friendCellList.Count;
        for (int i = 0; i < count; i++)
        {
            // Cells beyond the data are hidden. UpdateView(null, null) returns at once, so a
            // hidden cell keeps its old player id and callback.
            if (i < friendList.Count)
            {
                this._friendCellList[i].UpdateView(friendList[i], this.OnClickFriendCell);
                this._friendCellList[i].Show(true);
            }
            else
            {
                this._friendCellList[i].UpdateView(null, null);
                this._friendCellList[i].Show(false);
            }
        }

        RectTransform rTrans = this._friendCellRoot.GetComponent<RectTransform>();
        // Each row is 98 units high, so 5 friends give a 490-unit grid; hidden cells add no height
        // to this value.
        UIUtil.SetHeight(rTrans, friendList.Count * 98);
    }

    #region 选择逻辑
    /// <summary>
    /// 左侧好友选中时
    /// </summary>
    /// <param name="go"></param>
    /// <param name="playerId"></param>
    private void OnClickFriendCell(GameObject go, int playerId)
    {
        // The selection board is reparented under the clicked cell and moved to its position, so
        // it follows that cell and is hidden with it. A null go only updates the id.
        if (go != null)
        {
            this._lSelectGo.SetActive(true);
            this._lSelectGo.transform.parent = go.transform;
            this._lSelectGo.transform.position = go.transform.position;
            RectTransform rTrans = this._lSelectGo.transform as RectTransform;
            Vector2 pos = rTrans.anchoredPosition;
            rTrans.anchoredPosition = pos;
        }
        this._curSelectFriendId = playerId;
    }
    /// <summary>
    /// 右侧物品选中时
    /// </summary>
    /// <param name="go"></param>
    /// <param name="itemId"></param>
    /// <param name="grid"></param>
    private void OnClickItemCell(GameObject go, int itemId, int grid)
    {
        if (go != null)
        {
            this._rSelectGo.SetActive(true);
            this._rSelectGo.transform.parent = go.transform;
            this._rSelectGo.transform.position = go.transform.position;
            RectTransform rTrans = this._rSelectGo.transform as RectTransform;
            Vector2 pos = rTrans.anchoredPosition;
            rTrans.anchoredPosition = pos;
        }
        // Item id and grid are kept as a pair because the help request sends both.
        this._curSelectItemId = itemId;
        this._curSelectItemGrid = grid;
    }
    #endregion 选择逻辑

    /// <summary>
    /// 更新右侧物品
    /// </summary>
    private void UpdateItems()
    {
        ShipModel sm = ModelManager.Get<ShipModel>();
        // As with friends, each shown item cell gets its item and the click callback.
        List<game_common.net_msg.BoatItem> itemList = sm.GetFriendHelpBoatItems();
        List<GameObject> addCellList = this.CheckCreateItems(itemList.Count, this._itemCellRoot, this._templateItemCell);
        int count = addCellList.Count;
        for (int i = 0; i < count; i++)
        {
            this._itemCellList.Add(new ShipHelpItemCell(addCellList[i]));
        }

        count = this._itemCellList.Count;
        for (int i = 0; i < count; i++)
        {
            if (i < itemList.Count)
            {
                this._itemCellList[i].UpdateView(itemList[i], this.OnClickItemCell);
                this._itemCellList[i].Show(true);
            }
            else
            {
                // Unused item cells are only hidden. Their id, grid and callback stay from the
                // last fill.
                this._itemCellList[i].Show(false);
            }
        }

        RectTransform rTrans = this._itemCellRoot.GetComponent<RectTransform>();
        // Uses the same 98-unit row height as the friend grid.
        UIUtil.SetHeight(rTrans, itemList.Count * 98);
    }

    /// <summary>
    /// 检测是否需要创建cell
    /// </summary>
    /// <param name="count"></param>
    /// <param name="parent"></param>
    /// <param name="child"></param>
    /// <returns></returns>
    private List<GameObject> CheckCreateItems(int count, GameObject parent, GameObject child)
    {
        // Counts the root's children, not list entries, and only ever adds. When the root already
        // has count or more children it returns an empty list. Only the new objects are returned,
        // so callers wrap just those.
        int existingCount = parent.transform.childCount;
        GameObject go = null;
        List<GameObject> newObjList = new List<GameObject>();
        if (existingCount < count)
        {
            int i = 0, j = count - existingCount;
            for (; i < j; i++)
            {
                go = UGUITools.AddChild(parent, child);
                newObjList.Add(go);
            }
        }
        return newObjList;
    }

    /// <summary>
    /// 显示行为或者销毁行为
    /// </summary>
    /// <param name="isDestory"></param>
    private void ClearItems(bool isDestory)
    {
        int i = this._friendCellList.Count - 1;
        for (; i >= 0; i--)
        {
            if (isDestory == false)
            {
                this._friendCellList[i].Show(false);
            }
            else
            {
                if (this._friendCellList.Count > 1)
                {
                    this._friendCellList[i].OnDispose();
                    this._friendCellList.RemoveAt(i);
                }
            }
        }

        i = this._itemCellList.Count - 1;
        for (; i >= 0; i--)
        {
            if (isDestory == false)
            {
                this._itemCellList[i].Show(false);
            }
            else
            {
                if (this._itemCellList.Count > 1)
                {
                    this._itemCellList[i].OnDispose();
                    this._itemCellList.RemoveAt(i);
                }
            }
        }
    }

    /// <summary>
    /// 关闭按钮点击
    /// </summary>
    private void OnClickClose()
    {
        UIManager.Instance.HideWnd<WndShipHelpForFriendView>();
    }

    /// <summary>
    /// 帮助按钮点击
    /// </summary>
    private void OnClickHelp()
    {
        // The grid is not checked; only the friend and item ids must be nonzero. Otherwise a tip
        // from language entry 1001952 is shown and nothing is sent.
        if (_curSelectFriendId == 0 || _curSelectItemId == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001952));
            return;
        }
        TaskHelpModel tm = ModelManager.Get<TaskHelpModel>();
        List<int> argList = new List<int>();
        // The argument order is grid, item id, friend id.
        argList.Add(_curSelectItemGrid);
        argList.Add(_curSelectItemId);
        argList.Add(_curSelectFriendId);

        int language_id = 2;
        int chatConfigLinkChatTypeValue = 10;
        // Language id 2 and chat type 10 are passed as fixed values, and the friend id is also
        // passed on its own beside the list.
        tm.OnMsgFuncChatRequest(language_id, argList, new List<string>(), chatConfigLinkChatTypeValue, _curSelectFriendId, 1);
    }
}

/// <summary>
/// 船运好友帮助cell
/// </summary>
public class ShipHelpFriendCell : BaseSubView
{
    /// <summary>
    /// 头像
    /// </summary>
    private Image _imgHead;
    /// <summary>
    /// 职业
    /// </summary>
    private Image _imgCareer;
    /// <summary>
    /// 名字
    /// </summary>
    private Text _txtName;
    /// <summary>
    /// 亲密度
    /// </summary>
    private Text _txtFriend;
    /// <summary>
    /// 等级
    /// </summary>
    private Text _txtLv;

    /// <summary>
    /// 点击
    /// </summary>
    private Action<GameObject,int> onClick;
    /// <summary>
    /// 玩家ID
    /// </summary>
    private int _playerId;

    public ShipHelpFriendCell(GameObject go)
        : base(go)
    {

    }

    public void Show(bool active)
    {
        this.isActive = active;
    }

    protected override void InitView()
    {
        this._imgHead = this.GetComponent<Image>("headerIcon");
        this._txtName = this.GetComponent<Text>("nameText");
        this._txtFriend = this.GetComponent<Text>("friendText");
        this._txtLv = this.GetComponent<Text>("lvText");
    }

    /// <summary>
    /// The row object itself receives clicks; the listener is added only if it is missing.
    /// </summary>
    protected override void InitEvent()
    {
        UIEventListener item = UGUITools.AddMissingComponent<UIEventListener>(this.gameObject);
        item._onClick = this.OnClick;
    }

    /// <summary>
    /// cell点击函数
    /// </summary>
    /// <param name="go"></param>
    private void OnClick(GameObject go)
    {
        // Passes the clicked object and the player id stored by the last UpdateView that had data.
        if (this.onClick != null)
        {
            this.onClick.Invoke(go, this._playerId);
        }
    }



    /// <summary>
    /// 更新数据
    /// </summary>
    /// <param name="info">帮助好友信息</param>
    /// <param name="clickCallBack">点击回调</param>
    public void UpdateView(FriendItemInfo info, Action<GameObject,int> clickCallBack)
    {
        // Null info keeps every field as it was, including the callback; callers hide such cells.
        if (info == null)
        {
            return;
        }

        this.onClick = clickCallBack;
        game_common.net_msg.FriendStruct fs = info.friendStruct;
        HeaderUtil.SetHeadIcon(this._imgHead, fs.head_id, ImageShape.Square, SetImgSize.NotSetSize, 0);
        // The player id is cast to int, the type the click callback and the window's selection
        // use.
        this._playerId = (int)fs.playerid;
        this._txtName.text = fs.name;
        // The intimacy text is language entry 1000913 followed by the raw value.
        this._txtFriend.text = LanguageManager.GetWord(1000913) + fs.qinmidu;
        this._txtLv.text = fs.lvl.ToString();
    }
}

/// <summary>
/// 船运物品帮助cell
/// </summary>
public class ShipHelpItemCell : BaseSubView
{
    /// <summary>
    /// item
    /// </summary>
    private TemplateItemCell _itemCell;
    /// <summary>
    /// 名字
    /// </summary>
    private Text _txtItemName;
    /// <summary>
    /// 经验
    /// </summary>
    private Text _txtExp;
    /// <summary>
    /// 数量
    /// </summary>
    private Text _txtNum;

    /// <summary>
    /// 点击函数
    /// </summary>
    private Action<GameObject, int, int> onClick;
    /// <summary>
    /// 物品ID
    /// </summary>
    private int _itemId;
    /// <summary>
    /// 物品所处格子
    /// </summary>
    private int _grid;

    public ShipHelpItemCell(GameObject go)
        : base(go)
    {

    }

    public void Show(bool active)
    {
        this.isActive = active;
    }

    protected override void InitView()
    {
        // The inner item cell starts with a count of 0.
        this._itemCell = new TemplateItemCell();
        this._itemCell.go = this.GetGameObject("CommonItemCell");
        this._itemCell.count = 0;
        
        this._txtItemName = this.GetComponent<Text>("Name");
        this._txtExp = this.GetComponent<Text>("txtExp");
        this._txtNum = this.GetComponent<Text>("Num");
    }

    protected override void InitEvent()
    {
        UIEventListener item = UGUITools.AddMissingComponent<UIEventListener>(this.gameObject);
        item._onClick = this.OnClick;
    }

    /// <summary>
    /// Drops the click callback, so the cell stops forwarding clicks.
    /// </summary>
    public override void OnDispose()
    {
        this.onClick = null;
    }

    /// <summary>
    /// cell点击函数
    /// </summary>
    /// <param name="go"></param>
    private void OnClick(GameObject go)
    {
        if (this.onClick != null)
        {
            // Sends the object with the item id and grid from the last UpdateView.
            this.onClick.Invoke(go, this._itemId, this._grid);
        }
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    /// <param name="item">船运物品</param>
    /// <param name="clickCallBack">点击回调</param>
    public void UpdateView(game_common.net_msg.BoatItem item, Action<GameObject, int, int> clickCallBack)
    {
        // Stores the callback, item id and grid that OnClick later reports.
        this.onClick = clickCallBack;
        this._itemId = item.boatitemid;
        this._grid = item.grid;
    }
}
