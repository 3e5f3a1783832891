/*
 * Chat extension tab that pages the player's obtained titles into grids of four and lets a click
 * insert a title link into chat. ChatTitleWnd cuts TitleModel's list into slices and hands each
 * slice to a pooled ChatTitleGrid. Each grid in turn pools one ChatTitleItem per title. Both
 * layers reuse views by index and hide surplus ones, and the scrolling grid is sized to one
 * template width per page.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using game_common;

public class ChatTitleWnd : BaseExtentionWnd
{
    List<ChatTitleGrid> _itemList = new List<ChatTitleGrid>();
    /// <summary>
    /// Titles per page; the page count is the ceiling of the title count divided by this.
    /// </summary>
    private const int PAGE_COUNT_TITLE = 4;
    GameObject _smallGridGoTemplate;
    float _oriGridWidth = 0f;

    List<TitleInfo> _gotTitleList
    {
        get { return ModelManager.Get<TitleModel>().hasGetTitleList; }
    }
    public override void InitView(GameObject go)
    {
        base.InitView(go);
        this._smallGridGoTemplate = UGUITools.Find(_go, "scrollrect/grid/smallGrid");
        // Width of one page, read once from the template before any resizing so that UpdateView
        // can multiply it.
        this._oriGridWidth = this._smallGridGoTemplate.GetComponent<RectTransform>().rect.width;
        // Page tags are created only here, from the title count at first setup.
        this._totalPage = Mathf.CeilToInt(this._gotTitleList.Count / (float)ChatTitleWnd.PAGE_COUNT_TITLE);
        CreatePageTag(_totalPage);
        UpdateView();
    }

    public override void UpdateView()
    {
        base.UpdateView();
        // Example: 10 titles give ceil(10 / 4.0) = 3 pages and a grid three template widths wide.
        int pageCount = Mathf.CeilToInt(this._gotTitleList.Count / (float)ChatTitleWnd.PAGE_COUNT_TITLE);
        UIUtil.SetWidth(_gridRectTransform, _oriGridWidth * pageCount);
        for (int i = 0; i < pageCount; i++)
        {
            // Titles left from page i onward, capped at four. For 10 titles, page 2 gets a count
            // of 10 - 8 = 2, so GetRange(8, 2).
            int count = this._gotTitleList.Count - i * PAGE_COUNT_TITLE;
            List<TitleInfo> infoList = this._gotTitleList.GetRange(i * PAGE_COUNT_TITLE, count > PAGE_COUNT_TITLE ? PAGE_COUNT_TITLE : count);
            ChatTitleGrid itemView;
            if (i >= _itemList.Count)
            {
                itemView = CreateItemView(infoList);
            }
            else
            {
                itemView = _itemList[i];
                itemView.isActive = true;
                itemView.SetInfo(infoList);
            }
        }
        if (_itemList.Count > _gotTitleList.Count)
        {
            for (int i = this._gotTitleList.Count; i < _itemList.Count; i++)
            {
                _itemList[i].isActive = false;
            }
        }
    }

    private ChatTitleGrid CreateItemView(List<TitleInfo> infoList)
    {
        // New pages are cloned under the grid content and added to the pool for reuse by index.
        GameObject itemGo = UGUITools.AddChild(_gridContentGo, _smallGridGoTemplate);
        ChatTitleGrid itemView = new ChatTitleGrid();
        itemView.gameObject = itemGo;
        itemView.SetInfo(infoList);
        _itemList.Add(itemView);
        return itemView;
    }
}

public class ChatTitleGrid : BaseSubView
{
    List<TitleInfo> _titleInfoList = new List<TitleInfo>();
    GameObject _itemTemplateGo;
    List<ChatTitleItem> _itemViewList = new List<ChatTitleItem>();

    protected override void InitView()
    {
        base.InitView();
        // Child template from which each title item on this page is cloned.
        this._itemTemplateGo = GetGameObject("itemTemplate");
    }

    public void SetInfo(List<TitleInfo> ifList)
    {
        // Keeps the slice by reference and re-renders the page from it.
        _titleInfoList = ifList;
        UpdateView();
    }

    private void UpdateView()
    {
        for (int i = 0; i < _titleInfoList.Count; i++)
        {
            ChatTitleItem itemView;
            if (i >= _itemViewList.Count)
            {
                itemView = CreateTitleItemView(_titleInfoList[i]);
            }
            else
            {
                itemView = _itemViewList[i];
                itemView.isActive = true;
                itemView.SetInfo(_titleInfoList[i]);
            }
        }
        if (_itemViewList.Count > _titleInfoList.Count)
        {
            for (int i = _titleInfoList.Count; i < _itemViewList.Count; i++)
            {
                _itemViewList[i].isActive = false;
            }
        }
    }

    private ChatTitleItem CreateTitleItemView(TitleInfo titleInfo)
    {
        // Item clones are parented under this page's own game object. The game object is assigned
        // before SetInfo, which writes into the item's text components.
        GameObject itemGo = UGUITools.AddChild(_gameObject, _itemTemplateGo);
        ChatTitleItem itemView = new ChatTitleItem();
        itemView.gameObject = itemGo;
        itemView.SetInfo(titleInfo);
        _itemViewList.Add(itemView);
        return itemView;
    }

}

public class ChatTitleItem : BaseSubView
{
    private Text _nameTxt;
    private Text _desTxt;
    private TitleInfo _template;

    protected override void InitView()
    {
        base.InitView();
        this._nameTxt = GetComponent<Text>("nameText");
        this._desTxt = GetComponent<Text>("c");
        UIButton.Get(gameObject)._onClick = OnClickHandler;
    }
    public void SetInfo(TitleInfo info)
    {
        // Returns early when the same TitleInfo reference is passed again, so the texts are
        // rewritten only on a change.
        if (info == _template)
        {
            return;
        }
        _template = info;
        _nameTxt.text = _template.Name;
        _desTxt.text = _template.cfg.Des;
    }
    private void OnClickHandler(GameObject go)
    {
        // Builds a title link: the template id is the title id and the name goes in sparam4. The
        // input box shows the name wrapped in braces, for example {Name}.
        LinkItemInfo linkItemInfo = new LinkItemInfo();
        linkItemInfo.templateId = _template.titleId;
        linkItemInfo.itemType = (int)ChatUtil.LinkItemDataType.称号;
        linkItemInfo.sparam4 = _template.Name;
        linkItemInfo.chatInputDisplayContent = "{" + _template.Name + "}";
        EventManager.Send(EventEnum.OnChatSendChat, linkItemInfo);
    }
}
