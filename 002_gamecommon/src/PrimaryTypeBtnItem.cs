/*
 * Acts as a top-level tab that owns SecondaryTypeBtnItem children and expands or collapses them on
 * click. AddChild links each child back through parentBtn and hides it. A click flips showChild
 * through the base click hook, which rotates both arrow images, sets isActive on every child and
 * then asks parentList to Reposition. Two arrow images are used, one while selected and one while
 * not, and HideIcon can suppress both. parentList must be set before the first expand or collapse
 * of an item that has children.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PrimaryTypeBtnItem : BaseTypeBtnItem
{
    public MultiTypeListView parentList;
    
    private Image _hideIcon;
    private Image _selectHideIcon;
    /// <summary>
    /// Children start hidden when added and are then shown or hidden together through showChild.
    /// </summary>
    protected List<BaseTypeBtnItem> _childList = new List<BaseTypeBtnItem>();
    private bool _showChild;
    private bool _isHideIcon;

    public bool showChild
    {
        get { return _showChild; }
        set
        {
            // With an unchanged value or no children, nothing is stored or toggled; only the icon
            // pair is reset, passing true when children exist.
            if (_showChild == value || _childList.Count <= 0)
            {
                SetHideIcon(_childList.Count > 0); // 没有子列表的时候不需要展开图标
                return;
            }
            _showChild = value;
            ShowChild(value);
        }
    }

    public override bool isSelected
    {
        get
        {
            return base.isSelected;
        }
        set
        {
            // Selection also decides which arrow image shows: _selectHideIcon when selected,
            // _hideIcon otherwise.
            base.isSelected = value;
            SetHideIcon(value);
        }
    }

    public PrimaryTypeBtnItem(GameObject go = null) : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _hideIcon = GetComponent<Image>("hide");
        _selectHideIcon = GetComponent<Image>("selectHide");
        // Icons start in the unselected state.
        SetHideIcon(false);
    }

    private void ShowChild(bool show)
    {
        SetIconDirection(show);
        SetChildShow(show);
    }

    private void SetIconDirection(bool show)
    {
        if (show)
        {
            // Both arrow images get the same rotation, so whichever is visible points the same
            // way.
            _selectHideIcon.transform.localRotation = new Quaternion(0, 0, 180, 0);
            _hideIcon.transform.localRotation = new Quaternion(0, 0, 180, 0);
        }
        else
        {
            _selectHideIcon.transform.localRotation = new Quaternion(0, 0, 0, 0);
            _hideIcon.transform.localRotation = new Quaternion(0, 0, 0, 0);
        }
    }

    private void SetChildShow(bool show)
    {
        for (int i = 0; i < _childList.Count; i++)
        {
            _childList[i].isActive = show;
        }
        // parentList is dereferenced here, and Reposition runs once after all children have
        // changed.
        parentList.Reposition();
    }

    private void SetHideIcon(bool show)
    {
        // The _isHideIcon flag overrides show and hides both images.
        if (_isHideIcon)
        {
            _selectHideIcon.gameObject.SetActive(false);
            _hideIcon.gameObject.SetActive(false);
        }
        else
        {
            _selectHideIcon.gameObject.SetActive(show);
            _hideIcon.gameObject.SetActive(!show);
        }
        
    }
    
    public void HideIcon(bool hideFlag)
    {
        _isHideIcon = hideFlag;
        // Reapplies the flag using the current selection so it takes effect at once.
        SetHideIcon(isSelected);
    }

    public void AddChild(SecondaryTypeBtnItem child)
    {
        _childList.Add(child);
        // Adding the same child twice puts it in the list twice.
        child.parentBtn = this;
        child.isActive = false;
    }

    public void AddChilds(List<SecondaryTypeBtnItem> childList)
    {
        for (int i = 0; i < childList.Count; i++)
        {
            AddChild(childList[i]);
        }
    }

    protected override void UpdateViewBeforeClickCallback()
    {
        base.UpdateViewBeforeClickCallback();
        // For example, the first click on an item with children sets showChild to true, shows them
        // and repositions the list before clickCallBack runs.
        showChild = !showChild;
    }
    
}
