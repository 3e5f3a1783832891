/*
 * Shows the star-up tab of the pet window: the player's attribute bonuses at the current star with
 * the gain at the next star, the star experience bar, and two consumable item slots whose template
 * ids come from const config 851. The player picks one item. The quick button then spends all held
 * copies, while the normal button spends only enough to fill the bar. Bag updates refresh item
 * counts and red points while the tab is visible; OnVisible and OnInvisible bind and unbind the
 * same handlers.
 */
using UnityEngine.UI;
using Pathfinding.Util;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using game_common.net_msg;
using System.Linq;



public class PetNewStarUp :PetNewSubView
{
    /// <summary>
    /// Attribute ids to display, taken in the constructor from the first column of PlayerAttrList
    /// in the first star config; InitView maps at most six of them to rows.
    /// </summary>
    private List<int> showAttributeIds = new List<int>();
    /// <summary>
    /// These three maps are keyed by attribute id and filled together in InitView, so a key present
    /// in one is present in all.
    /// </summary>
    private Dictionary<int, Text>    _baseAttributesTxt = new Dictionary<int, Text>();
    private Dictionary<int, GameObject> _upAttributesGo = new Dictionary<int, GameObject>();
    private Dictionary<int, Text>    _upAttributesTxt = new Dictionary<int, Text>();
    private Image _expProgressImg;
    private Text _expTxt;
    /// <summary>
    /// Full width of the experience bar, captured once at init; SetExpProcess scales it by the
    /// progress ratio.
    /// </summary>
    private float _expImageWidth;
    /// <summary>
    /// Selected item slot; null means RefreshView picks a default, and OnInvisible resets it so
    /// each showing chooses again.
    /// </summary>
    private PetNewStarUpItemTip _curSelectItem;
    private PetNewStarUpItemTip _useItem1;
    private PetNewStarUpItemTip _useItem2;
    private Text _curUseItemTip;
    private GameObject _redPointLeft;
    private GameObject _redPointRight;

    public PetNewStarUp()
    {
        var allStarId = ConfigManager.GetConfigs<ConfigPetstarconfig>();
        int total = allStarId.Count;
        ConfigPetstarconfig startConfig = allStarId[0] as ConfigPetstarconfig;
        var playerList = startConfig.PlayerAttrList;
        for (var i = 0; i < playerList.Count; i++)
        {
            showAttributeIds.Add(playerList[i][0]);
        }
    }

    public override void OnDispose()
    {
        _baseAttributesTxt.Clear();
        _upAttributesGo.Clear();
        _upAttributesTxt.Clear();
        base.OnDispose();
    }

    protected override void InitView()
    {
        base.InitView();
        // The layout has six attribute rows; rows past the number of attribute ids are hidden and
        // never registered in the maps.
        for (var i = 0; i < 6; i++)
        {
            int curIndex = i + 1;
            var basePro = GetComponent<Text>("attribute/property" + curIndex + "/data");
            var nextTipPro  = GetComponent<Text>("attribute/property" + curIndex + "/tip/name");
            var upPro = GetGameObject("attribute/next/property" + curIndex);
            var upProTxt = GetComponent<Text>("attribute/next/property" + curIndex + "/data");
            if (i>=showAttributeIds.Count)
            {
                basePro.gameObject.SetActive(false);
                upPro.SetActive(false);
                upProTxt.gameObject.SetActive(false);
                nextTipPro.gameObject.SetActive(false);
            }
            else
            {
                int curAttrId = showAttributeIds[i];
                var attrConfig = ConfigManager.GetConfig<ConfigAttributedefinenew>(curAttrId);
                nextTipPro.text = attrConfig.attriName+":";
                _baseAttributesTxt.Add(curAttrId,basePro);
                _upAttributesGo.Add(curAttrId,upPro);
                _upAttributesTxt.Add(curAttrId,upProTxt);
            }
            
        }
        string strUseItem = ConfigManager.GetConfig<ConfigConstconfig>(851).ConstList;
        // Each row of the parsed 2D list is one item; only the first column of the first two rows
        // is read, as the template ids of the two slots.
        var useItems = StringUtil.FormatStr2Int2D(strUseItem);
        _useItem1 = new PetNewStarUpItemTip();
        _useItem1.go = GetGameObject("useItem1");
        _useItem1.templateId = useItems[0][0];
        _useItem2 = new PetNewStarUpItemTip();
        _useItem2.go = GetGameObject("useItem2");
        _useItem2.templateId = useItems[1][0];
        _curUseItemTip = GetComponent<Text>("newTip");
        _expProgressImg = UGUITools.GetComponent<Image>(gameObject, "level/huoliTiao");
        _expImageWidth = _expProgressImg.rectTransform.rect.width;
        _expTxt = UGUITools.GetComponent<Text>(gameObject, "level/data");
        _redPointLeft = GetGameObject("quick/redPoint1");
        _redPointRight = GetGameObject("normal/redPoint1");
    }

    /// <summary>
    /// Reads held counts for both items and compares attribute bonuses at the current star id with
    /// those at the id from GetPetNextConfigId(1). For each attribute that has a row, the current
    /// value is shown and the gain is next minus current, so 120 now and 150 next show 30. The gain
    /// row hides when the next config lacks the attribute or the gain is negative; a zero gain
    /// still shows 0.
    /// </summary>
    public override void RefreshView()
    {
        base.RefreshView();
        
        PetClientStruct data = _logicMain.petInfo;
        int count = _itemRoom.NumOf(_useItem1.templateId,true);
        int count2 =  _itemRoom.NumOf(_useItem2.templateId, true);
        _useItem1.count = count;
        _useItem2.count = count2;
        int starId = 1000*data.section + data.star;
        int nextStarId = _logicMain.GetPetNextConfigId(1);
        Dictionary<int,int> curPetPros = _logicMain.GetPetAttributeAddToPlayerList(starId);
        Dictionary<int,int> nextPetPros = _logicMain.GetPetAttributeAddToPlayerList(nextStarId);
        IDictionaryEnumerator enumerator = curPetPros.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var kv = enumerator.Entry;
            int curPro = (int) kv.Key;
            int curValue = (int)enumerator.Entry.Value;
            if (_baseAttributesTxt.ContainsKey(curPro))
            {
                _baseAttributesTxt[curPro].text = curValue.ToString();
                if (nextPetPros.ContainsKey(curPro))
                {
                    var next = nextPetPros[curPro];
                    int nextAddValue = next - curValue;
                    _upAttributesGo[curPro].SetActive(true);
                    _upAttributesTxt[curPro].text = nextAddValue.ToString();
                    if (nextAddValue<0)
                    {
                        _upAttributesGo[curPro].SetActive(false);
                    }
                }
                else
                {
                    _upAttributesGo[curPro].SetActive(false);
                }
            }

        }

        SetExpProcess(data);

        // The default prefers the first item when any copies are held, else the second even if
        // none are held.
        if (_curSelectItem == null)
        {
            _curSelectItem = _useItem1.count > 0 ? _useItem1 : _useItem2;
            _curSelectItem.isSelect = true;
            _curUseItemTip.text = LanguageManager.GetWord(1000225)+_curSelectItem.template.ItemName;
        }
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        SetRedPointState();
        UIButton.Get(GetGameObject("quick"))._onClick = QuickUpClicked;
        UIButton.Get(GetGameObject("normal"))._onClick = NormalUpClicked;
        UIButton.Get(GetGameObject("useItem1"))._onClick = SelfItem1Clicked;
        UIButton.Get(GetGameObject("useItem2"))._onClick = SelfItem2Clicked;
        EventManager.Regist(EventEnum.bagUpdate,OnBagUpdate);
    }

    protected override void OnInvisible()
    {
        // Clears the selection mark before dropping the reference, so the next RefreshView chooses
        // again.
        if (_curSelectItem != null)
        {
            _curSelectItem.isSelect = false;
        }
        _curSelectItem = null;
        UIButton.Get(GetGameObject("quick"))._onClick = null;
        UIButton.Get(GetGameObject("normal"))._onClick = null;
        UIButton.Get(GetGameObject("useItem1"))._onClick = null;
        UIButton.Get(GetGameObject("useItem2"))._onClick = null;
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        base.OnInvisible();
    }

    /// <summary>
    /// A NeedExp of 0 for the current star id shows the bar as 0/0. Otherwise it shows starExp
    /// against NeedExp, and its width is the full width times the ratio from GetProgressRatio.
    /// </summary>
    private void SetExpProcess(PetClientStruct data)
    {
        int petId = data.petId;
        ConfigPetconfig petConfig = ConfigManager.GetConfig<ConfigPetconfig>(petId);
        int starId = 1000 * data.section + data.star;
        var starConfig = ConfigManager.GetConfig<ConfigPetstarconfig>(starId);
        int maxExpValue = starConfig.NeedExp;
        int curExpValue = maxExpValue == 0 ? 0 : data.starExp;
        float progressValue = _logicMain.GetProgressRatio(curExpValue, maxExpValue);
        _expTxt.text = curExpValue + "/" + maxExpValue;
        UIUtil.SetWidth(_expProgressImg.rectTransform, _expImageWidth * progressValue);
    }

    /// <summary>
    /// Spends every held copy of the selected item.
    /// </summary>
    private void QuickUpClicked(GameObject go)
    {
        MsgRequestUpStar((int)_curSelectItem.count);
    }
    /// <summary>
    /// Spends only the copies needed to reach NeedExp, capped by what is held: needing 250 exp at
    /// 100 per item gives ceil(2.5) = 3, and holding 2 sends 2.
    /// </summary>
    private void NormalUpClicked(GameObject go)
    {
        PetClientStruct petData = _logicMain.petInfo;
        int cureId = petData.petId;
        ConfigPetconfig petConfig = ConfigManager.GetConfig<ConfigPetconfig>(cureId);
        int starId = 1000*petData.section + petData.star;
        var starConfig =  ConfigManager.GetConfig<ConfigPetstarconfig>(starId);
        int maxExpValue = starConfig.NeedExp;
        int curExpValue = maxExpValue == 0 ? 0 : petData.starExp;
        int itemExp = _logicMain.GetStarUpItemExp(_curSelectItem.templateId);
        int needExp = maxExpValue - curExpValue;
        int curUseNum = _itemRoom.NumOf(_curSelectItem.templateId, true);
        int useNum = Mathf.CeilToInt(needExp / (float)itemExp);
        int result = curUseNum <= useNum ? curUseNum : useNum;
        MsgRequestUpStar(result);
    }

    /// <summary>
    /// Refuses with a tip when the current star needs no experience, then again when the selected
    /// item count is zero or less; only after both checks is the request sent with the selected
    /// template id.
    /// </summary>
    private void MsgRequestUpStar(int num)
    {
        int starId = 1000*_logicMain.petInfo.section + _logicMain.petInfo.star;
        var starConfig = ConfigManager.GetConfig<ConfigPetstarconfig>(starId);
        int maxExpValue = starConfig.NeedExp;
        if (maxExpValue <= 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001739));
            return;
        }

        if (_curSelectItem.count <= 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001740));
            return;
        }
        _logicMain.MsgRequestUpStar(_curSelectItem.templateId, num);
    }

    /// <summary>
    /// Deselects the previous slot only when it differs. Selecting the slot that is already
    /// selected sets isSelect to its current state, which makes the setter open the item tip.
    /// </summary>
    private void SelfItem1Clicked(GameObject go)
    {
        if (_curSelectItem != null && _curSelectItem!=_useItem1)
        {
            _curSelectItem.isSelect = false;    
        }
        _curSelectItem = _useItem1;
        _curSelectItem.isSelect = true;
        _curUseItemTip.text = LanguageManager.GetWord(1000225) + _curSelectItem.template.ItemName;
    }

    private void SelfItem2Clicked(GameObject go)
    {
        if (_curSelectItem != null && _curSelectItem != _useItem2)
        {
            _curSelectItem.isSelect = false;
        }
        _curSelectItem = _useItem2;
        _curSelectItem.isSelect = true;
        _curUseItemTip.text = LanguageManager.GetWord(1000225) + _curSelectItem.template.ItemName;
    }


    /// <summary>
    /// Ignored while the tab is inactive; only the counts and red points change here, not the
    /// attribute rows or the selection.
    /// </summary>
    private void OnBagUpdate(object obj)
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        int count = _itemRoom.NumOf(_useItem1.templateId,true);
        int count2 = _itemRoom.NumOf(_useItem2.templateId, true);
        _useItem1.count = count;
        _useItem2.count = count2;
        SetRedPointState();

    }

    /// <summary>
    /// The left red point asks IsCanUpStarFormNum with 3, the right one with 1.
    /// </summary>
    private void SetRedPointState()
    {
        _redPointLeft.SetActive(_logicMain.IsCanUpStarFormNum(3));
        _redPointRight.SetActive(_logicMain.IsCanUpStarFormNum(1));
    }

    private void OnPetSyncDataChange(object obj)
    {
        RefreshView();

    }

}

public class PetNewStarUpItemTip : TemplateItemCell
{
    private GameObject _selectGo;

    /// <summary>
    /// Mirrors the active state of the select child. Setting the value it already has opens the
    /// item tip window for the template, so selecting a selected slot again shows its details.
    /// </summary>
    public bool isSelect
    {
        get
        {
            return _selectGo.activeSelf;
        }
        set
        {
            if (_selectGo.activeSelf==value)
            {
                WndTemplateItemTip itemTip = ViewManager.Get<WndTemplateItemTip>();
                if (template!=null)
                {   
                    itemTip.fakeQuality = this.fakeQulity;
                    itemTip.Show(template, _autoShowMenus, TipCloseOptions.Out);
                }
            }
            _selectGo.SetActive(value);
        }
    }

    protected override void Init()
    {
        base.Init();
        _selectGo = UGUITools.Find(go,"select");
    }
    /// <summary>
    /// Left empty so the base cell's own click action does not run; the star-up tab binds its own
    /// click handlers.
    /// </summary>
    protected override void OnClick(GameObject go)
    {
    }

    protected override void UpdateText()
    {
        if (_text == null)
        {
            return;
        }

        _text.enabled = true;
        // Red marks zero or fewer held items.
        _text.color = _count <= 0 ? Color.red : Color.white;
        if (_count < 10000)
        {
            _text.text = _count.ToString();
            return;
        }

        // Counts from 10000 up are divided by 10000 and suffixed with "w".
        _text.text = (_count / 10000) + "w";
    }
}
