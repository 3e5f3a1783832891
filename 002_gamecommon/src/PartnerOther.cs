/*
 * A partner tab view holding a score label, a description, a rest button, an unlock-cost row and a
 * one-key upgrade button. OnEquipUpdate shows the upgrade button only when the current partner
 * reports CanEquipLevelUp. The upgrade click picks equipment whose template level bracket is below
 * the player's, sums their recast costs and shows a confirm dialog. Only after confirmation does
 * it check affordability and send ReqOnekeyUpgrade. Dispose releases the mesh and drops the pooled
 * lists.
 */
using DG.Tweening;
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 保持开战界面
/// </summary>
public class PartnerOther : PartnerTabView
{
    #region 变量

    /// <summary>
    /// 战力
    /// </summary>
    private Text _lblScore;

    private Text _lblDescName;
    private UIButton _restBtn;
    private Text _restBtnText;


    /// <summary>
    /// Field initializers run before the constructor body, so these words are looked up once, when
    /// the view is constructed.
    /// </summary>
    private readonly String Str_UnLock = LanguageManager.GetWord(1001692);

    private Transform _imgLeida;

    private UIMesh uiMesh;


    private GameObject _goUnlock;

    private readonly string Str_To_Fight = LanguageManager.GetWord(1001635);
    private readonly string Str_Rest = LanguageManager.GetWord(1001634);

    private RectTransform _rtIconRoot;
    private RectTransform _rtTextRoot;

    private GameObject _iconPrefab;
    private GameObject _textPrefab;

    private List<Text> _textList;
    private List<Image> _iconList;


    private UIButton _btnOnekeyUpgrade;

    private bool isCd;
    private int cur_partnerId;

    #endregion


    public PartnerOther(GameObject _go) : base(_go)
    {
    }

    protected override void InitView()
    {
        base.InitView();

        _restBtn = GetGameObject("btnGo").AddComponent<UIButton>();
        _restBtn._onClick = onClickRest;

        _restBtnText = this.GetComponent<Text>("btnGo/Text");
        _lblScore = this.GetComponent<Text>("lblScore");
        _lblDescName = this.GetComponent<Text>("Desc");
        _imgLeida = GetGameObject("imgScale").transform;
        _lblDescName.text = string.Empty;


        _goUnlock = GetGameObject("unlockCost");
        _textList = new List<Text>();
        _iconList = new List<Image>();
        _rtIconRoot = GetGameObject("unlockCost/icons").transform as RectTransform;
        _rtTextRoot = GetGameObject("unlockCost/txts").transform as RectTransform;
        _iconPrefab = GetGameObject("unlockCost/iconPrefab");
        _textPrefab = GetGameObject("unlockCost/txtPrefab");


        _btnOnekeyUpgrade = UIButton.Get(GetGameObject("_btnOnekeyUpgrade"));
        _btnOnekeyUpgrade._onClick = OnClickOnekeyUpgrade;
    }
        

    private void onClickRest(GameObject go)
    {
    }

    public void Dispose()
    {
        if (uiMesh != null)
        {
            uiMesh.Dispose();
        }
        uiMesh = null;
        _iconList = null;
        _textList = null;
    }

    /// <summary>
    /// This places texts left to right from a pool. numTexts is the next pool index and width is
    /// the running x offset; both are updated for the next call. For example, widths of 40 then 25
    /// put the second text at x=40 and leave width at 65.
    /// </summary>
    private void AddText(string str, ref int numTexts,ref float width )
    {
        Text txt = null;
        if(numTexts < _textList.Count)
        {
            txt = _textList[numTexts];
            txt.gameObject.SetActive(true);
        }
        else
        {
            // When the pool is exhausted, a new instance is made from the prefab under the text
            // root and kept for reuse.
            txt = UGUITools.AddChild(this._rtTextRoot.gameObject, _textPrefab).GetComponent<Text>();
            _textList.Add(txt);
        }

        txt.text = str;

        var trans = txt.rectTransform;
        trans.SetX(width);
        width += txt.preferredWidth;
        ++numTexts;
    }

    public override void OnEquipUpdate(int equipUID)
    {
        var control = ControlManager.Get<PartnerEquipControl>();
        var partner = control.CurPartnerInfo;

        this._btnOnekeyUpgrade.gameObject.SetActive(partner!=null && partner.CanEquipLevelUp);
    }

    private void OnClickOnekeyUpgrade(GameObject go)
    {
        var control = ControlManager.Get<PartnerEquipControl>();
        var partner = control.CurPartnerInfo;
        if(partner == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001693));
            return;
        }
        
        
        if(partner.EquipDict == null || partner.EquipDict.Count <= 0)
        {
            QuickTips.ShowMsg("no equips");
            return;
        }



        int _mCoinID = 0;
        int totalCost = 0;
        int countTotal = 0;

        // Integer division gives the level bracket: player level 57 gives 5. An item with template
        // level 45 (bracket 4) qualifies, while one at level 50 (bracket 5) does not.
        var ratioLv = RoleControl.SelfData.SyncData.player.level/10;
        int numEquips = 0;

        foreach (var kv in partner.EquipDict)
        {
            var equip = kv.Value;
            var tempalte = equip.template;
            if(tempalte==null)
            {
                continue;
            }

            var enable = tempalte.Level/10 < ratioLv;
            if(!enable)
            {
                continue;
            }
            // _mCoinID is overwritten on each pass, so the coin checked later is the one from the
            // last eligible item.
            PartnerEquipUtil.GetPartnerEquipRecastCost(equip,RoleControl.SelfData.SyncData.player.level,0, out _mCoinID, out totalCost);
            countTotal += totalCost;
            ++numEquips;
        }

        if (numEquips <= 0)
        {
            QuickTips.ShowMsg(411);
            return;
        }

        ConfigItemBase itemBase = ConfigManager.GetConfig<ConfigItemBase>(_mCoinID);

        // The message is formatted with the total cost, the number of items and the bracket level,
        // for example 50. The purchase check runs only after the player confirms.
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042),LanguageManager.GetWord(410,countTotal,numEquips,ratioLv * 10),()=> {
            if (!BuyUtil.CheckBuy(_mCoinID, countTotal))
                return;
            ModelManager.Get<PartnerModel>().ReqOnekeyUpgrade(control.CurPartnerID);
        }, null, 0, 0, ConfirmTickType.Cancel);
    }
}
