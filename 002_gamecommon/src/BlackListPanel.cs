/*
 * Drives the blacklist tab. The user types a player id on a numeric keyboard, and the search
 * button sends it to FriendModel. Each OnSearchPlayer event then adds one row per player, skipping
 * ids already listed. Add and remove success events tick the matching rows and refresh the count
 * label, which reads the size of the model's blacklist dictionary. Rows are cloned from
 * grid/itemTemplate into grid and kept in _itemViewList. Any assignment to Active destroys them.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using game_common.net_msg;

public class BlackListPanel
{

    GameObject _go;
    GameObject _gridGo;
    GameObject _itemTemplate;
    Text _inputIDText;
    Text _blacklistCountText;
    Button _searchBtn;
    /// <summary>
    /// Rows created from search results, in creation order. FindItemView scans this list linearly
    /// to keep one row per player id.
    /// </summary>
    List<BlackListItemView> _itemViewList;

    public BlackListPanel(GameObject go)
    {
        _go = go;
        InitView();
        // InitView runs before InitEvent because the handlers use _itemViewList and _inputIDText,
        // which InitView sets up.
        InitEvent();
    }

    private void InitView()
    {
        _itemViewList = new List<BlackListItemView>();
        _gridGo = UGUITools.Find(_go, "grid");
        _itemTemplate = UGUITools.Find(_go, "grid/itemTemplate");
        _blacklistCountText = UGUITools.GetComponent<Text>(_go, "blacklistCountText");
        _inputIDText = UGUITools.GetComponent<Text>(_go, "blacklistID");
        _searchBtn = UGUITools.GetComponent<Button>(_go, "searchBtn");

        // The count label is filled in as soon as the panel is built.
        UpdateBlackListText();
    }

    private void InitEvent()
    {
        // These handlers stay registered for the panel's lifetime. Each one checks _go before
        // touching the rows.
        EventManager.Regist(EventEnum.OnAddBlackListSuccess, OnAddBackListSuccess);
        EventManager.Regist(EventEnum.OnRemoveBlackListSuccess, OnAddBackListSuccess);
        EventManager.Regist(EventEnum.OnSearchPlayer, OnSearchPlayer);
        // Tapping the id text clears it and opens the number keyboard.
        UIEventListener.Get(_inputIDText.gameObject)._onClick = InputIDTextClickHandler;
        _searchBtn.onClick.AddListener(SearchBtnClickHandler);
    }

    private void OnAddBackListSuccess(object data)
    {
        if (_go != null)
        {
            // While the panel is hidden the event is ignored. Showing the panel again calls
            // ClearData, which refreshes the count.
            if (Active == false)
            {
                return;
            }
            // The data is read as a List<FriendStruct>. Each player id is cast to int and matched
            // to a row, and rows whose ids are not in the list are left untouched.
            List<FriendStruct> addData = data as List<FriendStruct>;

            for (int i = 0; i < addData.Count; i++)
            {
                BlackListItemView view = FindItemView((int)addData[i].playerid);
                if (view != null)
                {
                    view.SetSelected(true);
                }
            }

            UpdateBlackListText();
        }

    }

    private void OnSearchPlayer(object data)
    {
        if (_go != null)
        {
            MsgFriendTempData temp = data as MsgFriendTempData;
            FriendItemInfo friendInfo = new FriendItemInfo();
            friendInfo.SetSearchTempDataToFriendItemInfo(temp);

            // A result whose id already has a row is dropped, so searching for id 1234 twice still
            // leaves one row.
            if (FindItemView((int)temp.data.player_id) != null)
            {
                return;
            }

            BlackListItemView itemView = CreateItemView(friendInfo);
            _itemViewList.Add(itemView);
        }
    }

    private BlackListItemView FindItemView(int playerID)
    {
        for (int i = 0; i < _itemViewList.Count; i++)
        {
            if (_itemViewList[i].Info.friendStruct.playerid == playerID)
            {
                return _itemViewList[i];
            }
        }

        return null;
    }

    private BlackListItemView CreateItemView(FriendItemInfo itemInfo)
    {
        // The template is cloned under grid. The template itself is never added to _itemViewList.
        GameObject tempGO = UGUITools.AddChild(_gridGo, _itemTemplate);

        BlackListItemView view = new BlackListItemView(tempGO);
        view.Info = itemInfo;

        return view;
    }

    private void InputIDTextClickHandler(GameObject go)
    {
        // The input is cleared before the keyboard opens, so a fresh id is built digit by digit.
        _inputIDText.text = "";
        UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(NumberClickCallback, ResetCallback);
    }

    private void NumberClickCallback(int digit)
    {
        // Each digit is appended as text, so pressing 1, 2 and 3 gives "123".
        _inputIDText.text += digit.ToString();

    }

    private void ResetCallback()
    {
        _inputIDText.text = "";
    }

    private void SearchBtnClickHandler()
    {
        // Only an empty string blocks the search, and the text is passed to the model unchanged.
        if (_inputIDText.text != "")
        {
            Model.SearchPlayerRequest(_inputIDText.text);
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000908));
        }
    }

    private FriendModel Model
    {
        get
        {
            return ModelManager.Get<FriendModel>();
        }
    }

    public bool Active
    {
        get
        {
            if (_go == null)
            {
                return false;
            }
            return _go.activeSelf;
        }
        set
        {
            if (_go != null)
            {
                _go.SetActive(value);
                // Every assignment, whether showing or hiding the panel, destroys the rows and
                // clears the input through ClearData.
                ClearData();
            }
        }
    }

    private void ClearData()
    {
        // When there are no rows the input text is left as it is, but the count label is refreshed
        // either way.
        if ((_itemViewList != null) && (_itemViewList.Count > 0))
        {
            for (int i = 0; i < _itemViewList.Count; i++)
            {
                BlackListItemView itemView = _itemViewList[i];

                GameObject.Destroy(itemView.gameObject);
            }
            _itemViewList.Clear();
            _inputIDText.text = "";
        }
        UpdateBlackListText();
    }

    void UpdateBlackListText()
    {
        if (_blacklistCountText != null)
        {
            // The label is a localized prefix followed by the count, so 5 blacklisted players
            // gives the prefix followed by "5".
            _blacklistCountText.text = LanguageManager.GetWord(1000909) + Model.friendItemInfoList.BlackItemInfoList.Count;
        }
    }
}
