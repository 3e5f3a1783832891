/*
 * Draws the Christmas tree-growth window: a locked slider showing growth progress, reward cells
 * placed along it at their growth thresholds, the remaining water count, and a watering cooldown.
 * On show it asks the model to check the activity, listens for ChristmasUpdate and redraws; OnHide
 * undoes both the event and the cooldown ticker. Refresh runs on every update and reuses pooled
 * reward cells, hiding any that are not needed. Clicking the tree waters it only when the model
 * allows, and clicking a reward asks the model to claim the reward at that cell's index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndChristmas : WndBase
{

    /// <summary>
    /// Slider maximum used when no growth thresholds are configured.
    /// </summary>
    static readonly int GROWTH_MAX = 1000;
    

    private ChristmasModel _mod;


    private Text _name;
    private Text _desc;
    private Text _count;
    private Text _cd;

    private GameObject _cellParentGo;
    private GameObject _cellPrefab;
    private Slider _slider;
    private Button _btnClose;

    private UIButton _btnOK;

    private string _npcPath;

    /// <summary>
    /// Reward cell pool; index i always matches reward i in the config, which OnClickItem relies
    /// on.
    /// </summary>
    private List<ChristmasAwardItem> _awards =  new List<ChristmasAwardItem>();



    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        _mod = ModelManager.Get<ChristmasModel>();
    }


    protected override void InitUI()
    {
        base.InitUI();
        _name = GetComponent<Text>("name");
        _desc = GetComponent<Text>("desc");
        _count = GetComponent<Text>("count");

        _slider = GetComponent<Slider>("Slider");
        _slider.interactable = false;

        _cellParentGo = GetGameObject("Cells");
        _cellPrefab = GetGameObject("CellPrefab");
        _btnClose = GetComponent<Button>("CommonCloseBtn");
        _cd = GetComponent<Text>("cd");

        _btnClose.onClick.AddListener(OnBtnClose);

        _btnOK = UIButton.Get(GetGameObject("btnOK"));
        _btnOK._onClick = OnClickTree;


    }
    void OnBtnClose()
    {
        this.IsVisible = false;
    }


    protected override void OnShow()
    {
        _mod.ReqCheckActivity();
        // Registered on show and removed in OnHide, so this handler runs only while the window is
        // open.
        EventManager.Regist(EventEnum.ChristmasUpdate, OnChristmasUpdate);
        base.OnShow();
        Refresh();
        ConfigNpc npc = ConfigManager.GetConfig<ConfigNpc>(1601);
    }

    protected override void OnHide()
    {
        // _timer holds a TimerManager handle, and -1 means no ticker is registered.
        if( _timer > 0)
        {
            TimerManager.UnRegist(_timer);
            _timer = -1;
        }

        EventManager.UnRegist(EventEnum.ChristmasUpdate, OnChristmasUpdate);

        base.OnHide();
    }

    public override void Dispose()
    {
        // Drops the resource reference held for _npcPath, then disposes every pooled reward cell.
        if (_npcPath != null)
        {
            ResourceManager.RemoveRef(_npcPath, true);
            _npcPath = null;
        }

        if (_awards != null)
        {
            for (int i = 0; i < _awards.Count; ++i)
            {
                _awards[i].Dispose();
            }
            _awards.Clear();
        }

        base.Dispose();
    }


    /// <summary>
    /// Reward count comes from activity config 1 and thresholds from ChristmasControl.GrowthValues;
    /// a length mismatch is logged but drawing still goes on.
    /// </summary>
    void Refresh()
    {
        ConfigGameactivity baseCfg = ConfigManager.GetConfig<ConfigGameactivity>(1);

        List<int> ls =  ChristmasControl.GrowthValues;
        if (baseCfg.RewardList.Count > 0)
        {
            if (ls == null || ls.Count != baseCfg.RewardList.Count)
            {
                Log.LogError("圣诞奖励礼包和成长阶段个数不等");
            }
        }

        _desc.text = LanguageManager.GetWord(50010);
        _count.text = LanguageManager.GetWord(50005, _mod.NumRemainWater);

        // The slider top is the last threshold, which the code treats as the largest. For example,
        // with [200, 500, 1000] the maximum is 1000.
        _slider.maxValue = ls != null && ls.Count > 0? ls[ls.Count - 1]: GROWTH_MAX;
        _slider.value = _mod.GrowthValue;


        float height = ((_slider.transform as RectTransform).sizeDelta.y);

        int i = 0;
        for (; i < baseCfg.RewardList.Count; ++i)
        {
            ChristmasAwardItem item = null;
            // Cells already in the pool are reused; missing ones are created from the prefab under
            // the cell parent and added to the pool.
            if (i < _awards.Count)
            {
                item = _awards[i];
            }
            else
            {
                item = new ChristmasAwardItem();
                item.onClick = OnClickItem;
                item.CachedGo = UGUITools.AddChild(_cellParentGo, _cellPrefab);//创建UI
                _awards.Add(item);
            }

            item.IsVisible = true;

            int target = 0;
            // A reward without a matching threshold takes the last threshold; with no thresholds
            // the target stays 0 and the cell sits at the bottom.
            if (ls != null && ls.Count > 0)
            {
                if (i >= ls.Count)
                {
                    target = ls[ls.Count - 1];
                }
                else
                {
                    target = ls[i];
                }
            }
            item.SetInfo(baseCfg.RewardList[i][0], baseCfg.RewardList[i][1], target, _mod.HasGot(i));

            // The cell's height is its threshold as a share of the slider height, capped at the
            // top. For example, target 500 of 1000 on a 400-unit slider gives y = 200.
            float pos = target / (float)_slider.maxValue;
            if (pos > 1)
            {
                pos = 1;
            }

            float y = pos * height;
            (item.CachedGo.transform as RectTransform).SetY(y);
        }
        // Cells left over from an earlier, longer reward list are hidden rather than destroyed.
        for (; i < _awards.Count; ++i)
        {
            _awards[i].IsVisible = false; 
        }


        // Any old ticker is removed before a new one is registered, so only one cooldown countdown
        // runs at a time.
        if (_timer > 0)
        {
            TimerManager.UnRegist(_timer);
            _timer = -1;
        }
        UpdateCD();
        float leftCutTime = _mod.LeftWaterCD;
        if (leftCutTime > 0)
        {
            // Ticks once per second for the remaining cooldown seconds, and each tick redraws the
            // label; the OK button stays grey while cooldown remains.
            _timer = TimerManager.Regist(1f, OnTime, (int)leftCutTime);
   
        }
        _btnOK.gameObject.SetGray(leftCutTime > 0);

    }

    /// <summary>
    /// The cooldown label is shown as minutes and seconds only while cooldown remains, and hidden
    /// otherwise.
    /// </summary>
    void UpdateCD()
    {
        float leftCutTime =   _mod.LeftWaterCD;
        if (leftCutTime > 0)
        {
            _cd.gameObject.SetActive(true);
            _cd.text = Util.FormatTime(leftCutTime, TimeFormatType.Min_Sec);
        }
        else
        {
            _cd.gameObject.SetActive(false);
        }
       
    }
    void OnTime(int time)
    {
        UpdateCD();
    }


    void OnChristmasUpdate(object obj)
    {
        // Updates arriving before the UI is built are ignored.
        if(null == CachedTramsform)
        {
            return;
        }

        int actId = (int)obj;


        Refresh();
    }


    void OnClickTree(GameObject go)
    {
        if(!_mod.CheckCanWater(true))
        {
            return;
        }

        _mod.ReqWaterTree();
    }

    void OnClickItem(ChristmasAwardItem item)
    {
        // Pool order equals reward order, so the cell's position is the reward index sent to the
        // model.
        int index = _awards.IndexOf(item);
        _mod.ReqGetAward(index);
    }



    int _timer = -1;
}
