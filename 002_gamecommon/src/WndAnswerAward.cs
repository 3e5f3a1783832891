/*
 * Shows the result of an answer session taken from AnswerIIModel: the exp text, the right count,
 * the score and a list of award item cells. The window closes either on the confirm button or
 * through a one-shot timer started in OnShow, whose delay is read from config in Init. Hiding
 * cancels that timer and calls Dispose.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class WndAnswerAward : WndBase
{
    List<TemplateItemCell> _awardCellList = new List<TemplateItemCell>();
    private AnswerIIModel _model = null;
    private Text _txtGetTotalExp = null;
    private Text _txtRightNum = null;
    private Text _txtScore = null;
    GameObject _itemTemplateGo = null;
    GameObject _gridGo = null;
    private int _timerId = 0;
    /// <summary>
    /// Defaults to 20 seconds. Init replaces it with constant config 610003 when that config
    /// exists.
    /// </summary>
    private float _autoCloseTime = 20;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg; 
        _model = ModelManager.Get <AnswerIIModel>();
        var element = ConfigManager.GetConfig<ConfigConstconfig>(610003);
        if(element != null)
        {
            _autoCloseTime = (float)element.ConstValue;
        }
    }
	
	protected override void InitUI ()
	{
		base.InitUI ();
        _txtGetTotalExp = GetComponent<Text>("txtGetExp");
        _txtRightNum = GetComponent<Text>("txtRightNum");
        _txtScore = GetComponent<Text>("txtScore");
        _itemTemplateGo = GetGameObject("awardList/grid/itemCell");
        _gridGo = GetGameObject("awardList/grid");
        _itemTemplateGo.SetActive(false);
        GameObject doneBtn = GetGameObject("sureBtn");
        UIButton.Get(doneBtn)._onClick = (go) =>
            {
                this.IsVisible = false;
            };
	}
    protected override void OnShow()
    {
        base.OnShow();
        // Cancels any earlier timer first, so repeated shows do not stack close timers.
        TimerManager.UnRegist(_timerId);
        _timerId = TimerManager.Regist(_autoCloseTime, (id) =>
            {
                this.IsVisible = false;
            }, 1);
        UpdateView();
    }

    /// <summary>
    /// Reuses the cells already in _awardCellList and reactivates them. Rows beyond that list are
    /// built from the hidden template under the grid, and listed cells without data are hidden.
    /// </summary>
    private void UpdateView()
    {
        //获得经验
        _txtGetTotalExp.text = _model.totalExp.ToString() + "秒";
        //答对题目
        _txtRightNum.text = _model.rightNum.ToString();
        //可兑换总积分
        _txtScore.text = _model.curScore.ToString();
        //显示奖励列表
        int showCount = _awardCellList.Count;
        int dataCount = _model.awardItemList.Count;
        for(int i =0; i < dataCount; i++)
        {
            TemplateItemCell cell = null;
            if(i < showCount)
            {
                cell = _awardCellList[i];
                cell.go.SetActive(true);
            }
            else
            {
                cell = new TemplateItemCell();
                GameObject go = UGUITools.AddChild(_gridGo, _itemTemplateGo);
                cell.go = go;
            }
            cell.templateId = _model.awardItemList[i].item_id;
            cell.count = _model.awardItemList[i].num;
        }
        for(int i = dataCount; i < showCount; i++)
        {
            _awardCellList[i].go.SetActive(false);
        }
    }
	public override void Update ()
	{
        base.Update();
	
	}
	
    protected override void OnHide()
    {
        base.OnHide();
        TimerManager.UnRegist(_timerId);
        // Calling Dispose here empties the cell list on every hide.
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
        _awardCellList.Clear();
    }
}
