/*
 * Wraps a button GameObject so code can drive it through ISelectable and IVisible. The constructor
 * finds or adds the Button and looks up a "Text" label plus "normal" and "hightLight" images.
 * Later calls switch between those images, recolor the label, load icons, add a red-dot badge,
 * gray the button out or hook its click. Selection state and the four stored color strings feed
 * UpdateColor, which every selection or color change calls. Icon helpers are created lazily and
 * disposed together with the wrapper.
 */
using System;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BRIBETEC.UI
{
    public class ButtonHelper : Disposable, ISelectable, IVisible
    {
        private GameObject _basePanel;
        public GameObject BasePanel { get { return _basePanel; } }

        private Text _txtName;
        private Outline _outlineName;
        private Image _imgNormal;
        private Image _imgHighlight;
        private Button _button;

        private bool _isGray;
        private bool _isSelected;

        /// <summary>
        /// Hex color strings. An empty selected color falls back to the unselected one, while an
        /// empty outline color means no outline in that state.
        /// </summary>
        private string _unselectedNameColor;
        private string _unselectedNameOutlineColor;
        private string _selectedNameColor;
        private string _selectedNameOutlineColor;
        private IconHelper _iconNormal;
        private IconHelper _imgRedPoint;
        /// <summary>
        /// Uses ColorTint with the normal image as target graphic. If no "normal" child exists, it
        /// falls back to an Image found by Search on the panel. The highlight starts hidden, so the
        /// button starts with the unselected look.
        /// </summary>
        public ButtonHelper(GameObject gameObject)
        {
            _basePanel = gameObject;
            _button = _basePanel.AddMissingComponent<Button>();
            _button.interactable = true;
            _button.transition = Selectable.Transition.ColorTint;

            _txtName = _basePanel.SearchIncludeChildren<Text>("Text");

            _imgNormal = _basePanel.SearchIncludeChildren<Image>("normal");
            if (!_imgNormal)
            {
                _imgNormal = _basePanel.Search<Image>();
            }
            _imgHighlight = _basePanel.SearchIncludeChildren<Image>("hightLight");

            if (_imgNormal)
            {
                _imgNormal.raycastTarget = true;
                _button.targetGraphic = _imgNormal;
            }

            if (_imgHighlight)
            {
                _imgHighlight.raycastTarget = true;
                _imgHighlight.SetActive(false);
            }

            _isGray = false;
        }

        /// <summary>
        /// Does nothing, and leaves _isSelected unchanged, unless both images were found. Otherwise
        /// it swaps to the highlight image and recolors the label.
        /// </summary>
        public void Selected()
        {
            if (!_imgNormal || !_imgHighlight) return;

            _isSelected = true;
            _imgNormal.SetActive(false);
            _imgHighlight.SetActive(true);
            UpdateColor();
        }

        /// <summary>
        /// Mirror of Selected, with the same requirement that both images exist.
        /// </summary>
        public void UnSelected()
        {
            if (!_imgNormal || !_imgHighlight) return;

            _isSelected = false;
            _imgNormal.SetActive(true);
            _imgHighlight.SetActive(false);

            UpdateColor();
        }

        /// <summary>
        /// Replaces only the unselected label color; the outline and selected colors keep their
        /// earlier values.
        /// </summary>
        public void SetColor(Color unselectedColor)
        {
            _unselectedNameColor = ColorUtil.ToHexString(unselectedColor);
            UpdateColor();
        }

        /// <summary>
        /// Replaces all four colors at once, so omitted arguments clear any earlier values.
        /// </summary>
        public void SetColor(string unselectedColor, string unselectedOutline = "", string selectedColor = "", string selectedOutline = "")
        {
            _unselectedNameColor = unselectedColor;
            _unselectedNameOutlineColor = unselectedOutline;
            _selectedNameColor = selectedColor;
            _selectedNameOutlineColor = selectedOutline;
            UpdateColor();
        }

        /// <summary>
        /// Picks the label color for the current state, then decides on the outline. When selected
        /// with selectedColor empty and unselectedColor set, the unselected color is used. When
        /// selected with selectedOutline empty, any existing Outline is hidden even if
        /// unselectedOutline is set. The Outline is added on first need with a (1, -1) offset and
        /// is afterwards only recolored and toggled.
        /// </summary>
        private void UpdateColor()
        {
            if (_txtName)
            {
                string nameHexStr = _isSelected ? (!string.IsNullOrEmpty(_selectedNameColor) ? _selectedNameColor : _unselectedNameColor) : _unselectedNameColor;
                if (!string.IsNullOrEmpty(nameHexStr))
                {
                    _txtName.color = ColorUtil.HtmlColorToUnityColor(nameHexStr);
                }

                var isSetNameOutinlColor = (_isSelected && !string.IsNullOrEmpty(_selectedNameOutlineColor)) || (!_isSelected && !string.IsNullOrEmpty(_unselectedNameOutlineColor));
                if (isSetNameOutinlColor)
                {
                    if (_outlineName == null)
                    {
                        _outlineName = _txtName.gameObject.AddMissingComponent<Outline>();
                        _outlineName.effectDistance = new Vector2(1, -1);
                    }
                    nameHexStr = _isSelected ? _selectedNameOutlineColor : _unselectedNameOutlineColor;
                    _outlineName.effectColor = ColorUtil.HtmlColorToUnityColor(nameHexStr);
                }

                if (_outlineName != null)
                {
                    _outlineName.SetActive(isSetNameOutinlColor);
                }
            }
        }
        public void SetName(string name)
        {
            if (_txtName)
            {
                _txtName.text = name;
            }
        }

        public void SetNameSize(int size)
        {
            if (_txtName)
            {
                _txtName.fontSize = size;
            }
        }

        /// <summary>
        /// The IconHelper around the normal image is created on first use and then reused. Nothing
        /// happens when the button has no normal image.
        /// </summary>
        public void SetNormalIcon(string bundleName, string iconName = "", bool setNativeSize = false, Action callback = null)
        {
            if (_imgNormal)
            {
                if (_iconNormal == null)
                {
                    _iconNormal = new IconHelper(_imgNormal, true);
                }
                _iconNormal.SetIcon(bundleName, iconName, setNativeSize, callback);
            }
        }

        /// <summary>
        /// Builds the badge on the first call with visible true: a centre-anchored Image child
        /// placed at the normal image's size times posOffest and loaded with the common tip icon.
        /// The position is fixed at creation, so posOffest has no effect on later calls. Every call
        /// resizes the badge to a square of the normal image's width times scale, so a 100x80
        /// normal image with the defaults gives a 30x30 badge at (40, 32). A call with visible
        /// false before any badge exists does nothing.
        /// </summary>
        public void SetRedPointVisible(bool visible, float scale = 0.3f, float posOffest = 0.4f)
        {
            if (visible && _imgRedPoint == null)
            {
                var tipImage = new GameObject("redpoint");
                this._basePanel.AddChild(tipImage, true);
                var redpoint = tipImage.AddComponent<Image>();
                var pivot = new Vector2(0.5f, 0.5f);
                Util.SetPivot(redpoint, pivot);
                redpoint.rectTransform.anchorMin = pivot;
                redpoint.rectTransform.anchorMax = pivot;
                redpoint.rectTransform.anchoredPosition = _imgNormal.rectTransform.sizeDelta * posOffest;
                _imgRedPoint = new IconHelper(redpoint, false);
                _imgRedPoint.SetIcon("ui/common", "tipicon", true, null);
            }

            if (_imgRedPoint != null)
            {
                _imgRedPoint.SetVisible(visible);
                var size = new Vector2(_imgNormal.rectTransform.sizeDelta.x * scale, _imgNormal.rectTransform.sizeDelta.x * scale);
                _imgRedPoint.GetIconImage().rectTransform.sizeDelta = size;
            }
        }

        /// <summary>
        /// The wrapper lambda ignores the argument SetClickFunc passes and calls func with none.
        /// </summary>
        public void SetClickEvent(UnityAction func)
        {
            _button.SetClickFunc(obj =>
            {
                func();
            });
        }

        /// <summary>
        /// Returns early when the gray state is unchanged, so isEnabledWithGray has no effect on
        /// such a call. With isEnabledWithGray, graying disables the Button component and
        /// un-graying enables it again.
        /// </summary>
        public void SetGray(bool isGray = true, bool isEnabledWithGray = false)
        {
            if (_isGray == isGray) return;

            _isGray = isGray;
            _button.SetGray(_isGray);

            if (isEnabledWithGray)
            {
                SetEnabled(!isGray);
            }
        }

        /// <summary>
        /// Toggles the Button component itself rather than its interactable flag.
        /// </summary>
        public void SetEnabled(bool isEnabled)
        {
            _button.enabled = isEnabled;
        }

        /// <summary>
        /// Shows or hides the whole panel, which is what the Visibled list helpers call.
        /// </summary>
        public void SetVisible(bool visible)
        {
            _basePanel.SetActive(visible);
        }

        public UIButton GetEffect()
        {
            return UIButton.Get(_button.gameObject);
        }
        /// <summary>
        /// Disposes both icon helpers if they were created and clears the stored references.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            _basePanel = null;

            _imgNormal = null;
            _imgHighlight = null;
            _txtName = null;
            _button = null;

            if (_iconNormal != null) _iconNormal.Dispose();
            _iconNormal = null;
            if (_imgRedPoint != null) _imgRedPoint.Dispose();
            _imgRedPoint = null;
        }
    }
}
