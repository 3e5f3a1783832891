/*
 * Type button with an expand arrow. Each click toggles showChild before the click callback runs,
 * and that reloads both arrow images with the up or down sprite. Selection swaps which of the two
 * arrow images is visible. Arrow sprites are cached in a static dictionary shared by all
 * instances.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MarketTypeBtn : BaseTypeBtnItem
{
    private Image _hideIcon;
    private Image _selectHideIcon;

    protected override void InitView()
    {
        base.InitView();
        _hideIcon = GetComponent<Image>("hide");
        _selectHideIcon = GetComponent<Image>("selectHide");
        SetHideIcon(false);
    }

    /// <summary>
    /// Exactly one image is active: the selected-state one when show is true, the plain one
    /// otherwise.
    /// </summary>
    private void SetHideIcon(bool show)
    {
        _selectHideIcon.gameObject.SetActive(show);
        _hideIcon.gameObject.SetActive(!show);
    }

    private void SetIconDirection(bool show)
    {
        if (show)
        {
            LoadAsset("arrow_down", _selectHideIcon);
            LoadAsset("arrow_down", _hideIcon);
        }
        else
        {
            LoadAsset("arrow_up", _hideIcon);
            LoadAsset("arrow_up", _selectHideIcon);
        }
    }

    private static Dictionary<string, Sprite> _spriteDic = new Dictionary<string, Sprite>();

    /// <summary>
    /// A cache hit sets the sprite at once; a miss loads asynchronously and caches only a non-null
    /// result, so a failed load is tried again on the next call.
    /// </summary>
    private void LoadAsset(string name, Image icon)
    {
        if (_spriteDic.ContainsKey(name) && _spriteDic[name] != null)
        {
            UGUITools.SetSprite(icon, _spriteDic[name]);
            return;
        }
        ResourceManager.LoadAsset("ui/common", (obj, p) =>
        {
            if (null != icon && null != obj)
            {
                UGUITools.SetSprite(icon, obj as Sprite);
            }

            if (null != obj)
            {
            _spriteDic[name] = obj as Sprite;
            }
        }, name);
    }

    private bool _showChild;

    public bool showChild
    {
        get { return _showChild; }
        set
        {
            // Unchanged values skip the sprite reload.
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
        get
        {
            return base.isSelected;
        }

        set
        {
            base.isSelected = value;
            SetHideIcon(value);
        }
    }

    protected override void UpdateViewBeforeClickCallback()
    {
        base.UpdateViewBeforeClickCallback();
        showChild = !showChild;
    }
}
