/*
 * Wraps a UI icon GameObject and lazily builds overlay children on it: mask, lock, selection
 * frame, state badge, bind lock, red point, star row, fragment marker, count and rank text. The
 * constructors locate the main icon and, for a GameObject, the border and background. Each setter
 * creates its overlay on first use and then only updates sprite, text or visibility. Every sprite
 * bundle in use is tracked in a per-slot name field through UpdateResourceRef, so each slot holds
 * at most one ResourceManager reference. OnDispose releases those references and disposes the
 * nested star and fragment helpers.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;

namespace BRIBETEC.UI
{
    public class IconHelper : Disposable, IVisible
    {
        /// <summary>
        /// Root object that every overlay is parented to; scale, gray, click and visibility calls
        /// all act on it.
        /// </summary>
        private GameObject _basePanel;

        private Image _imgBg;
        private Image _imgIcon;
        private Image _imgBorder;        //品质
        private Image _imgMask;            //遮罩图
        private Image _imgLock;            //未解锁
        private Image _imgSelected;        //选中背景
        private Image _imgOperateState;
        private Image _imgBind;
        private Image _imgRedPoint;
        private Text _txtNum;
        private Text _txtRankNum;
        private Outline _txtNumOutline;

        /// <summary>
        /// 星级
        /// </summary>
        private GameObject _startPanel;
        /// <summary>
        /// Nested helper wrapping the tiled star image, created by SetStartNum and disposed with
        /// this one.
        /// </summary>
        private IconHelper _starIcon;

        /// <summary>
        /// 碎片
        /// </summary>
        private GameObject _fragmentPanel;
        /// <summary>
        /// Nested helper for the fragment marker, created by SetFragmentVisible; its own bundle
        /// reference is released when it is disposed.
        /// </summary>
        private IconHelper _imgFragment;
        
        /// <summary>
        /// 状态名
        /// </summary>
        private readonly string[] _stateNames =
            new string[] { "common_forbid", "common_greenUp", "common_redDown" };

        /// <summary>
        /// Bundle names currently referenced by each slot; each is passed to UpdateResourceRef and
        /// released once in OnDispose.
        /// </summary>
        private string _usingBundleName;
        private string _maskName;
        private string _lockName;
        private string _borderName;
        private string _selectedName;
        private string _operateName;
        private string _bindName;
        private string _redPointName;

        private bool _isGray;
        /// <summary>
        /// Constructor-level native-size flag, OR-ed with the per-call flag in SetIcon.
        /// </summary>
        private bool _setNativeSize;

        /// <summary>
        /// Reused buffer for the star row size; only x varies with the star count.
        /// </summary>
        private Vector2 _starSize = Vector2.one;

        public GameObject GameObject
        {
            get { return _basePanel; }
        }

        /// <summary>
        /// enableDispose is accepted but not read here. The "icon" child is required because its
        /// raycastTarget is set unconditionally, while border and background are optional.
        /// </summary>
        public IconHelper(GameObject gameObject, bool raycastTarget = true, bool setNativeSize = false, bool enableDispose = true)
        {
            _basePanel = gameObject;
            _setNativeSize = setNativeSize;
            //图标
            _imgIcon = UnityUtils.Search<Image>(_basePanel, "icon");
            _imgBorder = UnityUtils.SearchIncludeChildren<Image>(_basePanel, "border");
            _imgBg = UnityUtils.SearchIncludeChildren<Image>(_basePanel, "bg");
            _imgIcon.raycastTarget = raycastTarget;
            if (_imgBorder)
            {
                // Moves the icon directly after the border so that Unity UI, which draws later
                // siblings on top, renders the icon above its border.
                _imgIcon.transform.SetSiblingIndex(_imgBorder.transform.GetSiblingIndex() + 1);
                if (_imgBg)
                {
                    // The background takes the border's size, so both frame the same area.
                    _imgBg.rectTransform.sizeDelta = _imgBorder.rectTransform.sizeDelta;
                }
            }
            _isGray = false;
        }

        /// <summary>
        /// Wraps a bare Image with no border or background; border, background and quality calls on
        /// such a helper do nothing.
        /// </summary>
        public IconHelper(Image image, bool raycastTarget = true, bool setNativeSize = false, bool enableDispose = true)
        {
            _basePanel = image.gameObject;
            _setNativeSize = setNativeSize;
            _imgIcon = image;
            _imgIcon.raycastTarget = raycastTarget;
            _isGray = false;
        }

        /// <summary>
        /// 设置Icon图
        /// </summary>
        /// <param name="bundleName"></param>
        /// <param name="iconName"></param>
        /// <param name="setNativeSize"></param>
        public void SetIcon(string bundleName, string iconName = "", bool setNativeSize = false,
            Action callback = null)
        {
            // When only a name is passed, it is treated as the bundle name and the icon name is
            // cleared, e.g. SetIcon("", "ui/x") loads bundle "ui/x" with icon "".
            if (string.IsNullOrEmpty(bundleName) && !string.IsNullOrEmpty(iconName))
            {
                bundleName = iconName;
                iconName = "";
            }
            // Swaps the reference before loading, so the old bundle is released and the new one is
            // counted before SetImage uses it.
            UpdateResourceRef(ref _usingBundleName, bundleName);
            // Native size applies if either this call or the constructor asked for it.
            _imgIcon.SetImage(_usingBundleName, iconName, setNativeSize || _setNativeSize, callback);
        }

        /// <summary>
        /// 获取图标的Image组件
        /// </summary>
        /// <returns></returns>
        public Image GetIconImage()
        {
            return _imgIcon;
        }

        /// <summary>
        /// 设置图标品质边框
        /// </summary>
        /// <param name="borderBundleName"></param>
        /// <param name="borderName"></param>
        public void SetIconBorder(string borderBundleName, string borderName)
        {
            // Without a border child the call does nothing, and no reference is added.
            if (_imgBorder)
            {
                UpdateResourceRef(ref _borderName, borderBundleName);
                _imgBorder.SetImage(borderBundleName, borderName);
            }
        }

        /// <summary>
        /// 设置图标遮罩图
        /// </summary>
        /// <param name="maskBundleName"></param>
        /// <param name="maskName"></param>
        public void SetIconMask(string maskBundleName = "ui/legendroad", string maskName = "biaoqianyemengban")
        {
            // Reuses an existing "mask" child if there is one; otherwise creates it. Either way
            // the Image is built only once per helper.
            if (_imgMask == null)
            {
                Vector2 size = _imgIcon.rectTransform.sizeDelta;
                GameObject go = UnityUtils.SearchIncludeChildren(_basePanel, "mask");
                if (go == null)
                {
                    go = new GameObject("mask");
                    UnityUtils.AddChild(_basePanel, go);
                }
                _imgMask = go.AddMissingComponent<Image>();
                // The mask copies the icon size as it is at creation; later icon resizes are not
                // followed.
                _imgMask.rectTransform.sizeDelta = size;
                // Offset +5 places the mask above the selection frame (+3) and state badge (+4)
                // but below the lock (+6).
                _imgMask.rectTransform.SetSiblingIndex(_imgIcon.rectTransform.GetSiblingIndex() + 5);
                // Overlays do not take raycasts, so clicks still reach the icon or root.
                _imgMask.raycastTarget = false;
            }
            UpdateResourceRef(ref _maskName, maskBundleName);
            _imgMask.SetImage(maskBundleName, maskName);
        }

        /// <summary>
        /// 设置图标锁
        /// </summary>
        /// <param name="lockBundleName"></param>
        /// <param name="lockName"></param>
        public void SetIconLock(string lockBundleName, string lockName)
        {
            // The lock is always a new child, not searched for. At +6 it is the topmost of the
            // icon-relative overlays.
            if (_imgLock == null)
            {
                Vector2 size = _imgIcon.rectTransform.sizeDelta;
                GameObject Lockgo = new GameObject("lock");
                UnityUtils.AddChild(_basePanel, Lockgo);
                _imgLock = Lockgo.AddComponent<Image>();
                _imgLock.rectTransform.sizeDelta = size;
                _imgLock.rectTransform.SetSiblingIndex(_imgIcon.rectTransform.GetSiblingIndex() + 6);
                _imgLock.raycastTarget = false;
            }
            UpdateResourceRef(ref _lockName, lockBundleName);
            _imgLock.SetImage(lockBundleName, lockName);
        }

        /// <summary>
        /// 设置图标选中状态
        /// </summary>
        /// <param name="selectBundleName"></param>
        /// <param name="selectedName"></param>
        public void SetIconSelected(string selectBundleName, string selectedName)
        {
            if (_imgSelected == null)
            {
                Vector2 size = _imgIcon.rectTransform.sizeDelta;
                // The selection frame is 20 units larger than the icon in each dimension, e.g. a
                // 100x100 icon gives a 120x120 frame.
                size += new Vector2(20, 20);
                GameObject go = new GameObject("selected");
                UnityUtils.AddChild(_basePanel, go);
                _imgSelected = go.AddComponent<Image>();
                _imgSelected.rectTransform.sizeDelta = size;
                // Offset +3 keeps the selection frame under the badge, mask and lock.
                _imgSelected.rectTransform.SetSiblingIndex(_imgIcon.rectTransform.GetSiblingIndex() + 3);
                _imgSelected.raycastTarget = false;
            }
            UpdateResourceRef(ref _selectedName, selectBundleName);
            _imgSelected.SetImage(selectBundleName, selectedName);
        }

        /// <summary>
        /// 设置图标操作状态
        /// </summary>
        /// <param name="state">状态 ：0 - 无状态 1 - 已禁用 2 - 已上架  3 - 已下架</param>
        public void SetIconOperateState(int state)
        {
            // State 0 hides the badge without releasing its bundle reference; a later non-zero state
            // shows it again.
            if (state == 0)
            {
                if (_imgOperateState != null)
                {
                    _imgOperateState.SetActive(false);
                }
                return;
            }

            if (_imgOperateState == null)
            {
                GameObject go = new GameObject("operateState");
                UnityUtils.AddChild(_basePanel, go);
                _imgOperateState = go.AddComponent<Image>();
                _imgOperateState.rectTransform.SetSiblingIndex(_imgIcon.rectTransform.GetSiblingIndex() + 4);
                // Pivot and anchors at (1,0) pin the badge to the bottom-right corner; the (-5,10)
                // offset pulls it just inside that corner.
                Vector2 pivot = new Vector2(1, 0);
                _imgOperateState.SetPivot(pivot);
                _imgOperateState.rectTransform.anchorMin = pivot;
                _imgOperateState.rectTransform.anchorMax = pivot;
                _imgOperateState.rectTransform.anchoredPosition = new Vector2(-5, 10);
                _imgOperateState.raycastTarget = false;
            }
            // state maps to _stateNames by state - 1: 1 gives "common_forbid", 2 "common_greenUp", 3
            // "common_redDown". Values above 3 or below 0 index out of range.
            string stateImgName = _stateNames[state - 1];
            _imgOperateState.SetActive(true);
            // The bundle is fixed, so after the first call UpdateResourceRef sees an unchanged
            // name and adds no further reference.
            UpdateResourceRef(ref _operateName, "ui/common");
            // The badge is drawn at its sprite's native size.
            _imgOperateState.SetImage("ui/common", stateImgName, true);
        }

        /// <summary>
        /// bind小锁显隐
        /// </summary>
        /// <param name="visible"></param>
        public void SetIconBindVisible(bool visible)
        {
            // The bind lock is created and its sprite loaded only the first time it is shown.
            // Hiding before that is a no-op.
            if (visible && _imgBind == null)
            {
                GameObject go = new GameObject("bind");
                UnityUtils.AddChild(_basePanel, go);
                _imgBind = go.AddComponent<Image>();
                _imgBind.rectTransform.SetSiblingIndex(_imgIcon.rectTransform.GetSiblingIndex() + 4);
                // Anchoring and pivoting at (0.15,0.15) with zero offset puts the lock near the
                // lower-left corner of the root.
                Vector2 pivot = new Vector2(0.15f, 0.15f);
                _imgBind.SetPivot(pivot);
                _imgBind.rectTransform.anchorMin = pivot;
                _imgBind.rectTransform.anchorMax = pivot;
                _imgBind.rectTransform.anchoredPosition = Vector2.zero;
                _imgBind.raycastTarget = false;
                // The reference is taken only at creation; later calls just toggle visibility.
                UpdateResourceRef(ref _bindName, "ui/common");
                _imgBind.SetImage(_bindName, "xiaosuo", true);
            }
            if (_imgBind)
            {
                _imgBind.SetActive(visible);
            }
        }

        /// <summary>
        /// num &gt; 0 shows a row of num stars; zero or negative hides the row if it exists.
        /// </summary>
        public void SetStartNum(int num)
        {
            if (num > 0)
            {
                if (_startPanel == null)
                {
                    _startPanel = new GameObject("starPanel");
                    UnityUtils.AddChild(_basePanel, _startPanel);
                    if (_imgIcon != null)
                    {
                        // The star panel sits right after the icon and at the icon's local
                        // position, so the stars overlay the icon.
                        _startPanel.transform.SetSiblingIndex(_imgIcon.transform.GetSiblingIndex() + 1);
                        _startPanel.transform.localPosition = _imgIcon.rectTransform.localPosition;
                    }

                    GameObject starGo = new GameObject("star");
                    UnityUtils.AddChild(_startPanel, starGo);
                    Image startImg = starGo.AddComponent<Image>();
                    startImg.raycastTarget = false;
                    // Tiled mode repeats the star sprite across the rect, so widening the rect
                    // adds stars without extra objects.
                    startImg.type = Image.Type.Tiled;
                    startImg.SetNativeSize();
                    startImg.rectTransform.anchorMax = new Vector2(0, 0.5f);
                    startImg.rectTransform.anchorMin = new Vector2(0, 0.5f);
                    // Left-middle anchor and pivot make the row grow rightward from its start
                    // point as num rises.
                    startImg.rectTransform.pivot = new Vector2(0, 0.5f);
                    startImg.rectTransform.anchoredPosition = new Vector2(-40, 30);
                    startImg.rectTransform.localScale = new Vector3(0.54f, 0.54f, 0.54f);
                    // The nested helper takes its own reference on "ui/common" and is disposed in
                    // OnDispose.
                    _starIcon = new IconHelper(startImg, false);
                    _starIcon.SetIcon("ui/common", "common_star02", true);
                }
                _startPanel.SetActiveExt();
                // Each star adds 30 units of width at height 31, e.g. num 3 gives 90x31, before
                // the 0.54 scale.
                _starSize.x = 30*num;
                _starSize.y = 31;
                _starIcon.GetIconImage().rectTransform.sizeDelta = _starSize;
            }
            else
            {
                if (_startPanel != null)
                {
                    _startPanel.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 设置红点
        /// </summary>
        /// <param name="visible"></param>
        public void SetRedPointVisible(bool visible, float scale = 0.3f)
        {
            // The red point is created and its sprite loaded only when first shown.
            if (visible && _imgRedPoint == null)
            {
                GameObject go = new GameObject("redpoint");
                UnityUtils.AddChild(_basePanel, go);
                _imgRedPoint = go.AddComponent<Image>();
                Vector2 pivot = new Vector2(0.5f, 0.5f);
                _imgRedPoint.SetPivot(pivot);
                _imgRedPoint.rectTransform.anchorMin = pivot;
                _imgRedPoint.rectTransform.anchorMax = pivot;
                // Offset from the root center by 40% of the icon size, e.g. a 100x100 icon puts it
                // at (40,40), near the top-right corner.
                _imgRedPoint.rectTransform.anchoredPosition = _imgIcon.rectTransform.sizeDelta * 0.4f;
                UpdateResourceRef(ref _redPointName, "ui/common");
                _imgRedPoint.SetImage(_redPointName, "tipIcon");
            }
            if (_imgRedPoint != null)
            {
                // Resized on every call, even when hiding. Both sides use the icon width, so it
                // stays square: width 100 with scale 0.3 gives 30x30.
                _imgRedPoint.rectTransform.sizeDelta = new Vector2(_imgIcon.rectTransform.sizeDelta.x * scale,
                    _imgIcon.rectTransform.sizeDelta.x * scale);
                _imgRedPoint.SetActive(visible);
            }
        }
        /// <summary>
        /// 碎片显隐
        /// </summary>
        /// <param name="visible"></param>
        public void SetFragmentVisible(bool visible)
        {
            // Showing creates the fragment marker once; hiding only deactivates it if it already
            // exists.
            if (visible)
            {
                if (this._fragmentPanel == null)
                {
                    this._fragmentPanel = new GameObject("fragment");
                    UnityUtils.AddChild(_basePanel, this._fragmentPanel);
                    var fragmentImg = this._fragmentPanel.AddComponent<Image>();
                    fragmentImg.SetNativeSize();
                    // Placed just after the icon so it draws above it.
                    _fragmentPanel.transform.SetSiblingIndex(_imgIcon.rectTransform.GetSiblingIndex() + 1);
                    this._imgFragment = new IconHelper(fragmentImg, false);
                    // Positioning happens in the SetImage callback, after the native-size request,
                    // so it uses the marker's size as set at that point.
                    _imgFragment.SetIcon("ui/itemicon_suipian", "", true, () =>
                    {
                        // Aligns the marker's top-left with the icon's top-left. The icon width is
                        // used for both axes, e.g. icon 100 and marker 40 give (-30, 30).
                        float x = -_imgIcon.rectTransform.sizeDelta.x / 2 + fragmentImg.rectTransform.sizeDelta.x / 2;
                        float y = _imgIcon.rectTransform.sizeDelta.x / 2 - fragmentImg.rectTransform.sizeDelta.x / 2;
                        fragmentImg.rectTransform.anchoredPosition = new Vector2(x,y);
                    });
                }
                // The star panel and the fragment panel use different activation helpers.
                Util.SetActiveExt(this._fragmentPanel);
            }
            else if (this._fragmentPanel != null)
            {
                Util.SetActiveExt(this._fragmentPanel, false);
            }
        }
        /// <summary>
        /// 设置图标显隐
        /// </summary>
        /// <param name="visible"></param>
        public void SetIconVisible(bool visible)
        {
            // Each visibility toggle below checks its element first, so calling one before the
            // element exists does nothing.
            if (_imgIcon)
            {
                _imgIcon.SetActive(visible);
            }
        }

        /// <summary>
        /// 设置图标背景显隐
        /// </summary>
        /// <param name="visible"></param>
        public void SetBgVisible(bool visible)
        {
            if (_imgBg)
            {
                _imgBg.SetActive(visible);
            }
        }

        /// <summary>
        /// 设置图标边框显隐
        /// </summary>
        /// <param name="visible"></param>
        public void SetIconBorderVisible(bool visible)
        {
            if (_imgBorder)
            {
                _imgBorder.SetActive(visible);
            }
        }

        /// <summary>
        /// 设置图标遮罩显隐
        /// </summary>
        /// <param name="visible"></param>
        public void SetIconMaskVisible(bool visible)
        {
            if (_imgMask)
            {
                _imgMask.SetActive(visible);
            }
        }

        /// <summary>
        /// 设置图标锁的显隐
        /// </summary>
        /// <param name="visible"></param>
        public void SetIconLockVisible(bool visible)
        {
            if (_imgLock)
            {
                _imgLock.SetActive(visible);
            }
        }

        /// <summary>
        /// 设置图标选中状态显隐
        /// </summary>
        /// <param name="visible"></param>
        public void SetIconSelectedVisible(bool visible)
        {
            if (_imgSelected)
            {
                _imgSelected.SetActive(visible);
            }
        }

        /// <summary>
        /// 设置图标操作状态显隐
        /// </summary>
        /// <param name="visible"></param>
        public void SetIconOperateStateVisible(bool visible)
        {
            if (_imgOperateState)
            {
                _imgOperateState.SetActive(visible);
            }
        }

        /// <summary>
        /// 设置数量显隐
        /// </summary>
        /// <param name="visible"></param>
        public void SetNumVisible(bool visible)
        {
            if (_txtNum)
            {
                _txtNum.SetActive(visible);
            }
        }

        /// <summary>
        /// 设置数量 
        /// </summary>
        /// <param name="num">数量</param>
        /// <param name="fontSize">字体大小</param>
        /// <param name="color"></param>
        /// <param name="textAnchor">对齐方式</param>
        public void SetNum(int num, int fontSize = 24, string color = "fefefe", string outlineColor = "", TextAnchor textAnchor = TextAnchor.LowerRight)
        {
            // Forwards the number as text; all sizing rules are those of the string overload.
            SetNum(num.ToString(), fontSize, color, outlineColor, textAnchor);
        }

        /// <summary>
        /// 设置数量 
        /// </summary>
        /// <param name="num">数量</param>
        /// <param name="fontSize">字体大小</param>
        /// <param name="color"></param>
        /// <param name="textAnchor">对齐方式</param>
        public void SetNum(string num, int fontSize = 24, string color = "fefefe", string outlineColor = "", TextAnchor textAnchor = TextAnchor.LowerRight)
        {
            //创建数量
            if (!_txtNum)
            {
                // The text object is built once, so fontSize and textAnchor only take effect on
                // the first call. Later calls change text, color and outline only.
                int offsetX = 5;
                Vector2 size = _imgIcon.rectTransform.sizeDelta;
                // With a 100x100 icon and fontSize 24: pivot is top-center at (0, -26), and the
                // box is 100x29, so it spans from 26 to 55 units below center.
                Vector2 anchoredPos = new Vector2(0, -size.y / 2 + fontSize);
                size.y = fontSize + offsetX;
                GameObject numGo = new GameObject("num");
                UnityUtils.AddChild(_basePanel, numGo);
                _txtNum = numGo.AddComponent<Text>();
                _txtNum.alignment = textAnchor;
                _txtNum.rectTransform.sizeDelta = size;
                _txtNum.font = ResourceManager.GetAsset("font/fzhtjw.ttf", "fzhtjw") as Font;
                _txtNum.fontSize = fontSize;
                _txtNum.SetPivot(new Vector2(0.5f, 1f));
                _txtNum.rectTransform.anchoredPosition = anchoredPos;
                _txtNum.raycastTarget = false;
                // Horizontal overflow lets long counts run past the icon width instead of
                // wrapping.
                _txtNum.horizontalOverflow = HorizontalWrapMode.Overflow;
            }

            // An empty outline color disables any existing outline. A non-empty one sets its color
            // and adds the component if needed.
            if (string.IsNullOrEmpty(outlineColor) && _txtNumOutline)
            {
                _txtNumOutline.enabled = false;
            }
            else if (!string.IsNullOrEmpty(outlineColor))
            {
                if (!_txtNumOutline)
                {
                    _txtNumOutline = _txtNum.gameObject.AddMissingComponent<Outline>();
                }
                _txtNumOutline.effectColor = ColorUtil.HtmlColorToUnityColor(outlineColor);
            }
            _txtNum.text = num;
            // Color is reapplied on every call, parsed from a hex string without '#', such as the
            // default "fefefe".
            _txtNum.color = ColorUtil.HtmlColorToUnityColor(color);
        }
        /// <summary>
        /// 设置排名
        /// </summary>
        /// <param name="visible">显隐</param>
        /// <param name="rankNum">排名数</param>
        public void SetRankVisible(bool visible, int rankNum = 0)
        {
            // The rank shows only when visible is true and rankNum is positive; any other
            // combination hides an existing rank text.
            if (visible && rankNum > 0)
            {
                if (_txtRankNum == null)
                {
                    GameObject numGo = new GameObject("rank");
                    UnityUtils.AddChild(_basePanel, numGo);
                    _txtRankNum = numGo.AddComponent<Text>();
                    _txtRankNum.fontSize = 16;
                    _txtRankNum.font = ResourceManager.GetAsset("font/fzhtjw.ttf", "fzhtjw") as Font;
                    _txtRankNum.color = ColorUtil.HtmlColorToUnityColor("ffffd3");
                    _txtRankNum.rectTransform.anchoredPosition = new Vector2(5.6f, -28.8f);
                    _txtRankNum.rectTransform.sizeDelta = new Vector2(80, 20);
                    Outline outline_mark = numGo.AddComponent<Outline>();
                    outline_mark.effectColor = ColorUtil.HtmlColorToUnityColor("530e13");
                    // The rank text goes right after the bind lock if one already exists,
                    // otherwise right after the icon. Its order is fixed at creation.
                    if (_imgBind == null)
                    {
                        numGo.transform.SetSiblingIndex(_imgIcon.rectTransform.GetSiblingIndex() + 1);
                    }
                    else
                    {
                        numGo.transform.SetSiblingIndex(_imgBind.transform.GetSiblingIndex() + 1);
                    }
                    _txtRankNum.raycastTarget = false;
                }
                _txtRankNum.SetActive(true);
                // The language entry is used as a format string that receives rankNum.
                _txtRankNum.text =  string.Format(LanguageManager.GetWord(1000206), rankNum);
            }
            else
            {

                if (_txtRankNum != null)
                {
                    _txtRankNum.SetActive(false);
                }
            }
        }
        /// <summary>
        /// 设置图标为品质的背景/框
        /// </summary>
        /// <param name="quality"></param>
        public void SetQuality(int quality)
        {
            // Only the border is restyled by quality, and only when it exists.
            if (_imgBorder)
            {
                Quality.ShowImageByQuality(_imgBorder, quality);
            }
        }

        /// <summary>
        /// 设置变灰
        /// </summary>
        /// <param name="isGray"></param>
        public void SetGray(bool isGray)
        {
            // The flag is stored, and gray is applied to the whole root, overlays included.
            this._isGray = isGray;
            this._basePanel.SetGray(isGray);
        }

        /// <summary>
        /// 设置缩放
        /// </summary>
        /// <param name="scale"></param>
        public void SetScale(float scale)
        {
            if (_basePanel)
            {
                _basePanel.transform.localScale = new Vector3(scale, scale, scale);
            }
        }
        /// <summary>
        /// 添加点击事件
        /// </summary>
        /// <param name="func"></param>
        public void SetClickEvent(Action<GameObject> func)
        {
            UIUtil.SetClickFunc(_basePanel, func);
        }

        /// <summary>
        /// 设置icon的显隐
        /// </summary>
        /// <param name="visible"></param>
        public void SetVisible(bool visible)
        {
            // Hides or shows the root together with every overlay.
            _basePanel.SetActive(visible);
        }

        public bool GetVisible()
        {
            // activeSelf reports only the root's own flag, not whether a parent hides it.
            return _basePanel.activeSelf;
        }

        
        /// <summary>
        /// Keeps one reference per slot: switching "ui/a" to "ui/b" removes a's reference and adds
        /// b's; the same name does nothing; a first non-empty name adds one reference.
        /// </summary>
        void UpdateResourceRef(ref string usingBundleName, string bundleName)
        {
            if (!String.IsNullOrEmpty(usingBundleName) && usingBundleName != bundleName)
            {
                ResourceManager.RemoveRef(usingBundleName);
            }
            if (usingBundleName != bundleName)
            {
                ResourceManager.AddRef(bundleName);
            }
            // Stored even when unchanged, so the field always names the bundle the slot last
            // requested.
            usingBundleName = bundleName;
        }

        /// <summary>
        /// Each slot field names at most one referenced bundle, so one RemoveRef per non-empty
        /// field balances the AddRef calls from UpdateResourceRef.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            if (!string.IsNullOrEmpty(_usingBundleName))
            {
                ResourceManager.RemoveRef(_usingBundleName);
            }
            if (!string.IsNullOrEmpty(_maskName))
            {
                ResourceManager.RemoveRef(_maskName);
            }
            if (!string.IsNullOrEmpty(_lockName))
            {
                ResourceManager.RemoveRef(_lockName);
            }
            if (!string.IsNullOrEmpty(_borderName))
            {
                ResourceManager.RemoveRef(_borderName);
            }
            if (!string.IsNullOrEmpty(_selectedName))
            {
                ResourceManager.RemoveRef(_selectedName);
            }
            if (!string.IsNullOrEmpty(_operateName))
            {
                ResourceManager.RemoveRef(_operateName);
            }
            if (!string.IsNullOrEmpty(_bindName))
            {
                ResourceManager.RemoveRef(_bindName);
            }
            
            if (!string.IsNullOrEmpty(_redPointName))
            {
                ResourceManager.RemoveRef(_redPointName);
            }
            
            // Component fields are cleared after the references are released, so any later setter
            // call on this helper will fail.
            _basePanel = null;
            _imgBg = null;
            _imgIcon = null;
            _imgBorder = null;
            _imgMask = null;
            _imgLock = null;
            _imgSelected = null;
            _imgOperateState = null;
            _imgBind = null;
            _imgRedPoint = null;
            _txtNum = null;
            _txtNumOutline = null;
            // Nested helpers hold their own bundle references, so they are disposed here rather
            // than just dropped.
            if (_starIcon != null)
            {
                _starIcon.Dispose();
            }
            if (_imgFragment != null)
            {
                _imgFragment.Dispose();
            }
        }
    }
}
