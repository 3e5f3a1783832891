/*
 * Builds the ingredient grid of a crafting panel, made of the grid's item prefab plus clones each
 * wrapped in a SkillNeedItemView, and wires the cook button.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//制药
public class LifeSkillCookView : BaseSkillSubView
{
    /// <summary>
    /// Counts the prefab too, so InitGird clones five more items.
    /// </summary>
    const int MAX_ITEM_NUM = 6;
    Text _costTxt;
    Text _currentTxt;
    Text _skillNameTxt;
    Text _skillDesTxt;
    Button _cookBtn;

    GameObject _itemGo;
    GameObject _gridGo;

    List<SkillNeedItemView> _needItemList = new List<SkillNeedItemView>();

    public LifeSkillCookView(GameObject go = null)
        : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();

        _costTxt = GetComponent<Text>("texts/cost");
        _currentTxt = GetComponent<Text>("texts/curent");
        _skillNameTxt = GetComponent<Text>("texts/skillName");
        _skillDesTxt = GetComponent<Text>("texts/skillDes");

        _cookBtn = GetComponent<Button>("cookBtn");

        _gridGo = GetGameObject("grid");
        //第一个预设
        _itemGo = GetGameObject("grid/item");

        InitGird();
    }

    void InitGird()
    {
        SkillNeedItemView itemView = new SkillNeedItemView(_itemGo);
        _needItemList.Add(itemView);

        //克隆后面5个
        for( int i = 1 ;i < MAX_ITEM_NUM; i++)
        {
            // Each clone is added under the grid and gets template id 1000 + i, that is 1001 to
            // 1005; the prefab's view gets no id here.
            GameObject go = UGUITools.AddChild(_gridGo, _itemGo);

            itemView = new SkillNeedItemView(go);
            itemView.SetTemplateId(1000 + i);

            _needItemList.Add(itemView);
        }
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        // Wired through the Unity Button's onClick, unlike the other views, which use UIButton.
        _cookBtn.onClick.AddListener(OnCookBtnClickHandler);
    }


    void OnCookBtnClickHandler()
    {

    }



}
