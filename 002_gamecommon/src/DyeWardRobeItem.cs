/*
 * One wardrobe slot: a selection toggle plus a role preview that shows a saved dye. SetData
 * enables and ungreys the toggle and shows the preview, creating the preview model on first use.
 * ResetData greys and disables the toggle and hides the preview. WeaponID gives the dye's weapon
 * model id, or -1 when the slot is empty.
 */
using System;
using UnityEngine;
using game_common.net_msg;
using UnityEngine.UI;

public  class DyeWardRobeItem  {

    public GameObject gameObject;   
    /// <summary>
    /// Index is 1-based, as given by the owning wardrobe, and it is the value passed on to the dye
    /// model.
    /// </summary>
    public int Index;
    public Toggle btnTog;

    DyeRoleDisplay _roleDisplay;

    DyeInfo data = null;
   

    public DyeWardRobeItem(GameObject _gameObject, int _index)
    {      
        gameObject = _gameObject;  
        Index = _index;
        btnTog = GetComponent<Toggle>("btnSele");
                
        _roleDisplay = new DyeRoleDisplay(GetGameObject("roleDisplay"));
      
    }

    public void SetData(DyeInfo data)
    {
        _roleDisplay.go.SetActive(true);

        this.data = data;       
        UGUITools.SetGray(btnTog.gameObject, false);
        btnTog.enabled = true;

        int weaponTempleteId = 0;
        if (data != null && data.dye != null)
        {
            weaponTempleteId = data.dye.weapon_model_id;
        }

        // The preview model is created only once, and later calls only run OnShowChange. So the
        // weapon model id reaches ReAddModel only on the first SetData.
        if (_roleDisplay._uiModel == null)
        {
            _roleDisplay.ReAddModel(null, 600, 450, Vector3.zero, true, 1.3f, OnShowChange, weaponTempleteId);
        }
        else
        {
            OnShowChange();
        }
    }

    public int WeaponID
    {
        get
        {
            if (data != null && data.dye != null)
            {
                return data.dye.weapon_model_id;
            }
            return -1;
        }
    }


    public void OnShowChange()
    {

    }

    void LoadColorCallBackChangeRole()
    {
    }


    public void ResetData()
    {
        data = null;
        UGUITools.SetGray(btnTog.gameObject, true);
        btnTog.enabled = false;
        _roleDisplay.go.SetActive(false);
    }

    public void Clear()
    {
        data = null;
        _roleDisplay.Clear();
    }


    public void Dispose()
    {
        data = null;
        _roleDisplay.Dispose();
    }

    protected GameObject GetGameObject(string path)
    {
        Transform trans = gameObject.transform.FindChild(path);
        return (null == trans) ? null : trans.gameObject;
    }

    protected T GetComponent<T>(string path) where T : MonoBehaviour
    {
        Transform trans = gameObject.transform.FindChild(path);
        T component = trans.GetComponent<T>();
        return component;
    }
}
