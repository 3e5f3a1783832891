/*
 * Vigor tip popup. On show it reads the player level, filters the vigor achievement configs down
 * to those shown at that level, and builds one text line per entry, reading progress from the
 * player's synced vigor achievement map. The total line compares earned vigor with available
 * vigor. The centre area is sized to the text up to a fixed height and scrolls past it. A global
 * mouse-down listener, registered in InitUI and removed in Dispose, hides the popup on clicks
 * outside its content.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;



/// <summary>
/// 活力列表提示
/// 
/// </summary>
public class WndvigorGetTip:WndBase
{
   
    private RectTransform _bgRt;
    private RectTransform _centerRt;
    private ScrollRect _contentScroll;

    private Text _totalTxt;    //总领取量
    private Text _currentTxt;    //当前领取量
    private Text _activityTxt; //活动
    private GameObject _useBtn;    //使用

    private GameObject _infoBtn;  //说明按钮

    /// <summary>
    /// Loaded once in InitUI and filtered again on every show, so a level change applies on the
    /// next show.
    /// </summary>
    private List<ConfigBase> _cfgList;
    private int level;
    protected override void InitUI()
    {
        base.InitUI();

        _bgRt = GetGameObject("content").GetComponent<RectTransform>();
        _centerRt = GetGameObject("content/center").GetComponent<RectTransform>();


        _totalTxt = GetComponent<Text>("content/up/totalTxt");
        _currentTxt = GetComponent<Text>("content/down/currentTxt");
        _activityTxt = GetComponent<Text>("content/center/scrowView/activityTxt");
        _contentScroll = GetComponent<ScrollRect>("content/center/scrowView");
        _useBtn = GetGameObject("content/down/useBtn");

        _infoBtn = GetGameObject("content/up/infoBtn");

        _cfgList = ConfigManager.GetConfigs<ConfigVigorachieveconfig>();
       
        InitEvent();
    }

    protected void InitEvent()
    {
        UIButton.Get(_useBtn)._onClick = OnUseBtnClickHandler;

        UIButton.Get(_infoBtn)._onClick = OnInfoBtnClick;

        EventManager.Regist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
    }

    //点击提示说明
    private void OnInfoBtnClick(GameObject go)
    {
        StringBuilder sb = new StringBuilder();

        for (int i = 0; i < 3; i++)
        {
            // Joins three consecutive language entries starting from 804 with newlines, adding
            // none after the last.
            sb.Append(LanguageManager.GetWord(804 + i));

            if (i != 2)
            {
                sb.Append("\n");
            }
        }

        ViewManager.Get<WndTip>().Show(sb.ToString());
    }

    protected override void OnShow()
    {
        // Without synced data, the window returns before base.OnShow and before any text is built.
        if(RoleControl.SelfData.SyncData==null)
        {
            return;
        }
        IsVisible = true;

        level = RoleControl.SelfData.SyncData.player.level;
        UpdateCurrentVigorTxt();
        UpdateMainTxts();
    }

    //更新当前获取活力值
    private void UpdateCurrentVigorTxt()
    {

    }

    //更新主要文本显示
    private void UpdateMainTxts()
    {
        int totalNum = 0;
        int currentNum = 0;
        List<ConfigVigorachieveconfig> cfglist = new List<ConfigVigorachieveconfig>();
        for (int i = 0; i < _cfgList.Count; i++)
        {
            ConfigDailyactivites activiCfg=ConfigManager.GetConfig<ConfigDailyactivites>((_cfgList[i] as ConfigVigorachieveconfig).ActivityId);

            // An entry counts when it is marked for display and either has activity id 0 or has an
            // activity config whose minimum level is at or below the player's.
            if ((_cfgList[i] as ConfigVigorachieveconfig).IsShow == 1)
            {
                if ((_cfgList[i] as ConfigVigorachieveconfig).ActivityId == 0 || (activiCfg!=null && activiCfg.MinLevel<=level))
                {
                    totalNum += (_cfgList[i] as ConfigVigorachieveconfig).Vigor;
                    cfglist.Add(_cfgList[i] as ConfigVigorachieveconfig);
                }
            }
        }

        StringBuilder strB = new StringBuilder();
        SyncMap _vigorachieveMap = RoleControl.SelfData.SyncData.player.vigorachievemap;
        for (int i = 0; i < cfglist.Count; i++)
        {
            // A missing map or a missing entry counts as zero completions.
            object complexValue = _vigorachieveMap == null ? null : _vigorachieveMap.GetValue(cfglist[i].VigorType);

            int temp = complexValue == null ? 0 : (int)complexValue;

            if (temp > cfglist[i].Times)
            {
                temp = cfglist[i].Times;
            }
            // Vigor per completion uses integer division. With Vigor 20 and Times 4, 6 completions
            // are capped to 4 and give 4 * 5 = 20, shown as 20/20.
            int tempVigor = temp * (cfglist[i].Vigor / cfglist[i].Times);
            currentNum += tempVigor;

            // Completed entries are wrapped in a rich text colour tag; the line text is the same
            // in both branches.
            if (temp >= cfglist[i].Times)
            {
                strB.Append("<color=#6cde10>");
                strB.Append(string.Format(cfglist[i].Desc, cfglist[i].Times));
                strB.Append(tempVigor + "/" + cfglist[i].Vigor);
                strB.Append("</color>");
            }
            else
            {
                strB.Append(string.Format(cfglist[i].Desc, cfglist[i].Times));
                strB.Append(tempVigor + "/" + cfglist[i].Vigor);
            }
            if (i != cfglist.Count - 1)
            {
                strB.Append("\n");
            }
        }

        _activityTxt.text = strB.ToString();

        _totalTxt.text = LanguageManager.GetWord(1001864) + currentNum + "/" + totalNum;
        // The text rect is sized to its preferred height plus 5 so the content fits.
        UIUtil.SetHeight(_activityTxt.rectTransform, _activityTxt.preferredHeight+5);

        float scrollMaxH = 423;
        float descTxtH = _activityTxt.preferredHeight + 0;
        // With the 423 limit, a text 500 high turns scrolling on and clamps the centre area to
        // 423. A text 300 high turns scrolling off and sizes the area to 300.
        if (descTxtH > scrollMaxH)
        {

            _contentScroll.enabled = true;
            UIUtil.SetHeight(_centerRt, scrollMaxH);
        }
        else
        {
            _contentScroll.enabled = false;
            UIUtil.SetHeight(_centerRt, descTxtH);
        }
    }

    //使用活力值
    private void OnUseBtnClickHandler(GameObject go)
    {
        Hide();
        UIManager.Instance.ShowWnd<WndUseVigor>();
    }

    public void Hide()
    {
        IsVisible = false;
    }

    //监听鼠标被按下的外部回调
    private void MouseClickDownHandler(object data)
    {
        // Nothing happens until InitUI has found the content rectangle.
        if (_bgRt != null)
        {
            bool isContaints = RectTransformUtility.RectangleContainsScreenPoint(_bgRt, Input.mousePosition, Main.Instance.UICamera);
            if (isContaints)
            {
                return;
            }
            Hide();
        }
    }

    public override void Dispose()
    {
        // Unregistering first stops the global mouse handler from acting on a disposed window.
        EventManager.UnRegist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
        base.Dispose();
    }
}
