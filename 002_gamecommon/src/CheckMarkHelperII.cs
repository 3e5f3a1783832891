/*
 * Wraps a toggle-like GameObject so its checkmark can be switched at runtime. The constructor
 * finds the root Image, the child checkmark image and an optional Text child, and makes the root
 * Image clickable. A click does not change the state itself: it passes the negated IsOn to the
 * callback, and the checkmark only changes when the caller assigns IsOn, which shows or hides the
 * checkmark image.
 */
using UnityEngine;
using UnityEngine.UI;

using System;

using BRIBETEC.Base;
using BRIBETEC.Base.Utils;

/********************************************************************
    描述：checkMark的辅助类，通过一些函数，让checkMark可以在运行时
        切换选中状态
*********************************************************************/
public class CheckMarkHelperII : Disposable
{
    GameObject _gameObject;

    Image _imgCheckMark;
    Text _txtCheckMarkInfo;

    bool _isOn;
    public CheckMarkHelperII(GameObject gameObject, System.Action<bool> onValueChange = null)
    {
        _gameObject = gameObject;

        var image = gameObject.Search<Image>();
        image.RaycastEnabled(true);

        _imgCheckMark = gameObject.Search<Image>("checkmark");
        
        var txtGameobject = gameObject.Search("Text");
        // _txtCheckMarkInfo stays null when there is no child named Text.
        if (txtGameobject)
        {
            _txtCheckMarkInfo = txtGameobject.Search<Text>();
        }    

        image.SetClickFunc(go =>
        {
            if (onValueChange != null)
            {
                onValueChange(!IsOn);
            }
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
