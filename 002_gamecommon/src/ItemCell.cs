/*
 * Displays one item in a slot of a bag room and keeps its visuals in step with that slot. SetSlot
 * stores the room, slot and item, settles the lock state and calls UpdateCell; the overridden
 * GetIconPath, UpdateIcon, UpdateBorder and UpdateText hooks read those fields. It then sets the
 * star, operate, bind, rank and fragment markers from the item template. Icon bundles and an
 * optional effect prefab are loaded through ResourceManager with a reference added per load and
 * removed when replaced. A CellBehaviour forwards destroy, enable and disable so the effect
 * follows the cell.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ItemCell : CellBase
{
    // Room types a cell is shown as (the room passed to SetSlot).
    public static class ITemCellShowType
    {
        public const int TYPE_EQUIPMENT = ModelConst.Room_Type_EquipBag;
    }

    /// <summary>
    /// Set only by SetSlot, together with _itemRoom, _slot and _info.
    /// </summary>
    int _roomType;
    ItemRoom _itemRoom;
    int _slot;
    ItemInfo _info;
    bool _isLocked;

    // 锁
    GameObject _goEffect;
    string _effectPath;
    Vector2 _effectPos;
    Action<GameObject> _effectCallback;

    public int RoomType
    {
        get { return _roomType; }
    }

    public bool IsOpened
    {
        // True when the cell has no room or when its slot is below the room size. For example,
        // with RoomSize 40, slots 0..39 are open and slot 40 is not.
        get { return null == _itemRoom || _slot < _itemRoom.RoomSize; }
    }

    public ItemInfo Info
    {
        get { return _info; }
    }

    /// <summary>
    /// Attaches a CellBehaviour to cfd so its destroy, enable and disable hooks reach this cell;
    /// this happens before base.Init runs.
    /// </summary>
    protected override void Init()
    {
        if (null != cfd)
		{
            CellBehaviour behaviour = UGUITools.AddMissingComponent<CellBehaviour>(cfd);

			behaviour.onDestroy = OnDesroy;
			behaviour.onEnable = OnEnable;
			behaviour.onDisable = OnDisable;
		}

        base.Init();
    }

    protected override void OnClick(GameObject go)
    {
        if (null == go)
        {
            Log.LogError("null == go");
            return;
        }
        base.OnClick(go);
    }

    /// <summary>
    /// Shows the stored item in the shared tip window; a null _info is passed through as it is.
    /// </summary>
    public void ShowTip(ItemMenuType menus = ItemMenuType.GainWay)
    {
        WndItemTip wnd = ViewManager.Get<WndItemTip>();
        wnd.Show(_info, null, TipCloseOptions.Out, menus);
    }
    /// <summary>
    /// Sets the room, slot and item first, because the lock state, icon path and text all read
    /// these fields during UpdateCell.
    /// </summary>
    // Without a room (0, no bag room) the cell only shows the item and never locks.
    public void SetSlot(ItemInfo info, int slot = -1, int roomType = 0, bool autoUpdateLockState = true)
    {
        _roomType = roomType;

        BagModel bagModel = ModelManager.Get<BagModel>();
        _itemRoom = bagModel.GetRoom(roomType);

        _slot = slot;
        _info = info;

        if (autoUpdateLockState)
        {
            AutoUpdateLockState();
        }

        UpdateCell();

        // Non-null only for equipment items; the ConfigItemequip template is then taken from it,
        // if the template has that type.
        ItemEquipInfo star_equip = _info as ItemEquipInfo;
        ConfigItemequip _equip = null;
        if (star_equip != null)
        {
            _equip = _info.template as ConfigItemequip;
        }

        // Clears any effect from whatever this cell showed before.
        HideEffect();

		// The room type decides which template type supplies the star count. Rooms 11 and 12
		// update stars only when the template is a star-equip config; otherwise the star display
		// keeps its previous state.
		if (roomType == 11 || roomType == 12)
		{
			ConfigItemstarsequip _starConfig = star_equip == null ? null : (star_equip.template as ConfigItemstarsequip);
			if (_starConfig != null)
				SetStarVisible(star_equip != null, star_equip != null ? _starConfig.ExtendAttrNum : 0);
		}
		else if (roomType == 14 || roomType == 13)
		{
            ConfigItemholyequip _holyEquip = star_equip == null ? null : (star_equip.template as ConfigItemholyequip);
			SetStarVisible(star_equip != null && _holyEquip != null, _holyEquip != null ? _holyEquip.StarNum : 0);
		}
        else if (star_equip != null && star_equip.template.Type == 36)
        {
            ConfigItemgodmark _godmarkEquip = star_equip == null ? null : (star_equip.template as ConfigItemgodmark);
            SetStarVisible(star_equip != null && _godmarkEquip != null, star_equip != null ? _godmarkEquip.StarNum : 0);
        }
		else
		{
			SetStarVisible(star_equip != null && _equip != null, _equip != null ? _equip.ExtendAttrNum : 0);
		}

        // An empty slot resets the operate state to 0; otherwise the state comes from the item
        // template.
        if (_info == null)
        {
            SetOperateState(0);
        }
        else
        {
            SetOperateState(GetOperateState(_info.template)); 
        }

        // Type-36 items never show the bind mark; other items show it only when the item is bound.
        if (star_equip != null && star_equip.template.Type == 36)
        {
            SetBindVisible(false);
        }
        else
        {
            if (_info == null)
                SetBindVisible(false);
            else
            SetBindVisible(_info.isBind);
        }
		SetRankVisible(star_equip != null && _equip != null, _equip != null ? _equip.Rank : 0);
        if (_info != null && _info.template != null)
        {
            // The fragment mark follows whether the template has a non-empty FragmentIcon.
            bool haschip = !string.IsNullOrEmpty(_info.template.FragmentIcon) ;
            SetFragmentVisible(haschip);
        }
        else
        {
            SetFragmentVisible(false);
        }
    }

    public int slot
    { get { return _slot; } }

    public void SetLocked(bool value)
    {
        _isLocked = value;
    }

    /// <summary>
    /// Locks only when a room exists, the slot is at or past RoomSize, and the room type is 1, 2, 4
    /// or 5. For example, slot 40 of a 40-slot room 1 is locked, while the same slot in room 3 is
    /// not.
    /// </summary>
    void AutoUpdateLockState()
    {
        if (null != _itemRoom && _slot >= _itemRoom.RoomSize && 
            (1 == _roomType || 2 == _roomType || 4 == _roomType || 5 == _roomType))
        {
            SetLocked(true);
        }
        else
        {
            SetLocked(false);
        }
    }

    public bool IsLocked
    {
        get { return _isLocked; }
    }

    protected override void GetIconPath()
    {
        // A locked cell always shows the fixed "s-tou" asset from ui/common, whatever item it
        // holds.
        if (IsLocked)
        {
            _bundleName = "ui/common";
            _assetName = "s-tou";
        }
        else
        {
            if (null != _info && null != _info.template)
            {
				// Without a folder, Icon is used as the bundle name with no asset name; UpdateIcon
				// then loads it with an empty asset name.
				if (string.IsNullOrEmpty(_info.template.Folder))
				{
					_bundleName = _info.template.Icon;
					_assetName = null;
				}
				else
				{
					_bundleName = _info.template.Folder;
					_assetName = _info.template.Icon;
				}
            }
            else
            {
                _bundleName = string.Empty;
                _assetName = string.Empty;
            }
        }
    }

    protected override void UpdateBorder()
    {
        // Without an item or template, the border sprite is cleared and the image is disabled.
        if (null == _info || null == _info.template)
        {
            UGUITools.SetSprite(cfe, null);
            cfe.enabled = false;
            return;
        }

        cfe.enabled = true;
        Quality.ShowImageByQuality(cfe, _info.quality, setNative);
    }

    /// <summary>
    /// The count is hidden when the cell is locked, when there is no item, or when the count is 1
    /// or less.
    /// </summary>
    protected override void UpdateText()
    {
        if (IsLocked)
        {
            _text.enabled = false;
            return;
        }

        if (null == _info || _info.count <= 1)
        {
            _text.enabled = false;
            return;
        }
        _text.enabled = true;

        _text.fontSize = 20;
        long c = _info.count;

        // Each range picks a unit word and a divisor. For example, 25000 falls in [10000, 100000)
        // and formats Mathf.Round(c)/10000 = 2.5 as a float; 250000 falls in [100000, 100000000)
        // and gives the integer 25 plus word 1000155.
        if (c < 10000)
            _text.text = c.ToString();
        else if (c >= 10000 && c < 100000)
            _text.text = string.Format(LanguageManager.GetWord(1000154), Mathf.Round(c) / 10000);
        else if (c >= 100000 && c < 100000000)
            _text.text = (c / 10000) + LanguageManager.GetWord(1000155);
        else if (c >= 100000000 && c < 1000000000)
            _text.text = string.Format(LanguageManager.GetWord(1000156), Mathf.Round(c) / 100000000);
        else if (c >= 1000000000 && c < 100000000000000L)
            _text.text = (c / 100000000) + LanguageManager.GetWord(1000157);
        else
            _text.text = (c / 100000000000000L) + LanguageManager.GetWord(1000158);
    }

    /// <summary>
    /// The previous bundle's reference is released before GetIconPath picks the new path. Alpha is
    /// set to 0 while loading, and an empty bundle goes straight to OnLoaded(null, null) without
    /// adding a reference.
    /// </summary>
    protected override void UpdateIcon()
    {
        // 释放上一个对象
        if(!string.IsNullOrEmpty(_bundleName))
        {
            if(!string.IsNullOrEmpty(_assetName))
            {
                ResourceManager.RemoveRef(_bundleName, true);
            }
            else
            {
                ResourceManager.RemoveRef(_bundleName, true);
            }

        }
        GetIconPath();
        SetAlpha(0f);
        if(!string.IsNullOrEmpty(_bundleName))
        {
            if(IsLocked)
            {
                string bundle = _bundleName;
                ResourceManager.AddRef(bundle);
                ResourceManager.LoadAsset(bundle, OnLoaded, _assetName);
            }
            else
            {
                string bundle = _bundleName;
                ResourceManager.AddRef(bundle);
                if (string.IsNullOrEmpty(_assetName))
                {
                    ResourceManager.LoadAsset(bundle, OnLoaded, "");
                }
                else
                {
                    ResourceManager.LoadAsset(bundle, OnLoaded, _assetName);
                }
            }
        }
        else
        {
            OnLoaded(null, null);
        }
    }

    /// <summary>
    /// Replaces any current effect: it destroys the old instance, releases its bundle, then adds a
    /// reference and starts an asynchronous load of the new path.
    /// </summary>
    public void ShowEffect(string path, Vector2 pos, Action<GameObject> callback = null)
    {
		if (null != _goEffect)
		{
			GameObject.Destroy(_goEffect);
			_goEffect = null;
		}
		if (null != _effectPath)
		{
			ResourceManager.RemoveRef(_effectPath, true);
		}
		_effectPath = path;
		_effectPos = pos;
		_effectCallback = callback;

		ResourceManager.AddRef(_effectPath);
		ResourceManager.LoadAsset(_effectPath, OnEffectLoaded, "");
    }

    void OnEffectLoaded(UnityEngine.Object o, string p)
    {
        if(null == o)
        {
            Log.LogError("null == o");
            return;
        }
        // A late load is dropped if the cell has no object, if HideEffect already cleared the
        // path, or if an instance already exists.
        if(null == go || null == _effectPath || null != _goEffect)
        {
            return;
        }
        _goEffect = UnityEngine.Object.Instantiate(o) as GameObject;
        if (null != _goEffect)
        {
			RectTransform parent = go.transform as RectTransform;

			_goEffect.transform.SetParent(parent, false);
			_goEffect.SetActive(true);
			UnityEngine.RectTransform trans = UGUITools.AddMissingComponent<RectTransform>(_goEffect);
			trans.anchoredPosition = _effectPos;

			UGUITools.AddMissingComponent<SortingOrderRenderer>(_goEffect);
        }

		if (null != _effectCallback)
		{
			// The callback is cleared before it is invoked, so it fires at most once per
			// ShowEffect, even with a null instance.
			Action<GameObject> callback = _effectCallback;
			_effectCallback = null;
			callback(_goEffect);
		}
        SortingOrderRenderer.RebuildAll(false);
    }

    /// <summary>
    /// Releases everything ShowEffect acquired and drops any pending callback, so a load still in
    /// progress is ignored when it arrives.
    /// </summary>
    public void HideEffect()
    {
        if(null != _goEffect)
        {
            GameObject.Destroy(_goEffect);
            _goEffect = null;
        }
        if(null != _effectPath)
        {
            ResourceManager.RemoveRef(_effectPath, true);
            _effectPath = null;
        }
        _effectCallback = null;
    }

    protected override void OnDesroy()
    {
        if(null != _goEffect)
        {
            GameObject.Destroy(_goEffect);
            _goEffect = null;
        }
        if(null != _effectPath)
        {
            _effectPath = null;
        }
    }

    /// <summary>
    /// Keeps the effect's active state in step with the cell and rebuilds sorting orders after each
    /// change.
    /// </summary>
    protected override void OnEnable()
    {
        if(null != _goEffect)
        {
            _goEffect.SetActive(true);
            SortingOrderRenderer.RebuildAll(false);
        }
    }

    protected override void OnDisable()
    {
        if (null != _goEffect)
        {
            _goEffect.SetActive(false);
            SortingOrderRenderer.RebuildAll(false);
        }
    }

    /// <summary>
    /// True from ShowEffect until HideEffect or destroy, including while the effect is still
    /// loading.
    /// </summary>
    public bool hasEffect
    {
        get { return null != _effectPath; }
    }
}
