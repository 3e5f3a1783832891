using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Input field that tells when it is being edited (_isInputing) and, once it has taken the
/// focus, runs the shared _callback, which the callers set on each tap to open the device's
/// own edit box.
/// </summary>
public class InputFieldII : InputField
{
    public static Action _callback;

    public bool _isInputing = false;

    private bool _callbackPending = false;

    public override void OnSelect(BaseEventData eventData)
    {
        base.OnSelect(eventData);
        _isInputing = true;
        // The tap handlers that set _callback run after the focus moves here, so the callback is
        // run on the next frame.
        _callbackPending = true;
    }

    public override void OnDeselect(BaseEventData eventData)
    {
        base.OnDeselect(eventData);
        _isInputing = false;
        _callbackPending = false;
    }

    void Update()
    {
        if (!_callbackPending)
        {
            return;
        }
        _callbackPending = false;
        if (_callback != null)
        {
            _callback();
        }
    }
}
