/*
 * Drives one rune socket cell in the left grid: assigning a RuneHoleItemInfo to info decides which
 * of the lock image, rune icon, level text and red dot are visible. The constructor finds the
 * child widgets, hides the selection, icon, lock and red dot, and hooks the click before
 * subscribing to three rune events. Hole and rune updates re-read this cell's entry from the
 * model's runeHoleItemInfoDic by its own hole_index and assign it to info, which redraws the cell.
 * A rune deletion only re-evaluates the red dot. Clicks are forwarded to holeCellClickCallback,
 * which the owning panel sets.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class RuneHoleItemCell
{
    private GameObject _gameObject;
    private Image _imgSelect;
    private Image _imgBorder;
    private Image _imgIcon;
    private Image _imgLock;
    private Image _imgRedPoint;
    private Text _txtLv;

    private RuneHoleItemInfo _runeHoleItemInfo;
    private RuneModel _runeModel;

    public Action<RuneHoleItemCell> holeCellClickCallback;

    public Image ImgSelect { get { return _imgSelect; } }
    public RuneHoleItemCell(GameObject gameObject) {
        _gameObject = gameObject;
        // The model is fetched before InitEvent registers the handlers, because each handler reads
        // it.
        _runeModel = ModelManager.Get<RuneModel>();
        InitView();
        InitEvent();
    }

    private void InitView() {
        _imgBorder = GetComponent<Image>("border");
        _imgSelect = GetComponent<Image>("select");
        _imgIcon = GetComponent<Image>("icon");
        _imgLock = GetComponent<Image>("lock");
        _imgRedPoint = GetComponent<Image>("imgRedPoint");
        _txtLv = GetComponent<Text>("txtLv");

        _imgSelect.gameObject.SetActive(false);
        _imgIcon.gameObject.SetActive(false);
        _imgLock.gameObject.SetActive(false);
        _imgRedPoint.gameObject.SetActive(false);
        // Assigning with = sets the cell root's single click handler.
        UIEventListener.Get(_gameObject)._onClick = ClickHandler;
    }

    private void InitEvent() {

        EventManager.Regist(EventEnum.OnRuneHoleItemInfoUpdate, OnRuneHoleDataUpdate);
        EventManager.Regist(EventEnum.OnRuneItemInfoUpdate, OnRuneItemInfoUpdate);
        EventManager.Regist(EventEnum.OnDeleteRuneItem, OnDeleteRuneItem);
    }

    private void OnRuneHoleDataUpdate(object obj) 
    {
        // The event payload must be a boxed int, or this cast throws.
        int runeHoleIndex = (int)obj;
        // Cells that have never been given info are skipped.
        if (_gameObject != null && this.info != null) 
        {
            // The key is this cell's own hole_index, so the dictionary indexer throws if the model
            // no longer holds that hole. Reassigning info runs the setter and so UpdateView.
            this.info = _runeModel.runeHoleItemInfoDic[info.runeHoleData.hole_index];
        }
    }

    private void OnDeleteRuneItem(object obj) 
    {
        if (_gameObject != null && _runeHoleItemInfo != null )
        {
            // Locked holes keep their red dot as it is. An unlocked hole shows the dot when the
            // model reports a blank hole that can take a rune. A filled hole shows it when its
            // rune can upgrade.
            if (_runeHoleItemInfo.runeHoleState == RuneHoleState.Unlock)
            {
                bool showRedDot = _runeModel.HasBlankHoleCanInsert();
                _imgRedPoint.gameObject.SetActive(showRedDot);
            }
            else if (_runeHoleItemInfo.runeHoleState == RuneHoleState.Insert)
            {
                // The hole's uid is the inserted rune's uid, used as the key into
                // getRuneItemInfoDic.
                RuneItemInfo runeItemInfo = _runeModel.getRuneItemInfoDic[_runeHoleItemInfo.runeHoleData.uid];
                bool showRedDot = runeItemInfo.CanUpgrade();
                _imgRedPoint.gameObject.SetActive(showRedDot);
            }
          
        }
    }
    private void OnRuneItemInfoUpdate(object obj) {
        int id = (int)obj;
        if (_gameObject != null && this.info != null)
        {
            this.info = _runeModel.runeHoleItemInfoDic[info.runeHoleData.hole_index];
        }
    }
    private void ClickHandler(GameObject go) 
    {
        // Clicks do nothing until the owner assigns the callback.
        if (holeCellClickCallback != null) {
            holeCellClickCallback(this);
        }
    }
    public void Select(bool value) {
        if (_imgSelect != null)
        {
            _imgSelect.gameObject.SetActive(value);
        }
        
    }

    /// <summary>
    /// Assigning null stores null but leaves the visuals as they were.
    /// </summary>
    public RuneHoleItemInfo info {
        get { return _runeHoleItemInfo; }
        set {
            _runeHoleItemInfo = value;
            if (_runeHoleItemInfo != null) 
            {
                UpdateView();
            }
        }
    }

    private void UpdateView() 
    {
        // Every state sets the lock, icon and level objects, but only Unlock and Insert touch the
        // red dot.
        if (_runeHoleItemInfo.runeHoleState == RuneHoleState.Lock) 
        {
            _imgLock.gameObject.SetActive(true);
            _imgIcon.gameObject.SetActive(false);
            _txtLv.gameObject.SetActive(false);
        }
        else if (_runeHoleItemInfo.runeHoleState == RuneHoleState.Unlock) 
        {
            _imgLock.gameObject.SetActive(false);
            _imgIcon.gameObject.SetActive(false);
            _txtLv.gameObject.SetActive(false);
            bool showRedDot = _runeModel.HasBlankHoleCanInsert();
            _imgRedPoint.gameObject.SetActive(showRedDot);
        }
        else if (_runeHoleItemInfo.runeHoleState == RuneHoleState.Insert) 
        {
            _imgLock.gameObject.SetActive(false);
            _imgIcon.gameObject.SetActive(true);
            _txtLv.gameObject.SetActive(true);
            RuneItemInfo runeItemInfo = _runeModel.getRuneItemInfoDic[_runeHoleItemInfo.runeHoleData.uid];
            // Without a rune config the icon and level objects are already shown, while the level
            // text, sprite and red dot stay as they were.
            if (runeItemInfo.runeCfg == null)
            {
                return;
            }
            var textColor = _runeModel.runeQualityColorDic[runeItemInfo.runeCfg.Quality];
            int runeLv = runeItemInfo.runeInfo.level;
            // For example, level 5 gives "Lv.5".
            _txtLv.text = "Lv." + runeItemInfo.runeInfo.level.ToString();
            // The sprite name comes from the hole info's runeCfg, not from the rune item's config.
            string icon = _runeHoleItemInfo.runeCfg.Icon;
            ResourceManager.AddRef(icon);
            // The sprite is applied only when loading completes, and SetNativeSize then resizes
            // the image to it.
            ResourceManager.LoadAsset(icon, (UnityEngine.Object obj, string p)=>
            {
                UGUITools.SetSprite(_imgIcon, obj as Sprite);
                _imgIcon.SetNativeSize();
            });
            bool showRedDot = runeItemInfo.CanUpgrade();
            _imgRedPoint.gameObject.SetActive(showRedDot);
        }
    }
    private T GetComponent<T>(string path) where T : Component {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }
    private GameObject GetGameObject(string path) {
        return UGUITools.Find(_gameObject, path);
    }
}
