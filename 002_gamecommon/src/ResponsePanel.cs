/*
 * Shows the player's submitted feedback and its replies, filtered by a row of category check
 * boxes. Each box stores a type code in obj, and the selected box decides what infoList returns,
 * with 0 meaning no filter. A MonmentScrollView reuses ResponseItemView rows and calls
 * OnValueChange with an index into that filtered list. OnShow asks SettingModel for the list and
 * listens for onRequestKeFuResponse, which rebuilds the scroll. OnHide removes the listener, so
 * show and hide must stay paired.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ResponsePanel
{
    private GameObject _gameObject;
    private CheckBox _checkBoxAll;
    private CheckBox _checkBoxGameBug;
    private CheckBox _checkBoxOptimizationAndSuggestion;
    private CheckBox _checkBoxQuestion;
    private CheckBox _checkBoxOther;
    private CheckBox _curSelectCheckBox;
    private SettingModel _settingModel;
    private MonmentScrollView<ResponseItemView> _scroll;

    public ResponsePanel(GameObject gameObject)
    {
        _settingModel = ModelManager.Get<SettingModel>();
        this._gameObject = gameObject;
        InitView();
    }

    void InitView()
    {
        GameObject cb1 = GetGameObject("typeGrid/all/checkBox1");
        _checkBoxAll = new CheckBox(cb1 , true , false);
        _checkBoxAll.onValueChangeCallback = CheckBoxValueChange;
        // obj is compared with feedback_type in infoList; 0 skips filtering entirely.
        _checkBoxAll.obj = 0;
        // The "all" box starts checked and is the first filter used.
        _curSelectCheckBox = _checkBoxAll;

        GameObject cb2 = GetGameObject("typeGrid/gameBug/checkBox1");
        _checkBoxGameBug = new CheckBox(cb2, false, false);
        _checkBoxGameBug.onValueChangeCallback = CheckBoxValueChange;
        _checkBoxGameBug.obj = 11;

        GameObject cb3 = GetGameObject("typeGrid/optimizationAndSuggestion/checkBox1");
        _checkBoxOptimizationAndSuggestion = new CheckBox(cb3, false, false);
        _checkBoxOptimizationAndSuggestion.onValueChangeCallback = CheckBoxValueChange;
        _checkBoxOptimizationAndSuggestion.obj = 13;

        GameObject cb4 = GetGameObject("typeGrid/question/checkBox1");
        _checkBoxQuestion = new CheckBox(cb4, false, false);
        _checkBoxQuestion.onValueChangeCallback = CheckBoxValueChange;
        _checkBoxQuestion.obj = 15;

        GameObject cb5 = GetGameObject("typeGrid/other/checkBox1");
        _checkBoxOther = new CheckBox(cb5, false, false);
        _checkBoxOther.onValueChangeCallback = CheckBoxValueChange;
        _checkBoxOther.obj = 10;

        GameObject scrollView = GetGameObject("recordScrowView");
        GameObject itemGo = GetGameObject("recordScrowView/grid/itemTemplate");
        // The template stays hidden; the scroll view clones it for each row.
        itemGo.SetActive(false);
        _scroll = new MonmentScrollView<ResponseItemView>();
        _scroll.gameObject = scrollView;
        _scroll.itemGo = itemGo;
        _scroll.callBack = this.OnValueChange;
        // The first count uses whatever the model holds at construction; the event handler
        // rebuilds the list once it arrives.
        _scroll.SetData(infoList().Count);
    }

    public void OnShow()
    {
        _gameObject.SetActive(true);
        _settingModel.RequestFeedBackList();
        InitEvent();
    }

    void InitEvent()
    {
        EventManager.Regist(EventEnum.onRequestKeFuResponse, OnRequestKeFuResponse);
    }

    void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.onRequestKeFuResponse, OnRequestKeFuResponse);
    }

    /// <summary>
    /// Rebuilds the rows when the reply list arrives: clear, set the new count, then refresh, in
    /// that order so no stale rows remain.
    /// </summary>
    void OnRequestKeFuResponse(object obj)
    {
        _scroll.Clear();
        _scroll.SetData(infoList().Count);
        _scroll.Refresh(true);
    }

    /// <summary>
    /// For type 0 this returns the model's own list, otherwise a new filtered copy. The count
    /// passed to SetData and the index used in OnValueChange must come from the same filter, or the
    /// indexes stop matching.
    /// </summary>
    System.Collections.Generic.List<game_common.net_msg.FeedBackOneData> infoList()
    {
        int curType = (int)_curSelectCheckBox.obj;
        if (curType == 0)
        {
            return _settingModel.commitQuestionResponseList;
        }

        return _settingModel.commitQuestionResponseList.FindAll(info => { return info.feedback_type == curType; });
    }

    /// <summary>
    /// index runs from 0 to the count last passed to SetData, minus one.
    /// </summary>
    void OnValueChange(int index , ResponseItemView item)
    {
        item.info = infoList()[index];
    }

    /// <summary>
    /// Makes the boxes act like radio buttons: it unchecks the previous box, stores the clicked one
    /// and rebuilds the list under its type. The value argument is not read.
    /// </summary>
    void CheckBoxValueChange(bool value, CheckBox checkBox)
    {
        if (_curSelectCheckBox != null)
        {
            _curSelectCheckBox.SetSelect(false);
        }
        _curSelectCheckBox = checkBox;
        _scroll.Clear();
        _scroll.SetData(infoList().Count);
        _scroll.Refresh(true);
    }


    public void OnHide()
    {
        _gameObject.SetActive(false);
        RemoveEvent();
    }

    T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
