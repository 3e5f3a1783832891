/*
 * Marriage anniversary gift window. OnShow asks MarryModel for the married gift list. The reply
 * arrives later through the OnMarrayGiftGetEd event, whose handler fills a pool of gift rows and
 * writes the two header lines. Until a reply comes, both headers show a placeholder word. The
 * window is disposed with the scene, and Dispose drops both the event registration and the row
 * pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndMarryAnniversary : WndBase
{
    Button _closeBtn;

    Text topDesc;
    Text topDesc1;
    GameObject contentGrid;
    GameObject contentItem;
    MarryModel marryModel { get { return ModelManager.Get<MarryModel>(); } }
    List<MarryAnniversaryItem> weeksList = new List<MarryAnniversaryItem>();

    /// <summary>
    /// Format strings filled by the event handler: the first takes the marriage day and the partner
    /// name, the second takes the reply's total and position values.
    /// </summary>
    string desc1 = LanguageManager.GetWord(1001450);
    string desc2 = LanguageManager.GetWord(1001451);
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        _disposeOnSceneDispose = true;
    }

    protected override void InitUI()
    {
        base.InitUI();
        // Registered with each built UI and removed in Dispose along with it.
        EventManager.Regist(EventEnum.OnMarrayGiftGetEd, OnMarrayGiftGetEdHander);

        _closeBtn = GetComponent<Button>("Close");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);

        topDesc = GetComponent<Text>("topItem/txtname");
        topDesc1 = GetComponent<Text>("topItem/txt1");
        contentGrid = GetGameObject("ListPanel/scrollRect/grid");
        contentItem = GetGameObject("ListPanel/scrollRect/grid/item1");
        // The grid's own first child serves only as a clone template and stays hidden.
        contentItem.SetActive(false);

        topDesc.text = LanguageManager.GetWord(1001452);
        topDesc1.text = LanguageManager.GetWord(1001452);
        
        GetGameObject("mask").SetActive(false);
    }
    void OnMarrayGiftGetEdHander(object obj)
    {
        
        MsgCheckMarriedGiftListResponse _obj = obj as MsgCheckMarriedGiftListResponse;
        List<MarriedGift> tempLst = _obj.gift_list;
        // A null gift list returns before the headers are updated, leaving the previous text.
        if (tempLst == null) return;
        for (int i = 0; i < tempLst.Count;i++ )
        {
            MarryAnniversaryItem item;
            GameObject tempObj;
            // Rows are reused by index; a reply longer than the pool clones the template for each
            // extra gift.
            if (weeksList.Count <= i)
            {
                tempObj = UGUITools.AddChild(contentGrid, contentItem);
                item = new MarryAnniversaryItem(tempObj,i);
                weeksList.Add(item);
            }
            else
            {
                item = weeksList[i];
            }
            item.SetData(tempLst[i].gift_id, tempLst[i].is_take);
        }
        LoveModel loveModel = ModelManager.Get<LoveModel>();
        string name;
        // Without a relationship, a fixed localized word stands in for the partner name.
        if (loveModel.Status == LoveStatus.None)
        {
            name = LanguageManager.GetWord(1000313);
        }
        else
        {
            name = loveModel.LoverName;
        }
        topDesc.text = string.Format(desc1, Util.ConvertUTCTimeToStringDay(_obj.married_time), name);
        topDesc1.text = string.Format(desc2, _obj.total, _obj.married_pos);
    }

    protected override void OnShow()
    {
        base.OnShow();

        marryModel.MarriedGiftListRequest();
    }
    protected override void OnHide()
    {
        base.OnHide();
    }

    private void CloseBtnClickHandler()
    {
        IsVisible = false;
    }
    public override void Dispose()
    {
        EventManager.UnRegist(EventEnum.OnMarrayGiftGetEd, OnMarrayGiftGetEdHander);
        base.Dispose();
        weeksList.Clear();
    }
}
