/*
 * Base for list cells bound to a prefab instance. Assigning go once runs Init, which looks up the
 * icon, border and text children, hides the icon, hooks a click listener and picks up any badge
 * children already in the prefab. UpdateCell then drives the virtual hooks in order: GetIconPath
 * chooses a bundle and asset, UpdateIcon loads them, and OnLoaded applies the sprite, restores the
 * stored alpha and raises onLoaded; after that come UpdateBorder and UpdateText. The fragment,
 * star, operate-state, bind and rank setters build their child objects the first time they are
 * shown and afterwards only toggle them. Dispose releases the icon reference and helpers and
 * destroys the badge objects.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
/// <summary>
/// 预制体单元的基类，可以实例化到列表中。
/// </summary>
public abstract class CellBase
{
    /// <summary>
    /// Root of the bound prefab instance. It is set once through go, and every lookup and created
    /// badge hangs under it.
    /// </summary>
    protected GameObject _go;
    protected Image _icon;
    protected Image _border;
    protected Text _text;
    // The root object and the frame image under the names the cells use.
    protected GameObject cfd { get { return _go; } }
    protected Image cfe { get { return _border; } }
    protected GameObject cellObject { get { return _go; } }
    /// <summary>
    /// GetIconPath fills the bundle and asset names before each icon load. UpdateIcon releases the
    /// reference on the old bundle before the names are replaced.
    /// </summary>
    protected string _bundleName;
    protected string _assetName;
    protected GameObject _fragmentGo;
    protected IconHelper _fragmentIcon;
    protected GameObject _starPanelGo;
    protected IconHelper _starIcon;
    protected GameObject _operateStateGo;
    protected IconHelper _operateIcon;
    protected GameObject _bindGo;
    protected IconHelper _bindIcon;
    protected GameObject _rankGo;
    protected Text _rankText;
    private string _spritePath;
    // 自由传递一个对象
    public object extData {
        get;
        set;
    }
    public bool autoUpdateText {
        get;
        set;
    }
    /// <summary>
    /// When true, OnLoaded resizes the icon to its sprite's native size. Subclasses can override
    /// setNative.
    /// </summary>
    private bool _autoSetNativeSize = true;
    /// <summary>
    /// Alpha to restore once a sprite arrives. Init overwrites it with the prefab icon's own alpha.
    /// </summary>
    protected float _alpha = 1f;
    private bool _keepBorder = true;
    public virtual bool setNative{
        get
        {
            return _autoSetNativeSize;
        }
        set
        {
            _autoSetNativeSize = value;
        }
    }

    public bool keepBorder{ 
        get{ 
            return _keepBorder;
        }
        set{ 
            _keepBorder = value;
        }
    }

    /// <summary>
    /// Text refresh is on by default, so UpdateCell calls UpdateText whenever a text child exists.
    /// </summary>
    public CellBase()
    {
        autoUpdateText = true;
    }
    /// <summary>
    /// Must be set before go is assigned. Init reads it once to decide whether the listener's click
    /// is routed to OnClick.
    /// </summary>
    public bool registClickFunc = true;

    private UIEventListener _listener;
    public UIEventListener listener
    {
        get
        {
            return _listener;
        }
    }

    /// <summary>
    /// Raised by OnClick with this cell as the argument. When it is unset, a click does nothing
    /// here.
    /// </summary>
    public Action<CellBase> _onClick;

    /// <summary>
    /// Only the first non-null assignment takes effect and runs Init. Later assignments, including
    /// null, are ignored, so a cell stays bound to one object.
    /// </summary>
    public GameObject go{
        get{ 
            return _go;
        }
        set{ 
            if(_go == null && null != value)
            {
                _go = value;
                Init();
            }
        }
    }

    /// <summary>
    /// Stores the target alpha and applies it at once if an icon exists. Later loads reuse the
    /// stored value in OnLoaded; SetAlpha, by contrast, changes only the current colour.
    /// </summary>
    public float alpha{
        set{
            _alpha = value;
            if (null != _icon)
            {
                Color color = _icon.color;
                color.a = _alpha;
                _icon.color = color;
            }
        }
    }

    /// <summary>
    /// Looks children up by name; any that are missing stay null, and UpdateCell skips the matching
    /// hook.
    /// </summary>
    protected virtual void Init()
    {
        _icon = UGUITools.GetComponent<Image>(_go, "icon");
        _border = UGUITools.GetComponent<Image>(_go, "border");
        if (_border != null && _icon != null)
        {
            // Puts the icon right after the border in sibling order, so the icon draws on top of
            // the frame.
            _icon.transform.SetSiblingIndex(_border.transform.GetSiblingIndex() + 1);
        }
        _text = UGUITools.GetComponent<Text>(_go, "text");
        if (_text != null && _icon != null)
        {
            // Puts the text right after the icon, so the count draws above the picture.
            _text.transform.SetSiblingIndex(_icon.transform.GetSiblingIndex() + 1);
        }
        // 默认隐藏图标
        if (null != _icon)
        {
            Color color = _icon.color;
            // The prefab's authored icon alpha becomes the value restored after each load, while
            // the icon itself starts fully transparent.
            _alpha = color.a;
            color.a = 0f;
            _icon.color = color;
        }
        // Reuses a listener already on the root, or adds one.
        _listener = UGUITools.AddMissingComponent<UIEventListener>(_go);
        if (registClickFunc)
        {
            _listener._onClick = OnClick;
        }
        // Badge children authored in the prefab are found here, so the setters below reuse them
        // instead of creating new ones.
        _fragmentGo = UGUITools.Find(_go, "fragment");
        _operateStateGo = UGUITools.Find(_go, "operate");
        _starPanelGo = UGUITools.Find(_go, "starPanel");
        _bindGo = UGUITools.Find(_go, "bind");
        _rankGo = UGUITools.Find(_go, "rank");

    }

    protected virtual void OnClick(GameObject go)
    {
        if(_onClick != null)
        {
            _onClick(this);
        }
    }

    /// <summary>
    /// 设置列表唯一的碎片符号VisibleFlag在图标的左下角
    /// </summary>
    /// <param name="visible"></param>
    protected void SetFragmentVisible(bool visible)
    {
        // On first show, builds a non-raycast image offset (-15, 15), places it after the icon and
        // loads the fragment sprite. Later calls only toggle it, and hiding before it exists does
        // nothing.
        if (visible)
        {
            if (null == _fragmentGo)
            {
                _fragmentGo = new GameObject("fragment");
                _go.AddChild(_fragmentGo);
                Image image = _fragmentGo.AddComponent<Image>();
                image.SetNativeSize();
                image.rectTransform.anchoredPosition = new Vector2(-15f, 15f);
                _fragmentGo.transform.SetSiblingIndex(_icon.rectTransform.GetSiblingIndex() + 1);
                image.raycastTarget = false;
                _fragmentIcon = new IconHelper(image);
                _fragmentIcon.SetIcon("ui/itemicon_suipian", "", true);
            }

            _fragmentGo.SetActiveExt(true);
        }
        else
        {
            if (null != _fragmentGo)
            {
                _fragmentGo.SetActiveExt(false);
            }
        }
    }

    /// <summary>
    /// Scratch size for the star strip. Only x changes with the star count.
    /// </summary>
    Vector2 _starSize = Vector2.one;
    /// <summary>
    /// 设置道具星级物品星级在图标的左边
    /// </summary>
    /// <param name="visible"></param>
    public void SetStarVisible(bool visible, int starNum = 0)
    {
        // A star count of zero or less hides the panel even when visible is true.
        if (visible && starNum > 0)
        {
            if (null == _starPanelGo)
            {
                _starPanelGo = new GameObject("starPanel");
                _go.AddChild(_starPanelGo);
                if(_icon != null)
                {
                    _starPanelGo.transform.SetSiblingIndex(_icon.transform.GetSiblingIndex() + 1);
                }
                // The panel takes the icon's local position, so the strip's (-40, 30) offset below
                // is measured from the icon.
                _starPanelGo.transform.localPosition = _icon.rectTransform.localPosition;
                GameObject starGo = new GameObject("star");
                _starPanelGo.AddChild(starGo);
                Image image = starGo.AddComponent<Image>();
                image.raycastTarget = false;
                // Tiled drawing repeats the star sprite across the width set later, so one image
                // shows several stars.
                image.type = Image.Type.Tiled;
                image.SetNativeSize();
                // 定点左右
                image.rectTransform.anchorMax = new Vector2(0f, 0.5f);
                image.rectTransform.anchorMin = new Vector2(0f, 0.5f);
                image.rectTransform.pivot = new Vector2(0f, 0.5f);
                // 原点位置
                image.rectTransform.anchoredPosition = new Vector2(-40f, 30f);
                // 设置Scale
                image.rectTransform.localScale = new Vector3(0.54f, 0.54f, 0.54f);
                // 设置icon
                _starIcon = new IconHelper(image, false);
                _starIcon.SetIcon("ui/common", "common_star02",true);
                
            }

            _starPanelGo.SetActiveExt(true);
            // Width grows by 30 per star at a fixed height of 31. For example, starNum 3 gives a
            // 90 by 31 strip that the tiled image fills with repeats of the star sprite.
            _starSize.x = 30 * starNum; 
            _starSize.y = 31;
            _starIcon.GetIconImage().rectTransform.sizeDelta = _starSize;
        }
        else
        {
            if (null != _starPanelGo)
            {
                _starPanelGo.SetActiveExt(false);
            }
        }
    }

    /// <summary>
    /// Items of type 30 ask BigDipperModel for their badge state. Every other item, including a
    /// null one, asks BagModel.
    /// </summary>
    public virtual int GetOperateState(ConfigItemBase baseData)
    {
        if (baseData!=null && baseData.Type==30)
        {
            BigDipperModel dipperModel = ModelManager.Get<BigDipperModel>();
            return dipperModel.GetOperateState(baseData);
        }
        else
        {
            BagModel bagModel = ModelManager.Get<BagModel>();
            return bagModel.GetOperateState(baseData);
        }
    }

    /// <summary>
    /// 背包角标,1禁止使用 2该物品装备后高于已装备的战斗力 3 该物品装备后低于已装备的战斗力
    /// </summary>
    public void SetOperateState(int state = 0)
    {
        // State 0 hides the badge. States 1 to 3 pick the sprite listed in the summary; any other
        // nonzero state shows the object with whatever sprite it already had.
        if (state != 0)
        {
            if (null == _operateStateGo)
            {
                _operateStateGo = new GameObject("operate");
                _go.AddChild(_operateStateGo);
            }
            // The image is set up separately from the object, so an operate child found in the
            // prefab still gets an image and a helper.
            if (_operateIcon == null)
            {
                Image image = UGUITools.AddMissingComponent<Image>(_operateStateGo);
                image.SetNativeSize();
                image.rectTransform.anchoredPosition = new Vector2(25f, -25f);
                _operateStateGo.transform.SetSiblingIndex(_icon.rectTransform.GetSiblingIndex() + 1);
                image.raycastTarget = false;
                _operateIcon = new IconHelper(image,false);
            }
            
            if (state == 1)
            {
                _operateIcon.SetIcon("ui/common", "common_forbid");
            }
            else if (state == 2)
            {
                _operateIcon.SetIcon("ui/common", "common_greenUp");
            }
            else if (state == 3)
            {
                _operateIcon.SetIcon("ui/common", "common_redDown");
            }
            
            _operateStateGo.SetActiveExt(true);
        }
        else
        {
            if (null != _operateStateGo)
            {
                _operateStateGo.SetActiveExt(false);
            }
        }
    }

    public void SetBindVisible(bool visible)
    {
        if (visible)
        {
            if (null == _bindGo)
            {
                _bindGo = new GameObject("bind");
                _go.AddChild(_bindGo);
                Image image = _bindGo.AddComponent<Image>();
                image.SetNativeSize();
                image.rectTransform.anchoredPosition = new Vector2(-20f, -20f);
                // When a rank badge exists, bind goes one index before it. SetRankVisible mirrors
                // this by placing rank right after bind, so both badges keep the same relative
                // order whichever is created first.
                if (null==_rankGo)
                {
                    _bindGo.transform.SetSiblingIndex(_icon.rectTransform.GetSiblingIndex() + 1);
                }
                else
                {
                    _bindGo.transform.SetSiblingIndex(_rankGo.transform.GetSiblingIndex() - 1);
                }
                image.raycastTarget = false;
                _bindIcon = new IconHelper(image);
                _bindIcon.SetIcon("ui/common", "xiaosuo");
            }

            _bindGo.SetActiveExt(true);
        }
        else
        {
            if (null != _bindGo)
            {
                _bindGo.SetActiveExt(false);
            }
        }
    }

    public void SetRankVisible(bool visible, int rankNum = 0)
    {
        // A rank of zero or less hides the badge even when visible is true.
        if (visible && rankNum > 0)
        {
            if (null == _rankGo)
            {
                _rankGo = new GameObject("rank");
                _go.AddChild(_rankGo);
                _rankText = _rankGo.AddComponent<Text>();
                _rankText.fontSize = 16;
                // Rank text gets a loaded font, a fixed colour and an outline, and sits in an 80
                // by 20 box near the lower right.
                _rankText.font = ResourceManager.GetAsset("font/fzhtjw.ttf", "fzhtjw") as Font;
                _rankText.color = ColorUtil.HtmlColorToUnityColor("ffffd3");
                _rankText.rectTransform.anchoredPosition = new Vector2(5.6f, -28.8f);
                _rankText.rectTransform.sizeDelta = new Vector2(80f, 20f);
                Outline outLine = _rankGo.AddComponent<Outline>();
                outLine.effectColor = ColorUtil.HtmlColorToUnityColor("530e13");
                if (null == _bindGo)
                {
                    _rankGo.transform.SetSiblingIndex(_icon.rectTransform.GetSiblingIndex() + 1);
                }
                else
                {
                    _rankGo.transform.SetSiblingIndex(_bindGo.transform.GetSiblingIndex() + 1);
                }
                _rankText.raycastTarget = false;


            }

            _rankGo.SetActiveExt(true);
            // The rank number is inserted into a localized pattern looked up by word id.
            _rankText.text = string.Format(LanguageManager.GetWord(1000206),rankNum);
        }
        else
        {
            if (null != _rankGo)
            {
                _rankGo.SetActiveExt(false);
            }
        }
    }

    /// <summary>
    /// Does nothing before go is bound. The icon is cleared to transparent and reloaded first, then
    /// the border and text hooks run if their children exist.
    /// </summary>
    public void UpdateCell()
    {
        if (null == _go) { return; }

        if (null != _icon)
        {
            Color cellColor = _icon.color;
            cellColor.a = 0;
            _icon.color = cellColor;
            UpdateIcon();
        }

        if (null != _border)
        {
            UpdateBorder();
        }

        if (null != _text && autoUpdateText)
        {
            UpdateText();
        }
    }

    protected virtual void UpdateIcon()
    {
        if (null != _bundleName)
        {
            // Drops the reference taken for the previous bundle before GetIconPath replaces the
            // names.
            ResourceManager.RemoveRef("ui/" + _bundleName);
        }
        GetIconPath();
        string resPath = "ui/" + _bundleName;
        // A load needs both names. Otherwise OnLoaded(null) runs at once, clearing the icon while
        // still raising onLoaded.
        if (null != _bundleName && null != _assetName)
        {
            ResourceManager.AddRef(resPath);
            ResourceManager.LoadAsset(resPath, OnLoaded, _assetName);
        }
        else
        {
            OnLoaded(null);
        }
    }

    /// <summary>
    /// Callback for asset loads. A Sprite is used directly and a Texture2D is wrapped in a new
    /// sprite; anything else, including null, clears the sprite.
    /// </summary>
    protected void OnLoaded(UnityEngine.Object obj, string p =null)
    {
        //默认为透明
        if (obj is Sprite)
        {
            UGUITools.SetSprite(_icon, obj as Sprite);
        }
        else if (obj is Texture2D)
        {
            _icon.sprite = UGUITools.CreateSprite(obj as Texture2D);
        }
        else
        {
            UGUITools.SetSprite(_icon, null);
        }

        // Native sizing is skipped when no sprite is present, so an empty icon keeps its layout
        // size.
        if (setNative && null != _icon.sprite)
        {
            _icon.SetNativeSize();
        }
        Color color = _icon.color;
        //有图标时才设置渐现
        color.a = (null == _icon.sprite)
            ? 0 : _alpha;
        _icon.color = color;
        // Runs last, so onLoaded listeners see the final sprite and alpha.
        OnLoadedEnd();
    }

    /// <summary>
    /// Base cells have no icon. Both names become null, so UpdateIcon goes straight to
    /// OnLoaded(null).
    /// </summary>
    protected virtual void GetIconPath()
    {
        _bundleName = null;
        _assetName = null;
    }

    /// <summary>
    /// Empty hooks for subclasses. UpdateCell calls them only when the border or the text child
    /// exists.
    /// </summary>
    protected virtual void UpdateBorder() { }
    protected virtual void UpdateText() { }

    public Text text{
        get{ 
            return _text;
        }
    }

    /// <summary>
    /// Null becomes empty, and an empty text disables the component so it takes no space visually.
    /// </summary>
    public void SetText(string text)
    {
        if (null != _text)
        {
            _text.text = text == null ? string.Empty : text;
            _text.enabled = !string.IsNullOrEmpty(_text.text);
        }
    }

    public void SetTextColor(UnityEngine.Color color)
    {
        if (null != _text)
        {
            _text.color = color;
        }
    }

    protected virtual void OnLoadedEnd()
    {
        if(onLoaded != null)
        {
            onLoaded();
        }
    }

    /// <summary>
    /// Changes only the current colour and keeps _alpha, so the next finished load restores the
    /// stored alpha.
    /// </summary>
    public void SetAlpha(float value)
    {
        if (null != _icon)
        {
            Color color = _icon.color;
            color.a = value;
            _icon.color = color;
        }
    }

    /// <summary>
    /// Raised by OnLoadedEnd after every OnLoaded, whether or not a sprite was found.
    /// </summary>
    public System.Action onLoaded;

    /// <summary>
    /// MonoBehaviour that forwards Unity's destroy, enable and disable messages to whichever
    /// delegates are assigned.
    /// </summary>
    protected class CellBehaviour : MonoBehaviour
    {
        public System.Action onDestroy;
        public System.Action onEnable;
        public System.Action onDisable;

        void OnDestroy()
        {
            if (onDestroy != null)
            {
                onDestroy();
            }
        }

        void OnEnable()
        {
            if (onEnable != null)
            {
                onEnable();
            }
        }

        void OnDisable()
        {
            if (onDisable != null)
            {
                onDisable();
            }
        }
    }

    /// <summary>
    /// Empty lifecycle hooks for subclasses to override.
    /// </summary>
    protected virtual void OnDesroy()
    {
    }

    protected virtual void OnEnable()
    {
    }

    protected virtual void OnDisable(){}

    /// <summary>
    /// Releases the icon bundle reference, then disposes each badge helper and destroys its object
    /// immediately with DestroyImmediate.
    /// </summary>
    public virtual void Dispose()
    {
        if (null != _bundleName)
        {
            ResourceManager.RemoveRef(_bundleName);
            _bundleName = null;
        }
        if(_fragmentIcon != null)
        {
            _fragmentIcon.Dispose();
            _fragmentIcon = null;
        }
        if (null != _fragmentGo)
        {
            GameObject.DestroyImmediate(_fragmentGo);
            _fragmentGo = null;
        }
        if (_operateIcon!=null)
        {
            _operateIcon.Dispose();
            _operateIcon = null;
        }
        if (null!=_operateStateGo)
        {
            GameObject.DestroyImmediate(_operateStateGo);
            _operateStateGo = null;
        }
        if (_starIcon!=null)
        {
            _starIcon.Dispose();
        }
        if (null != _starPanelGo)
        {
            GameObject.DestroyImmediate(_starPanelGo);
            _starPanelGo = null;
        }
        if (_bindIcon != null)
        {
            _bindIcon.Dispose();
            _bindIcon = null;
        }
        if (null != _bindGo)
        {
            GameObject.DestroyImmediate(_bindGo);
            _bindGo = null;
        }
        if (null != _rankGo)
        {
            GameObject.DestroyImmediate(_rankGo);
            _rankGo = null;
        }
    }
}
