/*
 * Shows a first-level category button with an expand or collapse arrow. Two arrow images are used,
 * one for the selected state and one for the unselected state, and selection switches which one is
 * visible. Every click flips showChild, which swaps both arrows between their open and closed
 * sprites. Sprites are loaded by name from ui/common and cached in a dictionary shared by all
 * buttons.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class StallNewTypeBtn : BaseTypeBtnItem
{
    private Image _hideIcon;
    private Image _selectHideIcon;
    private bool _showChild;

    public bool showChild
    {
        get { return _showChild; }
        set
        {
            // Setting the same value again returns early, so the sprites are not reloaded.
            if (_showChild == value)
            {
                return;
            }
            _showChild = value;
            SetIconDirection(value);
        }
    }

    public override bool isSelected
    {
        get { return base.isSelected; }
        set
        {
            base.isSelected = value;
            SetHideIcon(value);
        }
    }

    protected override void InitView()
    {
        base.InitView();
        _hideIcon = this.GetComponent<Image>("hide");
        _selectHideIcon = this.GetComponent<Image>("selectHide");
        SetHideIcon(false);
    }

    private void SetHideIcon(bool show)
    {
        _selectHideIcon.gameObject.SetActive(show);
        _hideIcon.gameObject.SetActive(!show);
    }
    
    private void SetIconDirection(bool show)
    {
        if (show)
        {
            LoadAsset("dakai-down", _selectHideIcon);
            LoadAsset("dakai", _hideIcon);
            return;
        }
        LoadAsset("shouqi", _hideIcon);
        LoadAsset("shouqi-down", _selectHideIcon);
    }

    /// <summary>
    /// This cache is shared by every button and keyed by sprite name. Only sprites that loaded
    /// successfully are stored.
    /// </summary>
    private static Dictionary<string, Sprite> _spriteDic = new Dictionary<string, Sprite>();
    private void LoadAsset(string name, Image icon)
    {
        // A cached entry that has become null counts as missing and is loaded again.
        if (_spriteDic.ContainsKey(name) && _spriteDic[name] != null)
        {
            icon.SetSprite(_spriteDic[name]);
            return;
        }
        ResourceManager.LoadAsset("ui/common", (obj, p) =>
        {
            // The image may be gone by the time loading finishes, so each argument is checked
            // before use.
            if (null !=icon && null!=obj)
            {
                icon.SetSprite(obj as Sprite);
            }
            if (null != obj)
                _spriteDic[name] = obj as Sprite;
        }, name);
    }

    protected override void UpdateViewBeforeClickCallback()
    {
        base.UpdateViewBeforeClickCallback();
        // Each click flips showChild, so the arrow alternates between open and closed.
        showChild = !showChild;
    }
}
