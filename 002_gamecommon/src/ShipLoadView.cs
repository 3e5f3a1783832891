/*
 * Runs the loading page of the ship event. It wraps each child of Left/Boxs in a ShipBox, picks a
 * box to work on, shows the award item and a departure countdown, and turns a one-second press on
 * the help button into the help-for-friend window. Showing the page registers its handlers,
 * refreshes the views and starts the countdown; hiding it clears the selection, unregisters the
 * handlers and stops the timer. The owner must call Update each frame for the long press to fire.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

/// <summary>
/// 装货界面
/// </summary>
public class ShipLoadView : BaseSubView
{
    private ShipModel _model;

	private List<ShipBox> _shipBoxList;
    private Button _btn_help;
    private Button _btn_load;
    private Button _btn_startoff;
    private Button _btn_introduce;
    private Text _txt_help_times;
    private Text _txt_exp;
    private Text _txt_itemNum;
    private Text _txt_startoff_time;
    private Text _txt_full_word;
    private Text _txt_reward;
    private Text _txt_load;
    /// <summary>
    /// The box the right side works on. FindNextBox sets it on show and on bag update, a box click
    /// sets it, and hiding clears it to null. The long press reads its grid.
    /// </summary>
    private ShipBox _curSelectedBox;

    private uint _playerId;

    /// <summary>
    /// Holds the id returned by TimerManager.Regist. StopCount relies on 0 meaning no countdown is
    /// running.
    /// </summary>
    private int _timerId;
    private int _countTime;
    private bool _hasStartoff;

    private Image _img_exp;

    private TemplateItemCell _awardItem;
    private TemplateItemCell _loadItem;

    public ShipLoadView(GameObject go)
        : base(go)
    {
    }

    protected override void InitView()
    {
        if (_model == null)
        {
            _model = ModelManager.Get<ShipModel>();
        }

        this._btn_help = this.GetComponent<Button>("Right/btn_help");
        UGUITools.AddMissingComponent<UIButton>(this._btn_help.gameObject);

        // The help button gets raw down and up handlers instead of a click handler, because its
        // action is a long press timed in Update.
        UIEventListener.Get(this._btn_help.gameObject)._onDown = this.OnDownHelp;
        UIEventListener.Get(this._btn_help.gameObject)._onUp = this.OnUpHelp;

        this._btn_load = this.GetComponent<Button>("Right/btn_load");
        UGUITools.AddMissingComponent<UIButton>(this._btn_load.gameObject);

        this._btn_startoff = this.GetComponent<Button>("Right/btn_startoff");
        UGUITools.AddMissingComponent<UIButton>(this._btn_startoff.gameObject);

        this._btn_introduce = this.GetComponent<Button>("btn_tips");
        UGUITools.AddMissingComponent<UIButton>(this._btn_introduce.gameObject);
        this._btn_introduce.onClick.AddListener(this.OnClickIntroduce);

        this._txt_help_times = this.GetComponent<Text>("Right/btn_help/txt_help_times");
        this._txt_exp = this.GetComponent<Text>("Right/txt_exp");
        this._txt_itemNum = this.GetComponent<Text>("Right/txt_itemNum");
        this._txt_startoff_time = this.GetComponent<Text>("txt_startoff_time");
        this._txt_full_word = this.GetComponent<Text>("Right/txt_full_word");
        this._txt_reward = this.GetComponent<Text>("Right/txt_reward");
        this._txt_load = this.GetComponent<Text>("Right/btn_load/txt_load");

        this._img_exp = this.GetComponent<Image>("Right/img_exp");

        this._awardItem = new TemplateItemCell();
        this._awardItem.go = this.GetGameObject("Right/awardItem");
        this._awardItem.count = 0;

        this._loadItem = new TemplateItemCell();
        this._loadItem.go = this.GetGameObject("Right/loadItem");
        this._loadItem.itemFlag = ItemFlag.ShowShopBigType;
        this._loadItem.count = 0;

        this._shipBoxList = new List<ShipBox>();
        // Creates one ShipBox per child, in child order, and that order is the priority order
        // FindNextBox scans.
        Transform tran = this.GetGameObject("Left/Boxs").transform;
        int i = 0, j = tran.childCount;
        for (; i < j; i++)
        {
            this._shipBoxList.Add(new ShipBox(tran.GetChild(i).gameObject, this.OnClickBox));
        }

        _title = ConfigManager.GetConfig<ConfigLanguage>(22013).Descript;
        // _content is read once here and reused as the tip text by OnClickIntroduce.
        _content = ConfigManager.GetConfig<ConfigLanguage>(22014).Descript;
    }

    string _title = string.Empty;
    string _content = string.Empty;

    /// <summary>
    /// 内容显示与隐藏
    /// </summary>
    public override bool isActive
    {
        set
        {
            base.isActive = value;
            if (value)
            {
                this.OnShow();
            }
            else
            {
                this.OnHide();
            }
        }
        get
        {
            return base.isActive;
        }
    }

    private void RegistEvent()
    {
        // The bag handler refreshes the page when items change, and the mouse-down handler closes
        // the item tip windows on clicks outside them. UnRegistEvent removes both, so the two
        // methods must stay matched.
        EventManager.Regist(EventEnum.bagUpdate, this.OnBagUpdate);
        EventManager.Regist(EventEnum.OnMouseClickDown, this.TipsClickDown);

    }

    

    private void UnRegistEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, this.OnBagUpdate);
        EventManager.UnRegist(EventEnum.OnMouseClickDown, this.TipsClickDown);
    }

    /// <summary>
    /// Repeats OnShow's refresh without registering events, so the selection is recomputed and the
    /// countdown restarts from server time.
    /// </summary>
    private void OnBagUpdate(object obj)
    {
        this.UpdateLeft();
        this._curSelectedBox = this.FindNextBox();

        this.UpdateRightUp();

        this.UpdateRightDown();


        this.CountStartoffTime();
    }

    private void OnShow()
    {
        this.RegistEvent();
        this.UpdateLeft();
        this._curSelectedBox = this.FindNextBox();
        this.UpdateRightUp();
        this.UpdateRightDown();

        this.CountStartoffTime();
    }

    private void CountStartoffTime()
    {
        // Stops any running timer first, so repeated calls never leave two timers counting.
        this.StopCount();
        // Example: endtime 100 and ServerTime.seconds 40000 give (100000 - 40000) * 0.001 = 60, a
        // 60-second countdown; the int cast drops any fraction. A result of 0 or less registers no
        // timer and leaves the label as it was.
        int totalCount = (int)((_model.playerBoatData.endtime * 1000 - (long)ServerTime.seconds) * 0.001f);
        if (totalCount > 0)
        {
            this._countTime = totalCount;
            this._txt_startoff_time.text = string.Format(LanguageManager.GetWord(1001953), 
                Util.FormatTime(_countTime, TimeFormatType.Hour_Min_Sec, LanguageManager.GetWord(1001420)));
            this._timerId = TimerManager.Regist(1, this.CountTime, totalCount);
        }
    }

    private void CountTime(int timerId)
    {
        this._countTime--;
        this._txt_startoff_time.text = string.Format(LanguageManager.GetWord(1001953), 
            Util.FormatTime(_countTime, TimeFormatType.Hour_Min_Sec, LanguageManager.GetWord(1001420)));
        // At zero the timer is removed. Only the ship's owner then asks the server for a fresh
        // boat list for their own player id.
        if (this._countTime <= 0)
        {
            this.StopCount();

            if (_model.IsMyShip)
            {
                _model.MsgRequestBoatList(RoleModel.PlayerId, false);
            }
        }
    }

    private void StopCount()
    {
        if (this._timerId != 0)
        {
            TimerManager.UnRegist(this._timerId);
            this._timerId = 0;
        }
    }

    private void OnHide()
    {
        this._curSelectedBox = null;
        this.UnRegistEvent();
        this.StopCount();
    }

    /// <summary>
    /// 保存长按
    /// </summary>
    private float _downTime;
    private bool _isDown;
    /// <summary>
    /// WndShipMain.Update drives this each frame while that window is visible. Time accumulates
    /// while the help button is held down. At one second the flag drops, so the help window opens
    /// once per press, given the grid of the selected box.
    /// </summary>
    public void Update()
    {
        if (this._isDown)
        {
            this._downTime += Time.deltaTime;
            if (this._downTime >= 1f)
            {
                this._isDown = false;

                //打开长按------帮助好友界面
                UIManager.Instance.ShowWnd<WndShipHelpForFriendView>(this._curSelectedBox.grid);
            }
        }
    }

    #region 长按函数
    private void OnDownHelp(GameObject go)
    {
        // The long press only works on the player's own ship; on a friend's ship both down and up
        // are ignored.
        if (_model.IsMyShip == false)
        {
            return;
        }
        this._isDown = true;
        this._downTime = 0;
    }

    private void OnUpHelp(GameObject go)
    {
        if (_model.IsMyShip == false)
        {
            return;
        }
        // Releasing the button before one second clears the flag, so Update never reaches the
        // threshold.
        this._isDown = false;
    }
    #endregion 长按函数

    #region 帮助按钮点击函数
    private void ShowItemTipsWithGainWays()
    {
    }

    private void ShowItemGainWays()
    {
    }

    /// <summary>
    /// Runs on every mouse-down event while the page is shown. Both tip windows are hidden together
    /// unless the pointer lies inside either window's rect as seen by the UI camera, so a click
    /// inside a tip keeps it open.
    /// </summary>
    private void TipsClickDown(object obj)
    {
        WndTemplateItemTip tipView = UIManager.Instance.GetWndIntance<WndTemplateItemTip>();
        WndGainWay gainView = UIManager.Instance.GetWndIntance<WndGainWay>();
        bool isTipContain = RectTransformUtility.RectangleContainsScreenPoint(tipView.CachedTramsform, Input.mousePosition, Main.Instance.UICamera);
        bool isGainWayContain = RectTransformUtility.RectangleContainsScreenPoint(gainView.CachedTramsform, Input.mousePosition, Main.Instance.UICamera);
        if (isTipContain == false && isGainWayContain == false)
        {
            UIManager.Instance.HideWnd<WndTemplateItemTip>();
            UIManager.Instance.HideWnd<WndGainWay>();
        }
    }
    #endregion 帮助按钮点击函数

    private Dictionary<int, int[]> equipNumDic()
    {
        Dictionary<int, int[]> dic = new Dictionary<int, int[]>();
        return dic;
    }

    private bool CheckEquipIsEnough(ShipBox box, Dictionary<int, int[]> dic)
    {
        return true;
    }

    private bool CheckNormalEquipIsEnough(ShipBox box, ref Dictionary<int, int[]> dic)
    {
        return true;
    }

    private Dictionary<int, int> itemNumDic()
    {
        Dictionary<int, int> dic = new Dictionary<int, int>();
        return dic;
    }

    private bool CheckItemIsEnough(ShipBox box, ref Dictionary<int, int> dic)
    {
        return true;
    }
    #region 按钮点击函数
    /// <summary>
    /// 点击box
    /// </summary>
    /// <param name="box"></param>
    private void OnClickBox(ShipBox box)
    {
        _curSelectedBox = box;

        UpdateRightUp();
    }

    /// <summary>
    /// 活动说明
    /// </summary>
    private void OnClickIntroduce()
    {
        // The tip text is the language entry read in InitView, shown left-aligned in a 500 by 60
        // box that wraps lines and overflows vertically, then moved to a fixed offset.
        WndTip tip = ViewManager.Get<WndTip>();
		tip.textAnchor = TextAnchor.MiddleLeft;
        tip.width = 500;
        tip.height = 60;
        tip.Show(_content, HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);
        tip.SetXy(-137, -185);
    }
    #endregion 按钮点击函数

    #region 业务操作
    /// <summary>
    /// 找到下一个待操作box
    /// </summary>
    private ShipBox FindNextBox()
    {
        // Scans _shipBoxList in order and returns the first box that matches the highest-priority
        // rule. On the player's own ship: a non-Finish box with isEnough, then any non-Finish box.
        // On a friend's ship: Help with isEnough, then Help, then Normal with isEnough, then
        // Normal. Otherwise the first box is returned. Example with states Finish, Normal, Help
        // and no box enough: the own-ship scan returns index 1, the friend scan returns index 2.
        // Only an empty list logs the error and returns null.
        ShipBox box = null;
        //自己船运
        if (_model.IsMyShip)
        {
            //已经装满
            for (int i = 0, j = this._shipBoxList.Count; i < j; i++)
            {
                box = this._shipBoxList[i];
                if (box.boxState != BoxState.Finish && box.isEnough)
                {
                    return box;
                }
            }

            //没有装满
            for (int i = 0, j = this._shipBoxList.Count; i < j; i++)
            {
                box = this._shipBoxList[i];
                if (box.boxState != BoxState.Finish)
                {
                    return box;
                }
            }

            //所有box都装满了
            //如果都装满了 默认选中第一个
            if (_shipBoxList.Count > 0)
            {
                return _shipBoxList[0];
            }
        }
        //帮别人船运
        else    
        {
            //已经装满
            for (int i = 0, j = this._shipBoxList.Count; i < j; i++)
            {
                box = this._shipBoxList[i];
                if (box.boxState == BoxState.Help && box.isEnough)
                {
                    return box;
                }
            }

            //进行过帮助
            for (int i = 0, j = this._shipBoxList.Count; i < j; i++)
            {
                box = this._shipBoxList[i];
                if (box.boxState == BoxState.Help)
                {
                    return box;
                }
            }

            //没有装满
            for (int i = 0, j = this._shipBoxList.Count; i < j; i++)
            {
                box = this._shipBoxList[i];
                if (box.boxState == BoxState.Normal && box.isEnough)
                {
                    return box;
                }
            }

            //没有装满
            for (int i = 0, j = this._shipBoxList.Count; i < j; i++)
            {
                box = this._shipBoxList[i];
                if (box.boxState == BoxState.Normal)
                {
                    return box;
                }
            }

            //所有box都装满了
            //如果都装满了 默认选中第一个
            if (_shipBoxList.Count > 0)
            {
                return _shipBoxList[0];
            }
        }
        Log.LogError("船运数据有误！");
        return null;
    }

    /// <summary>
    /// 更新左侧
    /// </summary>
    private void UpdateLeft()
    {
        SyncPlayerBoatData playerBoatData = _model.playerBoatData;
        _playerId = playerBoatData.playerid;
    }

    /// <summary>
    /// 更新右侧上部分
    /// </summary>
    private void UpdateRightUp()
    {
    }

    /// <summary>
    /// 更新右侧下部分
    /// </summary>
    private void UpdateRightDown()
    {
        SyncPlayerBoatData playerBoatData = _model.playerBoatData;

        ConfigConstconfig _cfgAwardItem = ConfigManager.GetConfig<ConfigConstconfig>(11030);

        _hasStartoff = (playerBoatData.getaward == 0) ? false : true;

        // The award item uses the same constant config 11030 as the waiting page, with a count of
        // 1.
        _awardItem.templateId = (int)_cfgAwardItem.ConstValue;
        _awardItem.count =1;

    }
    #endregion 业务操作
}
