/*
 * Shows a popup list of buttons, one per current SealDemonModel entry whose ShowType is 1, placed
 * at a point sent with the OnShowSealDemo event. Each button sends the player to that entry's map.
 * The constructor hides the root, caches the child widgets and subscribes RenderData to the event,
 * and Dispose removes that subscription. RenderData reuses pooled buttons and clones the hidden
 * template only when the pool is short. A click on the background mask or on any button hides the
 * popup.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DailyActivityBtns
{
    public GameObject gameObject;
    private Image imgBt;

    private GameObject grid;
    private GameObject gridItem;
    /// <summary>
    /// Pool of buttons cloned from gridItem. It only grows: entries past the ones in use are
    /// hidden, not destroyed.
    /// </summary>
    private List<UIButton> btnsList;
    private GameObject mask;

    private GameObject ConSele;

    private Image ImgJianTou;
    private RectTransform ConSeleRect;

    public DailyActivityBtns(GameObject go)
    {
        gameObject = go;
        gameObject.SetActive(false);
        btnsList = new List<UIButton>();

        Init();
        EventManager.Regist(EventEnum.OnShowSealDemo, RenderData);
    }

    private void Init()
    {
        imgBt = UGUITools.GetComponent<Image>(gameObject, "ConSele/ImgBg");
        ImgJianTou = UGUITools.GetComponent<Image>(gameObject, "ConSele/ImgJianTou");
        ConSele = UGUITools.Find(gameObject, "ConSele");
        ConSeleRect = UGUITools.GetComponent<RectTransform>(gameObject, "ConSele");
        grid = UGUITools.Find(gameObject, "ConSele/BtnsGrid");
        gridItem = UGUITools.Find(gameObject, "ConSele/BtnsGrid/item");
        // The template stays hidden so it never shows as an extra row; each clone is activated on
        // its own.
        gridItem.SetActive(false);
        UGUITools.GetComponent<Text>(gridItem.gameObject, "Text").color = GlobalDefine.Normal_ACTVITY_Color;
        mask = UGUITools.Find(gameObject, "ImgBg");
        UIEventListener.Get(mask)._onClick = OnThisClick;
    }

    void OnThisClick(GameObject go)
    {
        VisibleUI(false);
    }

    private void VisibleUI(bool isShow)
    {
        gameObject.SetActive(isShow);
    }
    public void RenderData(object obj)
    {
        gameObject.SetActive(true);
        // The event payload must be a boxed Vector3, or this cast throws.
        Vector3 pos = (Vector3)obj;

        int dataIndex = 0;
        List<ConfigSealdemon> demos = ModelManager.Get<SealDemonModel>().GetCurSealDemo();
        foreach (var item in demos)
        {
            if (item.ShowType != 1)
                continue;
            UIButton btn = null;
            // Entries with ID 12 are skipped without using a pool slot, so dataIndex counts only
            // the buttons that are shown.
            if (item.ID != 12)
            {
                if (dataIndex < btnsList.Count)
                {
                    btn = btnsList[dataIndex];
                    btn.gameObject.SetActive(true);
                }
                else
                {
                    GameObject go = UGUITools.AddChild(grid, gridItem);
                    btn = go.AddComponent<UIButton>();
                    btn.gameObject.SetActive(true);
                    btnsList.Add(btn);
                }
                Text text = UGUITools.GetComponent<Text>(btn.gameObject, "Text");
                text.text = item.ShowDesc;
                UIEventListener idLister = UIEventListener.Get(btn.gameObject);
                // The map id is stored on the listener and read back by OnBtnItemClick, so a
                // reused button always carries its current entry's map.
                idLister._param = item.MapId;
                idLister._onClick = OnBtnItemClick;
                dataIndex++;
            }
            
        }
        for (int i = dataIndex; i < btnsList.Count; i++)
        {
            btnsList[i].gameObject.SetActive(false);
        }
        // The background grows by 81 units per shown button plus 17; for example, 3 buttons give
        // 260.
        UIUtil.SetHeight(imgBt.rectTransform, 81 * dataIndex + 17);
        ConSele.transform.position = pos;
        ConSele.transform.position -= new Vector3(0.5f,0,0);
        var buttonHeight = UIUtil.Height(imgBt.rectTransform);
        // When the background height exceeds UI_HEIGHT/2 plus the panel's y, the panel's y is set
        // to height minus UI_HEIGHT/2. For example, with UI_HEIGHT 720 and height 422, a panel at
        // y -100 (422 > 260) is moved to y 62.
        if (buttonHeight > GlobalDefine.UI_HEIGHT / 2f + ConSele.transform.position.y)
        {
            UIUtil.SetY(ConSeleRect, buttonHeight - GlobalDefine.UI_HEIGHT / 2f);
        }
        ImgJianTou.transform.position = pos;
        ImgJianTou.transform.position -= new Vector3(0.5f, 0, 0);
    }

    void OnBtnItemClick(GameObject go)
    {
        UIEventListener idLister = UIEventListener.Get(go);
        object data = idLister._param;
        // The stored parameter is a boxed int map id.
        int mapId = (int)data;
        // Transfers only when a scene is loaded and it differs from the target; otherwise a tip is
        // shown, including when there is no current scene. The daily activities window is hidden
        // from PassPlayer's callback.
        if (SceneControl.CurScene != null && SceneControl.CurScene.SceneId != mapId)
        {
            SceneModel sceneModel = ModelManager.Get<SceneModel>();
            sceneModel.PassPlayer(mapId, Vector3.zero, () =>
            {
                UIManager.Instance.HideWnd<WndDailyActivites>();
            });
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000380));
        }
        
        // Hides the popup in both branches.
        VisibleUI(false);
    }

    public void Dispose()
    {
        // Removes the subscription made in the constructor; without it the event keeps calling
        // RenderData on this instance.
        EventManager.UnRegist(EventEnum.OnShowSealDemo, RenderData);
    }
}
