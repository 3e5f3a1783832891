/*
 * Binds one pet slot GameObject. The constructor finds the "item0" Toggle, an optional "bg" mask
 * and a "petDisplay" child wrapped in a DyeRoleDisplay, then turns the toggle off. Clicks on the
 * toggle report this item through clickBack. A mask click first turns the toggle on and reports
 * the same way, but only if the toggle was off; CheckMaskClick then hides the mask on the selected
 * slot. ResetData greys the slot and hides the display, Clear releases the display's model, and
 * Dispose also drops clickBack.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class DyePetItem {
    public GameObject imgMask;
    public GameObject gameObject;
    public int Index;
    public Toggle btnTog;
    public Action<DyePetItem> clickBack;
    private DyeRoleDisplay _dyePetDisplay;
    private game_common.net_msg.DyeInfo data;
    private int selIndex;

    public DyePetItem(GameObject _gameObject, int _index) {
        gameObject = _gameObject;
        Index = _index;
        btnTog = this.GetComponent<Toggle>("item0");
        imgMask = GetGameObject("bg");
        _dyePetDisplay = new DyeRoleDisplay(GetGameObject("petDisplay"));
        btnTog.isOn = false;
        UIEventListener.Get(btnTog.gameObject)._onClick = OnCLick;
        if (imgMask != null)
            UIEventListener.Get(imgMask)._onClick = OnThisCLick;
    }

    private void OnThisCLick(GameObject go) {
        if (!btnTog.isOn) {
            btnTog.isOn = true;
            // Passing null is fine here because OnCLick never reads its argument.
            OnCLick(null);
        }
    }
    public void CheckMaskClick() {
        imgMask.gameObject.SetActive(!btnTog.isOn);
    }

    private void OnCLick(GameObject go) {
        if (clickBack != null) {
            clickBack(this);
        }
    }

    public void SetData(PetSyncRecord syncData, int _selIndex = 0) {
    }

    private void SetModel(PetSyncRecord data) {
    }

    public void ResetData() {
        data = null;
        UGUITools.SetGray(btnTog.gameObject, true);
        _dyePetDisplay.go.SetActive(false);
    }

    public void Clear() {
        data = null;
        _dyePetDisplay.Clear();
    }

    public void Dispose() {
        data = null;
        _dyePetDisplay.Dispose();
        clickBack = null;
    }

    protected GameObject GetGameObject(string path) {
        Transform child = gameObject.transform.FindChild(path);
        if (null == child) return null;
        return child.gameObject;
    }

    protected T GetComponent<T>(string path) where T : MonoBehaviour {
        Transform child = gameObject.transform.FindChild(path);
        T cfds = child.GetComponent<T>();
        return cfds;
    }
}
