/*
 * Wardrobe panel with two saved dye entries (left1 and left2, indices 1 and 2). Its delete and
 * replace buttons act on whichever entry's toggle is on. The entries are filled when the
 * RefuseWardRobe event delivers a ClosetInfo: closet entries map to list slots in order, and any
 * slot past the closet's count is reset to its grey, disabled state. The handler is registered in
 * the constructor, so Dispose has to be called to unregister it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using game_common.net_msg;

public  class  DyeWardRobe
{
    public GameObject gameObject;
    UIButton btnDel;
    UIButton btnReplace;
    Text lblDesc;

    GameObject item;
    GameObject itemGrid;
    List<DyeWardRobeItem> list = new List<DyeWardRobeItem>();
   
    public DyeWardRobe(GameObject _gameObject)
    {
        gameObject = _gameObject;
        btnDel = GetGameObject("btnDelete").AddComponent<UIButton>();
        btnReplace = GetGameObject("btnReplace").AddComponent<UIButton>();
        lblDesc = GetComponent<Text>("lblDesc");
        itemGrid = GetGameObject("conList");


        item = GetGameObject("conList/left1");
        list.Add(new DyeWardRobeItem(item, 1));

        list.Add(new DyeWardRobeItem(GetGameObject("conList/left2"), 2));

        lblDesc.text = LanguageManager.GetWord(33016);
        btnDel._onClick = OnDelClick;
        btnReplace._onClick = OnReplaceClick;
        // The handler is registered here and removed in Dispose.
        EventManager.Regist(EventEnum.RefuseWardRobe, RefuseWardRobeHander);
        
      
    }

    public void OnShow()
    {
        for (int i = 0; i < list.Count; i++)
        {
            list[i].ResetData();
        }
    }

    public void OnShowChange()
    {      
    }

    /// <summary>
    /// Returns the 1-based Index of the first entry whose toggle is on, or -1 when none is
    /// selected.
    /// </summary>
    int GetSelectIndex()
    {
        foreach (DyeWardRobeItem item in list)
        {
            if (item.btnTog.isOn)
            {
                return item.Index;
            }
        }
        return -1;
    }

    DyeWardRobeItem GetSelectRobeItem()
    {
        foreach (DyeWardRobeItem item in list)
        {
            if (item.btnTog.isOn)
            {
                return item;
            }
        }
        return null;
    }


    void OnDelClick(GameObject go)
    {
       // With no entry selected, -1 is sent to the model.
       ModelManager.Get<DyeModel>().DelOldDye(this.GetSelectIndex());
    }

    void OnReplaceClick(GameObject go)
    {
        DyeWardRobeItem robeItem = this.GetSelectRobeItem();
        if (robeItem != null)
        {
            // Replacing is allowed only when the entry's weapon model id equals the player's
            // current weaponId; an empty entry reports -1 here.
            if (null != RoleControl.SelfData && robeItem.WeaponID == RoleControl.SelfData.weaponId)//装备替换限制
            {
                ModelManager.Get<DyeModel>().ReplaceOldDye(robeItem.Index);
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000596));
            }
        }
    }

    void RefuseWardRobeHander(object obj)
    {
        ClosetInfo closetInfo = obj as ClosetInfo;
        int i = 0;
        // Closet entries beyond the two slots are ignored. i ends at the closet count, so, for
        // example, one closet entry sets slot 0 and the second loop resets slot 1.
        for (i = 0; i < closetInfo.closet.Count; i++)
        {
            if (list.Count > i)
            {
                list[i].SetData(closetInfo.closet[i]);
            }
        }
        for (; i < list.Count; i++)
        {
            list[i].ResetData();
        }
    }

    public void Clear()
    {
       for (int i = 0; i < list.Count; i++)
        {
            list[i].Clear();
        }
    }

    public void Dispose()
    {  
        EventManager.UnRegist(EventEnum.RefuseWardRobe, RefuseWardRobeHander);
        for (int i = 0; i < list.Count; i++)
        {
            list[i].Dispose();
        }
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
