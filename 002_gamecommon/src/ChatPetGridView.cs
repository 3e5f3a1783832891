/*
 * Shows a list of pet records as pooled item views cloned from an "itemTemplate" child of the grid
 * object. SetInfo stores the list, and UpdateView walks it by index. Indices past the pool get a
 * new view, existing views are re-shown and given the new record, and surplus views are hidden
 * rather than destroyed. Each ChatPetItemView binds its child text and image components once, at
 * construction, and calls its UpdateView whenever Info is assigned.
 */
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;
using UnityEngine.UI;
using game_common;

public class ChatPetGridView
{
    private GameObject _go;
    private GameObject _itemTemplateGo;
    private List<PetSyncRecord> _petInfoList = new List<PetSyncRecord>();
    /// <summary>
    /// Pool of views in creation order; view i shows _petInfoList[i] while i is below that list's
    /// count.
    /// </summary>
    private List<ChatPetItemView> _itemViewList = new List<ChatPetItemView>();

    public ChatPetGridView(GameObject go)
    {
        this._go = go;
        InitView();
    }

    /// <summary>
    /// Reports false when no root object was given; the setter then does nothing.
    /// </summary>
    public bool Active
    {
        get
        {
            if (_go == null)
                return false;

            return _go.activeSelf;
        }
        set
        {
            if (_go != null)
            {
                _go.SetActive(value);
            }
        }
    }

    void InitView()
    {
        _itemTemplateGo = UGUITools.Find(_go, "itemTemplate");
    }

    public void SetInfo(List<PetSyncRecord> ifList)
    {
        // The list is kept by reference, not copied, so later changes the caller makes to it show
        // only on the next refresh.
        _petInfoList = ifList;
        UpdateView();
    }

    private void UpdateView()
    {
        // Example: with 5 pooled views and 3 records, views 0 to 2 are reused and views 3 and 4
        // are hidden; with 7 records, views 5 and 6 are created.
        for (int i = 0; i < _petInfoList.Count; i++)
        {
            ChatPetItemView itemView;
            if (i >= _itemViewList.Count)
            {
                itemView = CreatePetItemView(_petInfoList[i]);
            }
            else
            {
                itemView = _itemViewList[i];
                itemView.Active = true;
                itemView.Info = _petInfoList[i];
            }
        }
        if (_itemViewList.Count > _petInfoList.Count)
        {
            for (int i = _petInfoList.Count; i < _itemViewList.Count; i++)
            {
                _itemViewList[i].Active = false;
            }
        }
    }

    private ChatPetItemView CreatePetItemView(PetSyncRecord petInfo)
    {
        // The clone is parented under the grid root and added to the pool, so later UpdateView
        // calls reuse it by index.
        GameObject itemGo = UGUITools.AddChild(_go, _itemTemplateGo);
        ChatPetItemView itemView = new ChatPetItemView(itemGo);
        itemView.Info = petInfo;
        _itemViewList.Add(itemView);
        return itemView;
    }
}

public class ChatPetItemView : BaseItemView
{
    private Text _nameText;
    private Text _lvText;
    private Text _scoreText;
    private Image _petIconImg;
    private Image _xinImg;
    private Image _hasFightImg;
    private PetSyncRecord _info;

    /// <summary>
    /// Passes null as the second base argument and binds the child components right after base
    /// construction.
    /// </summary>
    public ChatPetItemView(GameObject go) : base(go, null)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();
        // A click anywhere on the item root is routed to PetClickHandler.
        UIButton.Get(_go)._onClick = PetClickHandler;
        _nameText = GetComponent<Text>("nameText");
        _lvText = GetComponent<Text>("lvText");
        _scoreText = GetComponent<Text>("scoreText");
        _petIconImg = GetComponent<Image>("CommonItemCell/icon");
        _xinImg = GetComponent<Image>("curLev");
        _hasFightImg = GetComponent<Image>("fightIcon");
        // The fight marker starts hidden on every item.
        _hasFightImg.gameObject.SetActive(false);
    }

    private void PetClickHandler(GameObject go)
    {
    }

    public PetSyncRecord Info
    {
        get
        {
            return _info;
        }
        set
        {
            // Assigning Info always triggers a re-render, even when the same record is assigned
            // again.
            _info = value;
            UpdateView();
        }
    }

    private void UpdateView()
    {
    }

    void LoadAssset(string path, string resName, Image Img)
    {
        ResourceManager.LoadAsset(path,
            (o, p) =>
            {
                Sprite sprite = o as Sprite;
                UGUITools.SetSprite(_petIconImg, sprite);
            }, resName);
    }
    private PetNewLogicMain petModel
    {
        get { return ModelManager.Get<PetNewLogicMain>(); }
    }
}
