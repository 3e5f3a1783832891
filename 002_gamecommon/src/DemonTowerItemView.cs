/*
 * Shows one chapter of tower floors as ten icon views, built once from the children headerItem1 to
 * headerItem10. It fills them from the chapter's config list given to SetInfo. The list must hold
 * exactly as many entries as there are icons. The chapter title and the GameObject's name are both
 * taken from the first entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using game_common.net_msg;
using UnityEngine.UI;

public class DemonTowerItemView
{
    private GameObject _gameObject;
    private Text _txtCurChapterName;
    private List<DemoTowerIconView> _iconItemViewList;
    private List<ConfigTowerdemon> _curChapterTowerDemonsCfg = new List<ConfigTowerdemon>();

	public DemonTowerItemView(GameObject gameObject)
    {
        _gameObject = gameObject;
        _curChapterTowerDemonsCfg = new List<ConfigTowerdemon>();
        _iconItemViewList = new List<DemoTowerIconView>();
        InitView();
    }

    private void InitView()
    {
        _iconItemViewList.Clear();
        // This count of 10 fixes how many configs UpdateView accepts for each chapter.
        for (int i = 0; i < 10; i++)
        {
            string item = "headerItem" + (i+1) ;
            var itemGo = UGUITools.Find(_gameObject, item);
            var headerIconView = new DemoTowerIconView(itemGo);
            headerIconView.clickBack = HeaderIconClickHandler;
            _iconItemViewList.Add(headerIconView);
        }
        _txtCurChapterName = UGUITools.GetComponent<Text>(_gameObject, "ChapterName/Bg/txtCurChapterName");
    }

    private void HeaderIconClickHandler(DemoTowerIconView headerIconView)
    {

    }

    public void SetInfo(List<ConfigTowerdemon> data)
    {
        _curChapterTowerDemonsCfg = data;
        UpdateView();
    }

    private void UpdateView()
    {
        // A list of the wrong size, such as 9 entries or an empty one, logs an error and leaves
        // the previous display untouched, which also keeps the [0] accesses below in range.
        if (_curChapterTowerDemonsCfg.Count != _iconItemViewList.Count)
        {
            Debug.LogError("数据的章节不对");
            return;
        }

        _txtCurChapterName.text = _curChapterTowerDemonsCfg[0].ChapterName + "：" + _curChapterTowerDemonsCfg[0].ChapterWord;

        for (int i = 0; i < _curChapterTowerDemonsCfg.Count; i++)
        {
            _iconItemViewList[i].SetInfo(_curChapterTowerDemonsCfg[i]);
        }

        // The GameObject is renamed to the chapter number on every redraw.
        _gameObject.name = _curChapterTowerDemonsCfg[0].Chapter.ToString();
    }
}
