/*
 * Builds and refreshes the daily activity-point reward strip. It clones one cell and one point
 * label per ConfigActrewardconfig entry, shows the player's current points on a read-only slider,
 * and has a description button that opens a tooltip listing where points come from. Init wires
 * each cell's click to a reward request for that cell's id, then calls UpdateData once. UpdateData
 * reads the synced point total and the claimed-box bit flag and pushes them into each cell by
 * position. ClearAnimation and Dispose forward to every cell.
 */
using System.Collections.Generic;
using System.Text;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using game_common.net_msg;
using UnityEngine.UI;
using UnityEngine;

public class DailyActivityReward
{
    public GameObject gameObject;

    //奖励item
    private List<DailyRewardItemCell> rewardItems;
    //进度条积分数
    private List<Text> rewardTexts;
    //积分slider
    private Slider slider;
    private Text sliderText;
    //信息按钮
    private UIButton btnDesc;

    public DailyActivityReward(GameObject go)
    {
        gameObject = go;
        Init();
    }

    private void Init()
    {
        btnDesc = UGUITools.Find(gameObject, "BtnDesc").AddComponent<UIButton>();
        slider = UGUITools.GetComponent<Slider>(gameObject, "Slider");
        sliderText = UGUITools.GetComponent<Text>(gameObject, "Slider/Handle Slide Area/Handle/Text");
        // The slider is display only, so it is disabled to stop the player dragging it; its value
        // is set from code in UpdateData.
        slider.enabled = false;
        slider.value = 0;
        //================
        rewardItems = new List<DailyRewardItemCell>();
        rewardTexts = new List<Text>();
		
        GameObject rewardLayout = UnityUtils.Search(gameObject, "rewardLayout");
        GameObject rewardItem = UnityUtils.Search(rewardLayout, "item");
        int count = ConfigManager.GetConfigs<ConfigActrewardconfig>().Count;
        // Counts from 1 so the clones are named reward1..rewardN. DailyRewardItemCell attaches its
        // effect under "ConReward/rewardLayout/reward" + config ID, so config IDs must run
        // 1..count for the effect to land on the matching clone.
        for (int i = 1; i < (count + 1); i++)
        {
            DailyRewardItemCell item = new DailyRewardItemCell();
			
            // The searched "item" object is only a template; each pass clones it, parents the
            // clone under rewardLayout and activates the clone.
            GameObject goTemp = GameObject.Instantiate(rewardItem);
            goTemp.name = "reward" + i;
            UnityUtils.AddChild(rewardLayout, goTemp);
            goTemp.SetActive(true);
			
            item.go = goTemp;
            // Every cell shares one handler, which reads the cell's own rewardActId to tell
            // rewards apart.
            item._onClick = onClickGetHander;
            rewardItems.Add(item);

            Text text = UGUITools.GetComponent<Text>(goTemp, "lbldesc");
            rewardTexts.Add(text);
        }
        btnDesc._onClick = onShowDescHander;
        UpdateData();
    }
	private void onClickGetHander(CellBase obj)
	{
		//如果可以领取
		int nID = (obj as DailyRewardItemCell).rewardActId;
		DailyActivitesModel dam = ModelManager.Get<DailyActivitesModel>();
		dam.RequetGetReward(nID);
	}
    private void onShowDescHander(GameObject obj)
    {
        // Shows the text built by UpdateMainTxts as a left-aligned tooltip.
        ViewManager.Get<WndTip>().ShowNormal(UpdateMainTxts(), 360, TextAnchor.MiddleLeft);
    }

    //信息描述
    private string UpdateMainTxts()
    {
        int level               = RoleControl.SelfData.SyncData.player.level;
        List<ConfigVigorachieveconfig> vigorList = BRIBETEC.Linq.Linq.ToList(BRIBETEC.Linq.Linq.Cast<ConfigVigorachieveconfig>(ConfigManager.GetConfigs<ConfigVigorachieveconfig>()));
        int canGetValue         = 0; //可获取rengo
        int nGotValue           = 0; //已获取
        List<ConfigVigorachieveconfig> _tempData = new List<ConfigVigorachieveconfig>();
        // First pass keeps only entries with IsShow == 1 that have no activity (ActivityId 0) or
        // whose activity exists with MinLevel at or below the player's level. The sum of their
        // DailyActivityValue is the total reachable today.
        for (int i = 0; i < vigorList.Count; i++)
        {
            ConfigDailyactivites actDaily = ConfigManager.GetConfig<ConfigDailyactivites>(vigorList[i].ActivityId);
            if (vigorList[i].IsShow == 1)
            {
                if (vigorList[i].ActivityId == 0 || (actDaily != null && actDaily.MinLevel <= level))
                {
                    canGetValue += vigorList[i].DailyActivityValue;
                    _tempData.Add(vigorList[i]);
                }
            }
        }
        StringBuilder _strBuild = new StringBuilder();
        SyncMap _shareMap           = RoleControl.SelfData.SyncData.player.vigorachievemap;
        for (int i = 0; i < _tempData.Count; i++)
        {
            if (_tempData[i].IsShow == 1)
            {
                // The completion count comes from the synced map keyed by VigorType. A missing key
                // counts as 0, and the count is capped at Times so extra completions earn nothing.
                object obj = _shareMap.GetValue(_tempData[i].VigorType);
                int count               = (obj == null) ? 0 : (int)obj;
                if (count > _tempData[i].Times)
                {
                    count               = _tempData[i].Times;
                }
                // Points per completion use integer division. Example: DailyActivityValue 10,
                // Times 3, count 3 gives 3 * (10 / 3) = 9, shown as 9/10. Times of 0 would throw
                // DivideByZeroException.
                int gotValue            = count * (_tempData[i].DailyActivityValue / _tempData[i].Times);
                nGotValue               += gotValue;
                // Unfinished entries are plain text; finished ones (count reached Times) are
                // wrapped in a green rich-text color tag.
                if (count < _tempData[i].Times)
                {
                    _strBuild.Append("   ");
                    _strBuild.Append(string.Format(_tempData[i].Desc, _tempData[i].Times));
                    _strBuild.Append(gotValue + "/" + _tempData[i].DailyActivityValue);
                }
                else
                {
                    _strBuild.Append("   <color=#21bd21>");
                    _strBuild.Append(string.Format(_tempData[i].Desc, _tempData[i].Times));
                    _strBuild.Append(gotValue + "/" + _tempData[i].DailyActivityValue);
                    _strBuild.Append("</color>");
                }
                // Adds a newline between entries but none after the last.
                if (i != _tempData.Count - 1)
                {
                    _strBuild.Append("\n");
                }
            }
        }
        // The header is two language strings, then earned/total and a closing color tag, followed
        // by the per-entry lines.
        return LanguageManager.GetWord(1000545) + LanguageManager.GetWord(1000546) + nGotValue + "/" + canGetValue + "</color>\n" + _strBuild.ToString();
    }

    public void UpdateData()
    {
        int nValue = 0;
        // With no synced player the label and slider show 0 points.
        if (RoleControl.SelfData.SyncData.player != null)
        {
            nValue = RoleControl.SelfData.SyncData.player.daily_activity_value;
        }
        sliderText.text = nValue.ToString();
        //领取奖励的位表示
        uint getRewardFlag = 0;
        if (RoleControl.SelfData.SyncData.syncselfset != null && RoleControl.SelfData.SyncData.syncselfset.activity != null)
        {
            // Vigor_box_flag is a bitmask of claimed boxes. Each box's state is read from the bit
            // at its config ID, and a missing value means nothing is claimed.
            object obj = RoleControl.SelfData.SyncData.syncselfset.activity.GetValue(CommonDataEnum.Vigor_box_flag);
            if (obj != null)
            {
                getRewardFlag       = (uint)obj;
            }
        }
        float value                 = 0;
        int lastMax                 = 0;
        int count                   = ConfigManager.GetConfigs<ConfigActrewardconfig>().Count;
        int nMax                    = 0;
        for (int i = 0; i < count; i++)
        {
            // Configs are fetched by ID i + 1 but written to cell index i. A missing ID is logged
            // and skipped, so that cell keeps whatever it showed before.
            ConfigActrewardconfig vigor = ConfigManager.GetConfig<ConfigActrewardconfig>(i + 1);
            if (vigor == null)
            {
                Log.LogError("id=" + (i + 1) + "的ConfigActrewardconfig数据不存在");
                continue;
            }
            if (vigor.ActPointVal > nMax)
            {
                nMax                = vigor.ActPointVal;
            }
            List<int> pair          = RecyclePoolControl.GetCacheList<List<int>>(vigor.RewardList);
            int state               = Util.GetBinaryBitByIndex((int)getRewardFlag, vigor.ID);
            rewardItems[i].SetValue(pair, vigor, state);
            // The label uses the configured ActPointVal before the zero guard below replaces it.
            rewardTexts[i].text     = vigor.ActPointVal + LanguageManager.GetWord(1000538);

            // Writes 20 into the config object when its threshold is zero or negative. This keeps
            // the division at the partial-progress branch away from zero, and later reads of that
            // config see 20.
            if (vigor.ActPointVal      <= 0)
            {
                vigor.ActPointVal   =  20;
            }
            // A reached threshold passes the claimed bit on: state 0 shows the claim effect and
            // state 1 hides it. A partly filled segment passes -1, which hides it.
            if (nValue >= vigor.ActPointVal)
            {
                value               += 0.2f;
                rewardItems[i].SetStateAnimation(state);
            }
            else if (nValue > lastMax)
            {
                value               += ((float)nValue - lastMax) / vigor.ActPointVal * 0.2f;
                rewardItems[i].SetStateAnimation( - 1);
            }
            lastMax                 = vigor.ActPointVal;
        }
        // The slider fill is the current points over the highest threshold, capped at 1. Example:
        // 60 points with a top threshold of 100 gives 0.6; 150 points gives 1.
        value                       = (float)nValue / nMax;
        if (value > 1)
        {
            value                   = 1;
        }
        slider.value                = value;
    }
    //清理动画
    public void ClearAnimation()
    {
        // Walks 1-based indices and subtracts one, visiting each cell once in creation order.
        for (int index = 1; index <= rewardItems.Count; index++)
        {
            DailyRewardItemCell reward = rewardItems[index - 1];
            reward.ClearAnimation();
        }
    }

    public void Dispose()
    {
        // Forwards disposal to each cell in creation order.
        for (int index = 1; index <= rewardItems.Count; index++)
        {
            DailyRewardItemCell reward = rewardItems[index - 1];
            reward.Dispose();
        }
    }
}
