/*
 * Shows the pet's level page: level text, exp bar and three stat rows, of which only the second
 * row gets a value and a next-level gain. RefreshView reads the pet from _logicMain.petInfo and
 * combines the level config stat with a star-config percentage bonus. It then updates the exp bar
 * and both red dots. Events registered in OnVisible (bag changes and the player's own level
 * changes) only recompute the red dots. The buttons open the equipment select window or, once the
 * player reaches PetEquipOpenLvl, the pet equipment window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PetNewLevelUp : PetNewSubView
{
    Text _levelTxt;
    Image _expProgressImg;
    Text _expTxt;
    float _expImageWidth;
    GameObject _redPointButton;


    List<UnityEngine.UI.Text> _baseAttributesTxt = new List<UnityEngine.UI.Text>();
    List<UnityEngine.UI.Text> _upAttributesTxt = new List<UnityEngine.UI.Text>();

    List<UnityEngine.GameObject> _upAttributesGo = new List<UnityEngine.GameObject>();
    GameObject m_btnOpenEquipBag;
    GameObject m_objBagRedPoint;

    /// <summary>
    /// Event listeners are removed when the view is released, as well as when it becomes invisible.
    /// </summary>
    public override void OnDispose()
    {
        base.OnDispose();
        RemoveEvent();
    }
    public override void RefreshView()
    {
        base.RefreshView();
        PetClientStruct petInfo=_logicMain.petInfo;
        _levelTxt.text = petInfo.lv.ToString() + LanguageManager.GetWord(1000285);

        ConfigPetexpconfig curConfig = ConfigManager.GetConfig<ConfigPetexpconfig>(petInfo.lv);
        ConfigPetexpconfig nextConfig = ConfigManager.GetConfig<ConfigPetexpconfig>(petInfo.lv+1);


        // The star config id combines section and star; section 2 with star 5 gives 2005. The next
        // id comes from GetPetNextConfigId(1).
        int id = petInfo.section * 1000 + petInfo.star;
        int configId = _logicMain.GetPetNextConfigId(1);
        ConfigPetstarconfig curExpData = ConfigManager.GetConfig<ConfigPetstarconfig>(id);
        ConfigPetstarconfig nextExpData = ConfigManager.GetConfig<ConfigPetstarconfig>(configId);
        // The star bonus is a ten-thousandths ratio applied to the level's first stat: 1500 with a
        // level stat of 200 gives 1500 / 10000 * 200 = 30, truncated to int. A missing config
        // makes the bonus 0.
        int yitiStar = (curConfig == null || curExpData == null) ? 0 : (int)((float)(curExpData.AttrList[0][1]) / 10000 * curConfig.AttrList[0][1]);
        int tempCur = curConfig == null ? 0 : curConfig.AttrList[0][1];
        // Shows the level stat plus the star bonus, 200 + 30 = 230 in the example above.
        _baseAttributesTxt[1].text = (tempCur + yitiStar).ToString();
        
        // The gain is hidden when the pet is at max level or any config is missing; this check
        // comes after the base stat has already been shown.
        if (curConfig == null || nextConfig == null || curExpData == null || nextExpData == null)
        {
            _upAttributesGo[1].SetActive(false);
        }
        else
        {
            int tempNext = nextConfig.AttrList[0][1];
            _upAttributesGo[1].SetActive(true);
            // The gain covers the level stat difference only, without the star bonus; next 240
            // minus current 200 shows "40".
            _upAttributesTxt[1].text = (tempNext - tempCur).ToString();
        }

        // The first and third rows never show a gain on this page.
        _upAttributesGo[0].SetActive(false);
        _upAttributesGo[2].SetActive(false);

        SetExpProcess(petInfo);
       
        // Calls the event handler directly so the red dots match the freshly shown data.
        OnBagUpdate(null);
    }
    protected override void InitView()
    {
        base.InitView();
        _levelTxt = GetComponent<UnityEngine.UI.Text>("level/curLev");

        // Three rows are collected, but RefreshView writes values only into index 1.
        for (int i = 0; i < 3; i++)
        {
            int index = i + 1;
            Text bar = GetComponent<Text>("attribute/property" + index + "/data");
            GameObject parent = (GetGameObject("attribute/next/property" + index));
            Text _upAttributesTxt = GetComponent<Text>("attribute/next/property" + index + "/data");
            _baseAttributesTxt.Add(bar);
            _upAttributesGo.Add(parent);
            this._upAttributesTxt.Add(_upAttributesTxt);
        }
        _expProgressImg = UGUITools.GetComponent<UnityEngine.UI.Image>(gameObject, "level/huoliTiao");
        // The full bar width is read once here; SetExpProcess scales it by the progress ratio on
        // each refresh.
        _expImageWidth = _expProgressImg.rectTransform.rect.width;
        _expTxt = UGUITools.GetComponent<UnityEngine.UI.Text>(gameObject, "level/data");
        _redPointButton = UGUITools.Find(gameObject, "open/redPoint");
        m_btnOpenEquipBag = UGUITools.Find(gameObject, "btnBag");
        m_objBagRedPoint = UGUITools.Find(gameObject, "btnBag/redPoint");
    }

    void AddEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnBagUpdate);
    }



    void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.OnChangeMyLevel, OnBagUpdate);
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        AddEvent();
        // Click handlers are assigned each time the view becomes visible.
        UIButton.Get(GetGameObject("open"))._onClick = OpenEquipView;
        UIButton.Get(m_btnOpenEquipBag)._onClick = OpenPetEquipView;
        
    }

    protected override void OnInvisible()
    {        
        RemoveEvent();
        UIButton.Get(GetGameObject("open"))._onClick = null;
        base.OnInvisible();
    }

    void SetExpProcess(PetClientStruct data)
    {
        ConfigPetconfig config = ConfigManager.GetConfig<ConfigPetconfig>(data.petId);
        if (config == null)
        {
            Debug.LogError("找不到这个宠物" + data.petId);
            return;
        }
        ulong expMax = ConfigManager.GetConfig<ConfigPetexpconfig>(data.lv).NeedExp;
        // An expMax of 0 forces the shown exp to 0, so the text reads "0/0".
        ulong exp = (expMax == 0) ? 0 : data.exp;
        float curProgress = _logicMain.GetProgressRatio(exp, expMax);
        _expTxt.text = string.Format("{0}/{1}", exp, expMax);
        // The bar width is the stored full width times the ratio returned by GetProgressRatio; 300
        // × 0.25 gives 75.
        UIUtil.SetWidth(_expProgressImg.rectTransform, _expImageWidth * curProgress);
    }


    private void OpenEquipView(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndPetNewEquipSelect>();
    }

    void OpenPetEquipView(GameObject go)
    {
        if (RoleControl.SelfPlayerData == null)
        {
            return;
        }
        // The player's own level, not the pet's, gates the equipment window; below the threshold a
        // quick tip shows the required level.
        if (RoleControl.SelfPlayerData.level < _petEquipModel.PetEquipOpenLvl)
        {
            QuickTips.ShowMsg(string.Format("{0}级开启", _petEquipModel.PetEquipOpenLvl));
            return;
        }
        UIManager.Instance.ShowWnd<WndPetNewEquip>();
    }
    void OnBagUpdate(object obj)
    {
        _redPointButton.SetActive(_logicMain.IsCanUpLevel());
        // The bag button's dot is on when any one of three conditions holds: better equipment
        // exists, enchanting is possible or strengthening is possible.
        m_objBagRedPoint.SetActive(_petEquipModel.HasBetterPetEquip() ||_petEquipModel.HasPetEquipCanEnchanting()||_petEquipModel.HasPetEquipCanStreng());
    }
}
