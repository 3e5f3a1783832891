/*
 * Lists recommended players using a growing pool of row views. Show stores the caller's list and
 * makes the window visible. OnShow then walks that list: at each index it reuses the pooled view,
 * or clones the item template under the grid when the pool is shorter, and feeds the view its
 * player. Views left over from a longer earlier list are hidden rather than destroyed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndFateMatchList : WndBase
{
    private Button _closeBtn;
    private GameObject _gridGo;
    
    private GameObject _itemTemplateGo;
    List<FateMatchItemView> _fateMatchItemViewList = new List<FateMatchItemView>();

    List<RecommendPlayerData> _recommandPlayerList = new List<RecommendPlayerData>();

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = GetComponent<Button>(@"CommonCloseBtn");
        _closeBtn.onClick.AddListener(() => { IsVisible = false; });

        _gridGo = GetGameObject("scrollView/pageGrid");

        _itemTemplateGo = GetGameObject("scrollView/itemTemplate");
    }

    protected override void OnShow()
    {
        base.OnShow();

        for (int i = 0; i < _recommandPlayerList.Count; i++)
        {
            FateMatchItemView matchItemView;
            // Example: with 3 pooled views and 5 players, indexes 3 and 4 create new views, which
            // CreateMatchItemView appends to the pool so pool index matches player index.
            if (i >= _fateMatchItemViewList.Count)
            {
                matchItemView = CreateMatchItemView(_recommandPlayerList[i]);
            }
            else
            {
                matchItemView = _fateMatchItemViewList[i];
            }
            matchItemView.SetInfo(_recommandPlayerList[i]);
            matchItemView.Active = true;
        }

        // Example: with 5 pooled views and 2 players, views 2 to 4 are deactivated.
        if (_fateMatchItemViewList.Count > _recommandPlayerList.Count)
        {
            for (int i = _recommandPlayerList.Count; i < _fateMatchItemViewList.Count; i++)
            {
                _fateMatchItemViewList[i].Active = false;
            }
        }
    }

    FateMatchItemView CreateMatchItemView(RecommendPlayerData info)
    {
        GameObject tmpGo = UGUITools.AddChild(_gridGo, _itemTemplateGo);
        FateMatchItemView matchItemView = new FateMatchItemView(tmpGo);
        _fateMatchItemViewList.Add(matchItemView);
        return matchItemView;
    }

    public void Show(List<RecommendPlayerData> recommandPlayerList)
    {
        _recommandPlayerList = recommandPlayerList;
        IsVisible = true;
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
