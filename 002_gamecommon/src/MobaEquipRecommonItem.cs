/*
 * Drives one recommended-equipment cell in the arena fight window. SetEquipItem shows and greys
 * the cell by the player's money, then shows or loads the buyable effect. Show sets visibility and
 * can start the guide effect, and clicks reach the _onClick handler only once a template is set.
 * Three effects (click, buyable, guide) load asynchronously through the fight window's AddEffect.
 * Each has its own loading flag, so a second request during a load is dropped. Dispose destroys
 * whichever effects have arrived.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class MobaEquipRecommonItem : TemplateItemCell
{

    public string pathName = "item1";
    /// <summary>
    /// Caller's visibility wish from Show; SetEquipItem activates the cell only when both this and
    /// isCanBuy hold.
    /// </summary>
    private bool isShow = true;
    private bool isCanBuy;
    private Text txtname;
    private Text txtdesc;
    private GameObject cliclEffect;
    bool isLoading = false;
    private GameObject guideEffect;
    bool isLoadingGuildeEffect = false;
    protected override void Init()
    {
        base.Init();
        txtname = UGUITools.GetComponent<Text>(cfd, "txtname");
        txtdesc = UGUITools.GetComponent<Text>(cfd, "desc");

    }

    bool isFlying = false;
    bool isLoadingFly = false;
    protected override void OnClick(GameObject go)
    {
        if (null == go)
        {
            Log.LogError("null == go");
            return;
        }

        // Clicks on a cell with no template are ignored without any message.
        if (template == null)
        {
            return;
        }

        if (_onClick != null)
        {
            _onClick(this);
        }
    }

    public void SetEquipItem(int _id, int moneyInt)
    {
        templateId = _id;
        // Fixed buy threshold: moneyInt 9999 makes isCanBuy false, so the cell is hidden and
        // greyed. 10000 or more shows it in full colour, if isShow allows.
        int conditionMoney = 10000;
        txtname.text = string.Empty;
        txtdesc.text = string.Empty;

        isCanBuy = moneyInt >= conditionMoney;

        go.SetActive(isCanBuy && isShow);
        UGUITools.SetGray(go, !isCanBuy);

        // Runs after isCanBuy is updated so the buyable effect follows the new state.
        ShowCanGetEffect();
    }

    public void LoadClickEffect(string paretnStr = "item1")
    {
        System.Action<GameObject> callBack = null;
        // A pending load returns early; isLoading is cleared only in the arrival callback.
        if (isLoading) return;
        if (cliclEffect == null)
        {
            isLoading = true;
            WndMobaFight moba = ViewManager.Get<WndMobaFight>();
            string resPath = "sfx/prefabs/ui_zhuangbeigoumai";
            string parentPath = "Top_Left/BtnGroup/Group/" + paretnStr;
            Vector2 pos = new Vector2(15, -40);
            if (callBack == null)
            {
                callBack = delegate (GameObject go)
                {
                    cliclEffect = go;
                    // The click effect arrives hidden, scaled by 500 on x and y and centred on its
                    // parent.
                    cliclEffect.SetActive(false);
                    cliclEffect.transform.localScale = new Vector3(500, 500, 1);
                    cliclEffect.transform.localPosition = Vector3.zero;
                    isLoading = false;
                };
            }
            moba.AddEffect(resPath, parentPath, pos, callBack);
        }


    }

    private void ShowGuideEffect()
    {
        System.Action<GameObject> callBack = null;
        // Unlike the other two loaders, this one parents the effect under the cell's own object
        // name. Its loading flag is not cleared on arrival, so the effect loads at most once until
        // Dispose resets the flag.
        if (guideEffect == null && !isLoadingGuildeEffect)
        {
            isLoadingGuildeEffect = true;
            WndMobaFight moba = ViewManager.Get<WndMobaFight>();
            string resPath = "sfx/prefabs/ui_shouzhidianji";
            string parentPath = "Top_Left/BtnGroup/Group/" + go.name;
            
            Vector2 pos = new Vector2(0, 0);
            if (callBack == null)
            {
                callBack = delegate (GameObject _go)
                {
                    guideEffect = _go;
                };
            }
            moba.AddEffect(resPath, parentPath, pos, callBack);
        }
    }

    public void Show(bool show,bool show2)
    {
     

        isShow = show;
        

        // Unlike SetEquipItem, this ignores isCanBuy, so it can show a cell that the money check
        // hid.
        if (go.activeSelf != isShow)
        {
            go.SetActive(isShow);
        }

        if (show2)
        {
            ShowGuideEffect();
        }
    }

    void ShowCanGetEffect()
    {
        // Once the buyable effect exists it is only toggled to isCanBuy. Before that it is loaded
        // only when buyable, parented under the cell's own object name.
        if (canGetEffect != null)
        {
            canGetEffect.SetActive(isCanBuy);
        }
        else
        {
            if (isCanBuy && go != null)
            {
                LoadCanGetClickEffect(go.name);
            }
        }
    }

    private GameObject canGetEffect;
    bool iscanGetEffectLoading = false;
    /// <summary>
    /// 显示可以购买时候的招牌特效
    /// </summary>
    public void LoadCanGetClickEffect(string paretnStr = "item1")
    {
        System.Action<GameObject> callBack = null;
        if (iscanGetEffectLoading) return;
        if (canGetEffect == null)
        {
            iscanGetEffectLoading = true;
            WndMobaFight moba = ViewManager.Get<WndMobaFight>();
            string resPath = "sfx/prefabs/ui_zhuangbeikegoumai";
            string parentPath = "Top_Left/BtnGroup/Group/" + paretnStr;
            Vector2 pos = new Vector2(15, -40);
            if (callBack == null)
            {
                callBack = delegate (GameObject go)
                {
                    canGetEffect = go;
                    // Reads isCanBuy when the effect arrives, not when it was requested, so a
                    // money change during loading is still honoured.
                    canGetEffect.SetActive(isCanBuy);
                    canGetEffect.transform.localScale = new Vector3(1, 1, 1);
                    canGetEffect.transform.localPosition = Vector3.zero;
                    iscanGetEffectLoading = false;
                };
            }
            moba.AddEffect(resPath, parentPath, pos, callBack);
        }
    }
    public void Dispose()
    {
        base.Dispose();
        // Each effect is destroyed and its field nulled so a later call loads it again. Only the
        // guide flag is reset here, because the other loading flags clear themselves in their
        // callbacks.
        if (cliclEffect != null)
        {
            GameObject.Destroy(cliclEffect);
            cliclEffect = null;
        }
        if (canGetEffect != null)
        {
            GameObject.Destroy(canGetEffect);
            canGetEffect = null;
        }
        if (guideEffect != null)
        {
            GameObject.Destroy(guideEffect);
            guideEffect = null;
            isLoadingGuildeEffect = false;

        }
    }
}
