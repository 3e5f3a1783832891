/*
 * Base view for one fashion list entry. The constructor finds the item-cell prefab, the selection
 * and equipped markers, the red point, the name and the description under the entry, hides the
 * markers, and sends root clicks to ClickHandler. A click selects the entry and then reports it
 * through clickCallback. Subclasses fill in the content and override SetGray, which the embedded
 * TemplateItemCell triggers through its onLoaded callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class BaseFashionItemView
{
        protected GameObject _gameObject;
        protected GameObject _itemCellGo;
        protected Image _imgSelect;
        protected Image _imgHadEquip;
        protected Image _imgRedPoint;
        protected Text _txtName;
        protected Text _txtDes;
        protected TemplateItemCell _cell;
        protected GameObject _containerGameObject;
        public Action<BaseFashionItemView> clickCallback;


        public BaseFashionItemView(GameObject gameObject)
        {
                _gameObject = gameObject;
                InitView();
        }

        protected virtual void InitView()
        {
                _containerGameObject = GetGameObject("container");
                _itemCellGo = GetGameObject("container/CommonItemCell");
                _cell = new TemplateItemCell();
                _cell.go = _itemCellGo;
                // Graying is hooked to the cell's load callback, so a subclass's SetGray runs
                // again when the cell reports that it has loaded, not only when the view is first
                // drawn.
                _cell.onLoaded = () =>
                {
                        SetGray();
                };
                _imgSelect = GetComponent<Image>("container/imgSelect");
                _imgHadEquip = GetComponent<Image>("container/imgHadEquip");
                _imgRedPoint = GetComponent<Image>("imgRedPoint"); //is not child of asset
                _txtName = GetComponent<Text>("container/txtName");
                _txtDes = GetComponent<Text>("container/txtDes");

                // These three lookups are used without null checks, so the prefab must contain
                // every one of these nodes or construction throws a NullReferenceException.
                _imgSelect.gameObject.SetActive(false);
                _imgHadEquip.gameObject.SetActive(false);
                _imgRedPoint.gameObject.SetActive(false);

                UIEventListener.Get(_gameObject)._onClick = ClickHandler;
        }

        protected virtual void SetGray()
        {

        }


        protected virtual void ClickHandler(GameObject go)
        {
                // The entry marks itself selected before the callback runs, so the selection frame
                // is shown even when no callback is set.
                Select(true);
                if (clickCallback != null) {
                        clickCallback(this);
                }
        }
        public void Select(bool value)
        {
                // The guards let Select be called on an entry whose object or selection image is
                // missing.
                if (_gameObject == null || _imgSelect == null) {
                        return;
                }
                _imgSelect.gameObject.SetActive(value);
        }

        protected T GetComponent<T>(string path) where T : Component
        {
                return UGUITools.GetComponent<T>(_gameObject, path);
        }


        protected GameObject GetGameObject(string path)
        {
                return UGUITools.Find(_gameObject, path);
        }

}
