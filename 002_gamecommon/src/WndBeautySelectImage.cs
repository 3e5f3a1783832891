/*
 * Window for choosing and uploading up to three of the player's own photos. Three
 * BeautySelectImgItem slots mirror the model's _selfUploadList, plus one add slot while there is
 * room. The add slot opens a menu to take or pick a photo, and the OnBeautyUploadImgChange event
 * redraws the slots. Submit uploads each entry marked needUpdate and counts the replies still
 * pending. After the last reply, or at once if nothing needed uploading, it sends the url list to
 * the server and closes. Close discards entries that were never uploaded.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections.Generic;

public class WndBeautySelectImage : WndBase
{
    public static List<float> posXList = new List<float>() { -44f, 174f, 400f };

    Button _closeBtn;
    GameObject _submitBtn;
    List<MenuBtnInfo> _btnsList;
    GameObject _infoBtn;

    List<BeautySelectImgItem> _itemList;
    BeautyModel _model;
    BeautyControl _control;
    /// <summary>
    /// Set while at least one upload reply is pending; _uploadCount holds how many.
    /// </summary>
    bool _isUploading;
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
        _model = ModelManager.Get<BeautyModel>();
        _control = ControlManager.Get<BeautyControl>();
        _btnsList = new List<MenuBtnInfo>();
        MenuBtnInfo btnInfo = new MenuBtnInfo();
        btnInfo.text = LanguageManager.GetWord(1000316);
        btnInfo.clickCallBack = OnTakePhoto;
        _btnsList.Add(btnInfo);

        btnInfo = new MenuBtnInfo();
        btnInfo.text = LanguageManager.GetWord(1000317);
        btnInfo.clickCallBack = OnSelectPhoto;
        _btnsList.Add(btnInfo);
    }

    void OnTakePhoto(object obj)
    {
        _control.TakePhoto();
    }
    void OnSelectPhoto(object obj)
    {
        _control.SelectImgFromPhoto();
    }
    void ItemAddHandler(BeautySelectImgItem item)
    {
        RectTransform gridRect = GetGameObject("grid").GetComponent<RectTransform>();
        // Places the menu relative to the grid centre. Example: a slot at x 300 in a 600-wide grid
        // gives 300 - 300 + 150 = 150.
        float posx = item.rectTransfrom.anchoredPosition.x - gridRect.rect.width/2+150f;
        ViewManager.Get<WndButtonsMenu>().Show(null, _btnsList, posx, 120f);
    }
    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button> ("CommonPopupWnd2/CommonCloseBtn");
        _closeBtn.onClick.AddListener(OnCloseBtnClick);
         _submitBtn = GetGameObject("submitBtn");
         UIButton.Get(_submitBtn)._onClick = OnSubmitBtnClick;

         _infoBtn = GetGameObject("infoBtn");
         UIButton.Get(_infoBtn)._onClick = OnInfoBtnClick;

        _itemList = new List< BeautySelectImgItem>();
        for (int i = 0; i < 3; i++)
        {
            GameObject go = GetGameObject("grid/item" + i);
            BeautySelectImgItem item = new BeautySelectImgItem();
            item.addCallback = ItemAddHandler;
            item.gameObject = go;
            _itemList.Add(item);
        }
    }

    void OnInfoBtnClick(GameObject go)
    {
        ViewManager.Get<WndTip>().Show(LanguageManager.GetWord(140024));
    }
    protected override void OnShow()
    {
        base.OnShow();
        EventManager.Regist(EventEnum.OnBeautyUploadImgChange, OnImageDataChange);
        // Draws the slots at once for the current list.
        OnImageDataChange(null);
    }
    protected override void OnHide()
    {
        base.OnHide();
        EventManager.UnRegist(EventEnum.OnBeautyUploadImgChange, OnImageDataChange);
        // If the player has not joined, the upload window reopens and the list is kept for it;
        // otherwise the list is cleared.
        if (!BeautyUtil.hasJoin)
            ViewManager.Get<WndBeautyUpload>().IsVisible = true;
        else 
            _model.ClearSelfUploadData();
        for (int i = 0; i < _itemList.Count; i++)
        {
            _itemList[i].Clear();
        }
    }

    void OnImageDataChange(object obj)
    {
        HideAllItems();
        // Example: 0 entries give one add slot, 2 entries give two photos plus an add slot, and 3
        // or more entries give three photos with no add slot.
        int count = Mathf.Min(_model._selfUploadList.Count + 1, 3);
        for (int i = 0; i < count; i++)
        {
            _itemList[i].isActive = true;
            if (i < _model._selfUploadList.Count )
            {
                _itemList[i].SetData(_model._selfUploadList[i]);
            }
            else
            {
                _itemList[i].SetData(null);
            }
        }
    }
    
    void HideAllItems()
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            _itemList[i].Reset();
            _itemList[i].isActive = false;
        }
    }

    void OnCloseBtnClick()
    {
        List<BeautyImageData> list = _model._selfUploadList;
        int count = list.Count;
        // Iterating backwards keeps removals from skipping the next entry.
        for (int i = count - 1; i >= 0; i--)
        {
            if (list[i].needUpdate == true)
            {
                list[i].Clear();
                list.Remove(list[i]);
            }
        }
        // Resets the counters for the next submit; replies that arrive later for removed entries
        // return early.
        _isUploading = false;
        _uploadCount = 0;
        IsVisible = false;
    }

    void OnSubmitBtnClick(GameObject go)
    {
        Upload();
    }
    
    int _uploadCount;
    void Upload()
    {
        // A second submit is refused while replies are pending.
        if (_isUploading)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000318));
            return;
        }
        for (int i = 0; i < _model._selfUploadList.Count; i++)
        {
            if (_model._selfUploadList[i].needUpdate == true)
            {
                if(!_isUploading)
                    _isUploading = true;
                _uploadCount++;
                // Keeps the entry itself so each callback writes to its own entry.
                BeautyImageData outData = _model._selfUploadList[i];
                ImgUploadUtil.HttpRequestUploadImg(1, 1, _model._selfUploadList[i].imageData, (string result) =>
                {
                    // A reply for an entry removed from the list returns early and does not lower
                    // the counter.
                    if (!_model._selfUploadList.Contains(outData))
                        return;
                    _uploadCount--;
                    if (_uploadCount == 0)
                        _isUploading = false;
                    string url;
                    // On success the entry takes the returned url and its check state goes back to
                    // 0; on failure only a message is shown.
                    if (ImgUploadUtil.GetImgUrl(result, out url))
                    {
                        outData.webUrl = url;
                        outData.checkState = 0;
                    }
                    else
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1000319));
                    }
                    // The reply that brings the count to zero sends the url list and closes the
                    // window.
                    if (!_isUploading)
                    {
                        RequestUpdateImgs();
                        IsVisible = false;
                    }
                }); ;
            }
        }
        // When no entry needed uploading, the list is sent and the window closed at once.
        if (!_isUploading)
        {
            RequestUpdateImgs();
            IsVisible = false;
        }
    }

    void RequestUpdateImgs()
    {
        // Nothing is sent to the server unless the player has joined.
        if (!BeautyUtil.hasJoin)
            return;
        List<string> urls = new List<string>();
        for (int i = 0; i < _model._selfUploadList.Count; i++)
        {
            // Entries without a url, such as failed first uploads, are left out of the request.
            if (!string.IsNullOrEmpty(_model._selfUploadList[i].webUrl))
            {
                urls.Add(_model._selfUploadList[i].webUrl);
            }
        }
        _model.MsgBeautyUpdateRequest(urls);
    }
}
