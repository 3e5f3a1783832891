/*
 * Runs a share panel. Its button opens a platform share for a link chosen by the login platform
 * config's gameId, and a horizontal scroll view lists share rewards parsed from a constant config.
 * SetVisible(true) subscribes SetShareNum to the TwShareCnt common-data value and fills the view
 * and progress text; SetVisible(false) removes that subscription. The reward rows are parsed once
 * and kept in _rewardDataList.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Linq;

public class DailyActivityFBShare
{
    private GameObject gameObject;

    private UIButton _btn;
    private Text _btnText;
    private Text _descText;

    private GameObject _scrollViewRoot;
    private GameObject _templateGo;
    private UIScrollView _scrollView;

    /// <summary>
    /// Each inner list is one reward row; FBShareRewardItem reads index 0 as the template id and
    /// index 1 as the count.
    /// </summary>
    private List<List<int>> _rewardDataList = new List<List<int>>();
    private HWControl _hwControl;
    private HWModel _hwModel;

    public DailyActivityFBShare(GameObject go)
    {
        gameObject = go;
        Init();
    }

    private void Init()
    {
        _btn = UIButton.Get(UGUITools.Find(gameObject, "content/btn"));
        _btn._onClick = (g) =>
        {
            string title = "";
            string desc = "";
            string link = string.Empty;
            ConfigCompanyandasciitoplatformid shareCfg = ModelManager.Get<LoginModel>().platSettingCfg;
            // Several gameIds share a link, and any unrecognised id falls back to the first link.
            if (shareCfg.gameId.Equals("FB_APP_ID_1") || shareCfg.gameId.Equals("4"))
            {
                link = "http://share.example/game-a/index.html";
            }
            else if (shareCfg.gameId.Equals("FB_APP_ID_2"))
            {
                link = "https://share.example/game-b/";
            }
            else if (shareCfg.gameId.Equals("130") || shareCfg.gameId.Equals("131"))
            {
                link = "https://social.example/game-c/";
            }
            else if (shareCfg.gameId.Equals("FB_APP_ID_3") || shareCfg.gameId.Equals("FB_APP_ID_4"))
            {
                link = "https://social.example/game-d";
            }
            else
            {
                link = "http://share.example/game-a/index.html";
            }
            string picLink = "";
            // Title, description and picture link are passed empty, so only the link varies.
            SDK.ShareLink(4, title, desc, link, picLink);
        };
        _btnText = UGUITools.GetComponent<Text>(gameObject, "content/btn/Text");
        _descText = UGUITools.GetComponent<Text>(gameObject, "content/desc");

        _scrollViewRoot = UGUITools.Find(gameObject, "content/scrollView");
        _templateGo = UGUITools.Find(gameObject, "content/scrollView/item");
        _scrollView = new UIScrollView(_scrollViewRoot, _templateGo,
            "FBShareRewardItem", 300, 100);
        _scrollView.SetDir(UIScrollViewScrollType.Horizontal);

        _hwControl = ControlManager.Get<HWControl>();
        _hwModel = ModelManager.Get<HWModel>();
    }

    public void SetData()
    {
        // 奖励初始化
        if (_rewardDataList.Count == 0)
        {
            // Only an empty cache triggers parsing config 97102's ConstList into rows; later calls
            // reuse the parsed list.
            ConfigConstconfig configShareRewards = ConfigManager.GetConfig<ConfigConstconfig>(97102);
            _rewardDataList = StringUtil.FormatStr2Int2D(configShareRewards.ConstList);
        }

        // Rows are boxed to objects because the scroll view takes an object list.
        _scrollView.SetDatas(_rewardDataList.Cast<object>().ToList(), false, false);

        SetShareNum();
    }

    /// <summary>
    /// The optional parameter lets this run both as a direct call and as the common-data callback.
    /// </summary>
    public void SetShareNum(object obj = null)
    {
        int cnt = CommonDataManager.Get(CommonDataEnum.TwShareCnt).int_value;
        // Any share counts as full activity: a count of 0 shows 0/5, and 1 or more shows 5/5.
        int huoyue = cnt > 0 ? 5 : 0;
        _descText.text = string.Format("活跃度{0}/5", huoyue);
    }

    private void AddEvent()
    {
        CommonDataManager.Regist(CommonDataEnum.TwShareCnt, SetShareNum);
    }
    private void RemoveEvent()
    {
        CommonDataManager.UnRegist(CommonDataEnum.TwShareCnt, SetShareNum);
    }

    public void SetVisible(bool visible)
    {
        // Visibility is set before the data is filled, and the subscription is paired with each
        // show and hide.
        Util.SetActiveExt(gameObject, visible);
        if (visible)
        {
            AddEvent();
            SetData();
        }
        else
        {
            RemoveEvent();
        }
    }



    public void Dispose()
    {
    }
}
