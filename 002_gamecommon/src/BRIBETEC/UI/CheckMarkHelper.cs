/*
 * Turns a GameObject into a checkbox: clicks on its root Image flip an on/off flag, show or hide
 * the "checkmark" image to match and report the new value to an optional callback. Setting IsOn
 * from code updates the mark but does not call the callback.
 */
using System;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace BRIBETEC.UI
{
    public class CheckMarkHelper : Disposable
    {
        private GameObject _gameObject;
        private Image _imgCheckMark;
        private Text _txtCheckMarkInfo;

        private bool _isOn;
        /// <summary>
        /// Raycasting is enabled on the root Image so that it receives the clicks. _isOn starts
        /// false, but the checkmark image keeps its prefab active state until IsOn is first
        /// assigned.
        /// </summary>
        public CheckMarkHelper(GameObject gameObject, Action<bool> onValueChange = null)
        {
            _gameObject = gameObject;
            var imgCheckMark = gameObject.Search<Image>();
            imgCheckMark.RaycastEnabled();

            _imgCheckMark = gameObject.Search<Image>("checkmark");

            var textTransform = gameObject.Search("Text");
            if (textTransform)
            {
                _txtCheckMarkInfo = textTransform.Search<Text>();
            }

            imgCheckMark.SetClickFunc(go =>
            {
                this.IsOn = !_isOn;
                if (onValueChange != null)
                    onValueChange(this.IsOn);
            });

            _isOn = false;
        }

        public bool IsOn
        {
            get { return _isOn; }
            set
            {
                _isOn = value;
                _imgCheckMark.SetActive(_isOn);
            }
        }

        /// <summary>
        /// Requires a "Text" child to have been found at construction.
        /// </summary>
        public void SetCheckMarkInfo(string info)
        {
            _txtCheckMarkInfo.text = info;
        }

        public void SetVisible(bool visible)
        {
            _gameObject.SetActive(visible);
        }
        protected override void OnDispose()
        {
            base.OnDispose();
            _imgCheckMark = null;
            _txtCheckMarkInfo = null;
        }
    }
}
