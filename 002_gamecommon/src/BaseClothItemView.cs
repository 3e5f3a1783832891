/*
 * Wraps one clothing list cell in a prefab. On construction it finds the cell's child images and
 * name text by path, hides the selection, red-point and equipped markers, and sends clicks on the
 * root object to clickCallback with the view itself as the argument. Select toggles only the
 * selection frame. Subclasses can override InitView and ClickHandler to extend setup and click
 * handling.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class BaseClothItemView
{
        protected GameObject _gameObject;
        protected Image _imgBg;
        protected Image _imgIcon;
        protected Image _imgSelect;
        protected Image _imgBlack;
        protected Image _imgRedPoint;
        protected Image _imgEquip;
        protected Text _txtName;
        protected bool _unlock = false;
        public Action<BaseClothItemView> clickCallback;

        public BaseClothItemView(GameObject gameObject)
        {
                _gameObject = gameObject;
                // InitView is virtual and runs from the base constructor, so a subclass override
                // executes before the subclass's own constructor body and must not depend on
                // fields that body sets.
                InitView();
        }

        protected virtual void InitView()
        {
                _imgBg = GetComponent<Image>("imgBg");
                _imgIcon = GetComponent<Image>("imgIcon");
                _imgSelect = GetComponent<Image>("imgSelect");
                _imgBlack = GetComponent<Image>("imgBlack");
                _imgRedPoint = GetComponent<Image>("redPoint");
                _imgEquip = GetComponent<Image>("imgEquip");
                if (_imgRedPoint != null) {
                        _imgRedPoint.gameObject.SetActive(false);
                }
                _txtName = GetComponent<Text>("txtName");
                if (_imgSelect != null) {
                        _imgSelect.gameObject.SetActive(false);
                }

                if (_imgEquip != null) {
                        _imgEquip.gameObject.SetActive(false);
                }

                // Assigning _onClick replaces any click handler already stored on this object's
                // listener.
                UIEventListener.Get(_gameObject)._onClick = ClickHandler;
        }

        protected virtual void ClickHandler(GameObject go)
        {
                if (clickCallback != null) {
                        clickCallback(this);
                }
        }

        public void Select(bool value)
        {
                // Select does nothing when the cell has no selection image.
                if (_imgSelect != null) {
                        _imgSelect.gameObject.SetActive(value);
                }
        }

        // private

        T GetComponent<T>(string path) where T : Component
        {
                return UGUITools.GetComponent<T>(_gameObject, path);
        }
        GameObject GetGameObject(string path)
        {
                return UGUITools.Find(_gameObject, path);
        }
}
