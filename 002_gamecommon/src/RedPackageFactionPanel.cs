/*
 * Shows the guild red packet screen. The left side has the top three senders and a scrolling rank
 * list, and the right side has a send button and a scrolling list of guild red packets. The
 * constructor fetches the model and controls, and InitView builds both sides. OnVisible registers
 * event handlers and asks the server for the packet list and the member rank. The registered
 * events run UpdateDynamicData, which re-reads RedPackageModel and splits the rank list between
 * the top slots and the scroll view. Handlers are removed again in OnInvisible and OnDispose.
 */
using game_common.net_msg;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class RedPackageFactionPanel : BaseSubView
{
    private GameObject _leftPanel;
    /// <summary>
    /// Three fixed slots for rank places one to three, filled from item1 to item3 under
    /// simpleRankPanel.
    /// </summary>
    private List<RedPackageFaction_TopItem> _topItems;
    private GameObject _rankScrollRoot;
    private UIScrollView _rankScrollView;
    private GameObject _rankItemTemplateGo;
    /// <summary>
    /// Rank entries from index 3 onward of the server rank list, rebuilt on each UpdateDynamicData.
    /// </summary>
    private List<GuildMemberRank> _rankList = new List<GuildMemberRank>();

    private GameObject _rightPanel;
    private Button _sendBtn;
    private GameObject _sendRedDot;
    private GameObject _redPackageScrollRoot;
    private UISimpleScrollView _redPackageScrollView;
    private GameObject _redPackageItemTemplateGo;

    private RedPackageModel _redPackageModel;
    private RedPackageControl _redPackageControl;
    private MasterBudoMsg _masterBudoMsg;
    /// <summary>
    /// Latest sorted guild packet list handed to the right-hand scroll view.
    /// </summary>
    private List<RedPacketShow> _redPakcageDataList;
    private MsgResponseMemberRank _redPackageRankData;

    public RedPackageFactionPanel(GameObject go)
        : base(go)
    {
        _redPackageModel = ModelManager.Get<RedPackageModel>();
        _redPackageControl = ControlManager.Get<RedPackageControl>();
        _masterBudoMsg = ModelManager.Get<MasterBudoMsg>();

    }

    protected override void InitView()
    {
        InitLeftPanel();
        InitRightPanel();

    }

    #region panel
    private void InitLeftPanel()
    {
        _leftPanel = gameObject.Find("leftPanel");
        _topItems = new List<RedPackageFaction_TopItem>();

        // The slot objects are numbered from 1, so loop index i maps to item{i+1}. The count of 3
        // must match the split at index 3 in UpdateDynamicData.
        for (int i = 0; i < 3; i++)
        {
            GameObject obj = _leftPanel.Find(string.Format("simpleRankPanel/item{0}", i + 1));
            RedPackageFaction_TopItem item = new RedPackageFaction_TopItem(obj);
            _topItems.Add(item);
        }

        _rankScrollRoot = _leftPanel.Find("rankPanel/scroll");
        _rankItemTemplateGo = _rankScrollRoot.Find("item");
        _rankItemTemplateGo.SetActiveExt(false);

        _rankScrollView = new UIScrollView(_rankScrollRoot, _rankItemTemplateGo, "RedPackageFaction_RankItem", 408, 50);
        _rankScrollView.SetSpacing(0, 1);
        _rankScrollView.SetDir(UIScrollViewScrollType.Vertical);
    }
    private void InitRightPanel()
    {
        _rightPanel = gameObject.Find("rightPanel");
        _sendBtn = _rightPanel.GetComponent<Button>("btnSend");
        _sendRedDot = _sendBtn.gameObject.Find("tip");
        _sendRedDot.SetActiveExt(false);

        // Uses the first guild red packet item in the bag and requests one use. That item is the
        // highest-level one, because GetPackAllGuildRedPackageItem sorts by level from high to
        // low. With no such item, it shows the text of error code 470009.
        _sendBtn.onClick.AddListener(() =>
        {
            List<ItemInfo> itemInfos = _redPackageModel.GetPackAllGuildRedPackageItem();
            if (itemInfos.Count > 0)
            {
                var intemInfo = itemInfos[0];
                ModelManager.Get<BagModel>().ReqUseItem(intemInfo.slot, intemInfo.templateId, 1, 0, 0);
            }
            else
            {
                QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(470009).ErrorStr);
            }
            
        });
        _redPackageScrollRoot = _rightPanel.Find("scrollView");
        _redPackageItemTemplateGo = _redPackageScrollRoot.Find("item");
        _redPackageItemTemplateGo.SetActiveExt(false);

        _redPackageScrollView = new UISimpleScrollView(_redPackageScrollRoot, _redPackageItemTemplateGo, "RedPackageFaction_RedPackageItem", 578, 510);
        _redPackageScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _redPackageScrollView.SetItemClickCallBack(OnClickRedPackageItem);
        _redPackageScrollView.SetSpacing(15, 2);
    }
    #endregion

    /// <summary>
    /// Only changes to the GiftItem room can change the send button, so other bag events are
    /// ignored.
    /// </summary>
    private void OnBagUpdate(object o)
    {
        BagEvent be = (BagEvent)o;
        if (RoomType.GiftItem != be.roomType)
        {
            return;
        }

        UpdateOperateState();
    }

    /// <summary>
    /// Grays the send button and hides its red dot when the bag holds no guild red packet item, and
    /// does the reverse when it holds one or more.
    /// </summary>
    private void UpdateOperateState()
    {
        List<ItemInfo> itemInfos = _redPackageModel.GetPackAllGuildRedPackageItem();
       _sendBtn.SetGray(itemInfos.Count <= 0);
       _sendRedDot.SetActiveExt(itemInfos.Count > 0);
    }
    

    /// <summary>
    /// Runs for each registered update event, ignores its argument and re-reads all data from
    /// RedPackageModel. Example: a rank list of 5 shows entries 0 to 2 in the top slots and puts
    /// entries 3 and 4 in the scroll view. A list of 2 shows two slots, hides the third and leaves
    /// the scroll view empty.
    /// </summary>
    private void UpdateDynamicData(object obj)
    {
        _redPackageRankData = _redPackageModel.RedPacakgeRankData;
        // With no rank data yet, the rank side is left as it was, but the packet list below is
        // still refreshed.
        if (_redPackageRankData != null)
        {
            _rankList.Clear();
            for (int i = 3; i < _redPackageRankData.rank_list.Count; i++)
            {
                _rankList.Add(_redPackageRankData.rank_list[i]);
            }

            _rankScrollView.SetDatas(_rankList.Cast<object>().ToList(), false, false);
            // All slots are hidden first, so slots left from a longer earlier list do not stay
            // visible.
            for (int j = 0; j < _topItems.Count; j++)
            {
                _topItems[j].SetVisible(false);
            }
            int count = _redPackageRankData.rank_list.Count > 3 ? 3 : _redPackageRankData.rank_list.Count;

            for (int i = 0; i < count; i++)
            {
                _topItems[i].SetVisible(true);
                _topItems[i].SetData(_redPackageRankData.rank_list[i]);
            }
        }
        // Reading GuildRedPackageDynamicList sorts the model's list in place. The view therefore
        // gets unfinished packets first, then untaken ones, then higher packet_id.
        _redPakcageDataList = _redPackageModel.GuildRedPackageDynamicList;
        _redPackageScrollView.SetDatas(_redPakcageDataList.Cast<object>().ToList());
    }

    /// <summary>
    /// The action depends on the packet state. With finish_time 0 and not taken, it asks the server
    /// for the packet state. With finish_time 0 but taken, it asks for the detail and shows error
    /// text 470007. With any nonzero finish_time, it asks for the detail and shows error text
    /// 470008.
    /// </summary>
    private void OnClickRedPackageItem(object obj)
    {
        RedPackageFaction_RedPackageItem item = obj as RedPackageFaction_RedPackageItem;
        if (item != null)
        {
            RedPacketShow data = item.GetDynamicData();
            int finishTime = data.finish_time;
            if (finishTime == 0)
            {
                if (data.is_taken == 0)
                {
                    ControlManager.Get<RedPackageControl>().RequestRedPackageState(data.packet_id);
                }
                else
                {
                    ControlManager.Get<RedPackageControl>().RequestRedPacketDetail(data.packet_id);
                    QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(470007).ErrorStr);
                }
            }
            else
            {
                ControlManager.Get<RedPackageControl>().RequestRedPacketDetail(data.packet_id);
                QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(470008).ErrorStr);
            }
        }
    }

    /// <summary>
    /// A new red packet notice also changes sender counts, so the member rank is requested again.
    /// UpdateDynamicData runs for the same event as well.
    /// </summary>
    private void OnRedPakcageNumChange(object obj)
    {
        _masterBudoMsg.RequestMemberRank(1);
    }

    #region 添加、移除监听
    /// <summary>
    /// Must stay in step with RemoveListener, which unregisters the same six event and handler
    /// pairs.
    /// </summary>
    private void AddListener()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.OnGuildRedPakcageUpdate, UpdateDynamicData);
        EventManager.Regist(EventEnum.OnRedPackageRankUpdate, UpdateDynamicData);
        EventManager.Regist(EventEnum.OnNoticeNewRedPckage, UpdateDynamicData);
        EventManager.Regist(EventEnum.OnTakeGuildRedPackageUpdate, UpdateDynamicData);
        EventManager.Regist(EventEnum.OnNoticeNewRedPckage, OnRedPakcageNumChange);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.OnGuildRedPakcageUpdate, UpdateDynamicData);
        EventManager.UnRegist(EventEnum.OnRedPackageRankUpdate, UpdateDynamicData);
        EventManager.UnRegist(EventEnum.OnNoticeNewRedPckage, UpdateDynamicData);
        EventManager.UnRegist(EventEnum.OnTakeGuildRedPackageUpdate, UpdateDynamicData);
        EventManager.UnRegist(EventEnum.OnNoticeNewRedPckage, OnRedPakcageNumChange);
        
    }
    #endregion

    /// <summary>
    /// Listeners are added before the two requests are sent, so update events raised for them reach
    /// this panel. The send button state is set here because bag changes made while the panel was
    /// hidden were not heard.
    /// </summary>
    protected override void OnVisible()
    {
        AddListener();
        UpdateOperateState();
        _redPackageControl.RequestRedPacketList(GlobalDefine.Guild_RedPackage);
        _masterBudoMsg.RequestMemberRank(1);
    }

    protected override void OnInvisible()
    {
        RemoveListener();
    }

    /// <summary>
    /// Removes the listeners again in case the panel is disposed while still visible.
    /// </summary>
    public override void OnDispose()
    {
        RemoveListener();
        _topItems.Clear();
    }
}
