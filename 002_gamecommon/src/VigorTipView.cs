/*
 * Builds the vigor tooltip. It keeps only the vigor achievement configs that are marked shown and
 * either have activity id 0 or an activity whose minimum level the player has reached. It sums
 * their maximum vigor, then lists each kept row with earned over maximum, read from the synced
 * achievement map. Show reads the player level and fills the text. A click outside the background
 * panel hides the tooltip, and Dispose removes that click handler.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
/// <summary>
/// 精气tip界面
/// </summary>
public class VigorTipView : BaseSubView
{
    private RectTransform _bgRt;       
    private UnityEngine.UI.Text _totalTxt;         //总值
    private UnityEngine.UI.Text _currentTxt;       //当前值
    private UnityEngine.UI.Text _activityTxt;      //活动获得精气文本
    private GameObject _useBtn;             //使用精气作为经验按钮
    private GameObject _infoBtn;            //详细描述按钮
    private List<ConfigBase> _cfgList;          //精气配置列表
    private int level;              //玩家等级

    protected override void InitView()
    {
        base.InitView();        
        _bgRt = GetGameObject("bg").GetComponent<RectTransform>();
        _totalTxt = GetComponent<UnityEngine.UI.Text>("bg/totalTxt");
        _currentTxt = GetComponent<UnityEngine.UI.Text>("bg/currentTxt");
        _activityTxt = GetComponent<UnityEngine.UI.Text>("bg/activityTxt");
        _useBtn = GetGameObject("bg/useBtn");
        _infoBtn = GetGameObject("bg/infoBtn");

        // All vigor achievement rows are read once here. UpdateMainTxts filters them again on
        // every Show.
        _cfgList = ConfigManager.GetConfigs<ConfigVigorachieveconfig>();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        UIButton.Get(_useBtn)._onClick = OnUseBtnClickHandler;
        UIButton.Get(_infoBtn)._onClick = OnInfoBtnClick;
        EventManager.Regist(EventEnum.OnMouseClickDown, MouseClickDownHandler);      
    }

    private void OnInfoBtnClick(GameObject go)
    {
        StringBuilder sb = new StringBuilder();

        // Joins three consecutive language entries with line breaks, with none after the last.
        for (int i = 0; i < 3; i++)
        {
            sb.Append(LanguageManager.GetWord(804 + i));
            if (i != 2)
            {
                   sb.Append("\n");
            }      
        }
        ViewManager.Get<WndTip>().Show(sb.ToString());
    }

    //显示
    public void Show()
    {
        // Nothing is shown before sync data exists.
        if (RoleControl.SelfData.SyncData == null) return;
        isActive = true;
        level = RoleControl.SelfData.SyncData.player.level;
        UpdateCurrentVigorTxt();
        UpdateMainTxts();
    }

    //更新玩家当前精气
    private void UpdateCurrentVigorTxt()
    {
    }

    //更新主要文本
    private void UpdateMainTxts()
    {
        int vigorTotal = 0;         //精气值上限
        int vigorCurrentTotal = 0;      //当前获得精气值
        List<ConfigVigorachieveconfig> tempList = new List<ConfigVigorachieveconfig>();
        for (int i = 0; i < _cfgList.Count; i++)
        {
            var cfg = ConfigManager.GetConfig<ConfigDailyactivites>((_cfgList[i] as ConfigVigorachieveconfig).ActivityId);

            if ((_cfgList[i] as ConfigVigorachieveconfig).IsShow == 1)
            {
                // Rows with activity id 0 count at any level. Other rows need an activity config
                // whose MinLevel is at most the player's level.
                if ((_cfgList[i] as ConfigVigorachieveconfig).ActivityId == 0 || (cfg != null && cfg.MinLevel <= level))
                {
                    vigorTotal += (_cfgList[i] as ConfigVigorachieveconfig).Vigor;
                    tempList.Add(_cfgList[i] as ConfigVigorachieveconfig);
                }
            }
        }

        StringBuilder sb = new StringBuilder();
        //数据
        game_common.net_msg.SyncMap dataMap = RoleControl.SelfData.SyncData.player.vigorachievemap;

        for (int i = 0; i < tempList.Count; i++)
        {
            object tempValue = dataMap.GetValue(tempList[i].VigorType);
            // A missing entry counts as zero progress, and progress above Times is capped at
            // Times.
            int temp = tempValue == null ? 0 : (int)tempValue;
            if (temp > tempList[i].Times)
            {
                temp = tempList[i].Times;
            }
            // Integer division: Vigor 10 over Times 3 gives 3 per completion, so finishing all
            // three shows 9/10.
            int currentValue = temp * (tempList[i].Vigor / tempList[i].Times);
            vigorCurrentTotal += currentValue;

            // Finished rows are wrapped in a green colour tag.
            if (temp >= tempList[i].Times)
            {
                sb.Append("<color=#6cde10>");           //已完成 颜色变绿                  
                sb.Append(string.Format(tempList[i].Desc, tempList[i].Times));
                sb.Append((currentValue) + "/" + tempList[i].Vigor);
                sb.Append("</color>");    
            }
            else
            {
                sb.Append(string.Format(tempList[i].Desc, tempList[i].Times));
                sb.Append((currentValue) + "/" + tempList[i].Vigor);
            }
            

            // Line breaks go only between rows.
            if (i != (tempList.Count - 1))
            {
                sb.Append("\n");
            }
            
        }

        _activityTxt.text = sb.ToString();

        _totalTxt.text = LanguageManager.GetWord(1001864) + vigorCurrentTotal + "/" + vigorTotal;
        //整个界面的大小
        UIUtil.SetHeight(_activityTxt.rectTransform, _activityTxt.preferredHeight + 5);
        UIUtil.SetHeight(_bgRt,_activityTxt.preferredHeight + 220);


    }

    private void OnUseBtnClickHandler(GameObject go)
    {
        // Hides the tip before opening the use window.
        Hide();
        UIManager.Instance.ShowWnd<WndUseVigor>();
    }

    //关闭界面
    public void Hide()
    {
        isActive = false;
    }
    #region 事件

    private void MouseClickDownHandler(object data)
    {
        if (_bgRt != null)
        {
            // Tests the pointer against the background in UI camera space. Clicks inside keep the
            // tip open.
            bool isValid = RectTransformUtility.RectangleContainsScreenPoint(_bgRt, Input.mousePosition, Main.Instance.UICamera);
            if (isValid)
            {             
                return;
            }
            else
            {
                Hide();
            }
        }
    }

    public void Dispose()
    {
        EventManager.UnRegist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
    }
    #endregion
}
