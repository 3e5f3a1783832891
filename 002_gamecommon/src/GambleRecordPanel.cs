/*
 * Panel with two tabs that list draw records for the current draw type: tab 0 shows server-wide
 * records and tab 1 the player's own. Showing the panel, switching tab or changing draw type first
 * refreshes the list from whatever GambleModel already holds, then asks GambleMsg for fresh
 * records. When the matching update event arrives, the list is refreshed again only if that tab is
 * still active. The scroll view takes its row count from the cached list and fills each row
 * through OnValueChange, which reads the same map entry.
 */
using game_common.net_msg;
using UnityEngine;
using BRIBETEC.UI;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class GambleRecordPanel : PanelBase
{
    private GambleModel _gambleModel;
    private GambleMsg _gambleMsg;

    private ButtonHelper _btnRecord;
    private ButtonHelper _btnPersonalRecord;

    private MonmentScrollView<RecordItem> _scroll;

    private int _recordType; //0 公服 1 个人
    /// <summary>
    /// Starts at 1 and is replaced by the payload of the draw-type update event.
    /// </summary>
    private int _gambleType = 1;
    public GambleRecordPanel(GameObject basePanel) : base(basePanel) { }

    protected override void Init()
    {
        base.Init();

        _gambleModel = ModelManager.Get<GambleModel>();
        _gambleMsg = ModelManager.Get<GambleMsg>();
        
        _btnRecord = new ButtonHelper(_basePanel.Search("btnRecord"));
        _btnPersonalRecord = new ButtonHelper(_basePanel.Search("btnPersonalRecord"));

        _btnRecord.SetClickEvent(delegate {
            // Clicking the tab that is already active does nothing, so it sends no extra record
            // request.
            if (_recordType != 0) {
                HandleTabClick(0);
            }
        });


        _btnPersonalRecord.SetClickEvent(delegate {
            if (_recordType != 1) {
                HandleTabClick(1);
            }
        });

        _basePanel.Search("ScrollView").RaycastEnabled();
        _scroll = new MonmentScrollView<RecordItem>();
        _scroll.gameObject = _basePanel.Search("ScrollView");
        _scroll.itemGo = _basePanel.Search("ScrollView/item");
        _scroll.callBack = OnValueChange;
    }

    /// <summary>
    /// The index comes from the scroll view, whose row count UpdateRecordList took from this same
    /// map entry.
    /// </summary>
    private void OnValueChange(int index, RecordItem item)
    {
        if (_recordType == 0) {
            item.SetData(_gambleModel.ServerRecordHelper.ServerRecordMap[_gambleType][index]);
        }
        else {
            item.SetData(_gambleModel.PersonRecordHelper.PersonRecordMap[_gambleType][index]);
        }
    }

    private void UpdateRecordList()
    {
        // The row count is the cached list length, or 0 when no records have arrived for this type
        // yet. For example, with tab 0, type 1 and 20 cached server records, it calls Refresh(20,
        // true).
        this._scroll.Refresh(_recordType == 0 ? (_gambleModel.ServerRecordHelper.ServerRecordMap.ContainsKey(_gambleType) ? _gambleModel.ServerRecordHelper.ServerRecordMap[_gambleType].Count : 0) : (_gambleModel.PersonRecordHelper.PersonRecordMap.ContainsKey(_gambleType) ? _gambleModel.PersonRecordHelper.PersonRecordMap[_gambleType].Count : 0), true);
    }

    private void HandleTabClick(int index)
    {
        // The type is set before refreshing, because both the row count and OnValueChange branch
        // on it.
        _recordType = index;
        UpdateRecordList();
        if (index == 0) {
            _btnRecord.Selected();
            _btnPersonalRecord.UnSelected();
            // Both tabs get the same colour whether or not they are selected.
            _btnRecord.SetColor(GlobalDefine.COLOR_BROWN);
            _btnPersonalRecord.SetColor(GlobalDefine.COLOR_BROWN);
            // The cached list is already on screen; the request refreshes it later through
            // ListenServerRecordUpdate.
            _gambleMsg.ReqServerGambleRecord(_gambleType);
        } else {
            _btnRecord.UnSelected();
            _btnPersonalRecord.Selected();
            _btnRecord.SetColor(GlobalDefine.COLOR_BROWN);
            _btnPersonalRecord.SetColor(GlobalDefine.COLOR_BROWN);
            _gambleMsg.ReqPlayerDrawRecord(_gambleType);
        }
    }
    
    private void ListenPersonRecordUpdate(object kfield)
    {
        // Personal updates are ignored while the server tab is active; they are read again on the
        // next switch.
        if (_recordType == 1) {
            UpdateRecordList();
        }
    }
    
    private void ListenServerRecordUpdate(object obj)
    {
        if (_recordType == 0) {
            UpdateRecordList();
        }
    }

    private void ListenGambleTypeUpdate(object obj)
    {
        // The payload must be a boxed int, or this cast throws. The current tab is then reloaded
        // for the new type.
        _gambleType = (int)obj;
        HandleTabClick(_recordType);
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnGmableTypeUpdate, ListenGambleTypeUpdate);
        RegistEvent(EventEnum.OnGambleServerRecordUpdate, ListenServerRecordUpdate);
        RegistEvent(EventEnum.OnGamblePersonRecordUpdate, ListenPersonRecordUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Each opening reloads the active tab and requests fresh records.
        HandleTabClick(_recordType);
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void OnViewShow()
    {
        base.OnViewShow();
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        this._scroll.Clear();
        this._scroll = null;
    }


    /// <summary>
    /// One row of the record list. Each SetData overload writes the text and then measures it, so
    /// GetHeight reports that row's own height.
    /// </summary>
    private class RecordItem:BaseMomentItem
    {
        private UnityEngine.UI.Text _txtContent;

        private float _height;
        protected override void InitView()
        {
            base.InitView();
            _txtContent = _gameObject.Search<UnityEngine.UI.Text>("content");
        }

        public void SetData(RecordInfo vo)
        {
            var itemConfig = ConfigManager.GetConfig<ConfigItemBase>(vo.item_id);
            // A draw_id of 0 falls back to draw config 1.
            var draw = ConfigManager.GetConfig<ConfigDraw>(vo.draw_id == 0 ? 1 : vo.draw_id);
            _txtContent.text = LanguageManager.GetWord(370003, Quality.GetQualityColorStr(itemConfig.Quality), itemConfig.ItemName,draw.Name);
            _height = _txtContent.preferredHeight;
        }

        /// <summary>
        /// Server records use text 370004, which adds the player's name; personal records use
        /// 370003 without it.
        /// </summary>
        public void SetData(OneRecord vo)
        {
            var itemConfig = ConfigManager.GetConfig<ConfigItemBase>(vo.item_id);
            var draw = ConfigManager.GetConfig<ConfigDraw>(vo.draw_id == 0 ? 1 : vo.draw_id);
            _txtContent.text = LanguageManager.GetWord(370004, vo.name, Quality.GetQualityColorStr(itemConfig.Quality), itemConfig.ItemName,draw.Name);
            _height = _txtContent.preferredHeight;
        }
        public override float GetHeight()
        {
            return _height;
        }

        public override void OnDispose()
        {
            base.OnDispose();
        }
    }
}
