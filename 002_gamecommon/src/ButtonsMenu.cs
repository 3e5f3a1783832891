/*
 * Builds a vertical menu of buttons from a loaded prefab and sends each button's click to the
 * callback at the same list index. Create constructs the menu and calls Init. Init loads the
 * prefab asynchronously, clones its template button once per name and tags every clone with its
 * index. Dispose sets a flag that the load callback checks, so a menu disposed before loading
 * finishes never instantiates anything.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 类按钮菜单
/// </summary>
public class ButtonsMenu   {
    private const float Y_OFFSET = 0.0f;
    private const float PER_HEIGHT = 60.0f;
    private GameObject _go;
    private List<Action<int>> _callbackList;
    private bool _isDispose = false;

    public static ButtonsMenu Create(float yOffset, float btnWidth,List<string>nameList, List<Action<int>> callbackList)
    {
        ButtonsMenu obj = new ButtonsMenu();
        obj.Init(yOffset, btnWidth,nameList, callbackList);
        return obj;
    }

    public void Init(float yBegin,float btnWidth , List<string> nameList, List<Action<int>> callbackList)
    {
        this._callbackList = callbackList;
        // The load callback may run after Dispose; the flag check stops it from creating an object
        // that nothing would later destroy.
        ResourceManager.LoadAsset("prefab/ui/buttonsmenu", (o, path) => {
            if (_isDispose)
            {
                return;
            }
            GameObject go = UnityEngine.Object.Instantiate(o) as GameObject;
            this._go = go;

            if (null == go)
            {
                Log.LogError("null == go");
                return;
            }
            Transform parentTrans = go.transform;
            GameObject btnObj = go.transform.FindChild("btn").gameObject;
            Image btnImg = btnObj.GetComponent<Image>();
            btnImg.rectTransform.sizeDelta = new Vector2(btnWidth, 60.0f);

            for (int i = 0; i < nameList.Count; ++i)
            {
                // Rows step up by PER_HEIGHT from yBegin: with yBegin 0, the third button (i = 2)
                // sits at y = 120.
                float y = yBegin + PER_HEIGHT * i;
                GameObject childBtnObj = UnityEngine.Object.Instantiate(btnObj);
                RectTransform trans = childBtnObj.GetComponent<RectTransform>();
                trans.SetParent(parentTrans,false);
                trans.anchoredPosition = new Vector2(0.0f, y);
                childBtnObj.SetActive(true);

                UIEventListener listener = UIEventListener.Get(childBtnObj);
                listener._param = i;
                listener._onClick = OnClick;

            }

        });
    }

    private void OnClick(GameObject go)
    {
        UIEventListener listener = UIEventListener.Get(go);
        int clickIndex = (int)listener._param;
        // A name without a matching callback does nothing when clicked, and each callback receives
        // its own index.
        if(null != _callbackList && clickIndex < _callbackList.Count)
        {
            _callbackList[clickIndex](clickIndex);
        }
    }

    public void Dispose()
    {
        this._isDispose = true;
        if(null != _go)
        {
            UnityEngine.Object.Destroy(_go);
        }
    }
}
