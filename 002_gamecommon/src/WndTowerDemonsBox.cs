/*
 * Popup listing one level's box rewards with a get button. Show stores the level config, then sets
 * the window visible, and OnShow refreshes only when a config is set. The button requests the box
 * only if that level's ID is in canReceiveRewardTowers, and it closes the popup either way.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class WndTowerDemonsBox : WndBase
{
   List<TemplateItemCell> _awardCells = new List<TemplateItemCell>();

   GameObject _awardListGridGo;
   GameObject _awardCellGameObject;
   Text _txtDes;

   Text _txtBtnDes;

   ConfigTowerdemon _info;

   TowerDemonModel _model;

   public override void Init()
   {
      base.Init();
      _model = ModelManager.Get<TowerDemonModel>();
   }

   protected override void InitUI()
   {
      base.InitUI();

      _awardListGridGo = GetGameObject("dropItemGrid");
      _awardCellGameObject = GetGameObject("dropItemGrid/dropItemCell");
      _awardCellGameObject.SetActive(false);
      _txtDes = GetComponent<Text>("txtDes");
      _txtBtnDes = GetComponent<Text>("getBtn/Text");

      UIButton.Get(GetGameObject("getBtn"))._onClick = GetBtnClickHandler;
   }

   protected override void OnShow()
   {
      base.OnShow();
      if (_info != null)
         UpdateView();
   }

   private void GetBtnClickHandler(GameObject go)
   {
      if (_model.canReceiveRewardTowers.Contains(_info.ID))
      {
         _model.MsgTowerDemonGetBox(_info.ID);
      }
      IsVisible = false;
   }

   public void Show(ConfigTowerdemon info)
   {
      _info = info;
      IsVisible = true;
   }

   private void UpdateView()
   {
      // Each parsed entry holds the item ID at [0] (cast to int) and the count at [1]. Cells are
      // pooled: missing ones are cloned, existing ones reactivated, and extras hidden.
      var awardList = StringUtil.FormatStr2Long2D(_info.BoxAwardListItem);
      for (int i = 0; i < awardList.Count; i++)
      {
         TemplateItemCell cell = null;
         if (_awardCells.Count <= i)
         {
            cell = new TemplateItemCell();
            cell.go = UGUITools.AddChild(_awardListGridGo, _awardCellGameObject);
            _awardCells.Add(cell);
         }
         else
         {
            cell = _awardCells[i];
            cell.go.SetActive(true);
         }
         cell.templateId = (int)awardList[i][0];
         cell.count = awardList[i][1];
      }

      for (int i = awardList.Count; i < _awardCells.Count; i++)
      {
         _awardCells[i].go.SetActive(false);
      }

      // The label is word 1000077 when the box can be received, otherwise word 1000563.
      if (_model.canReceiveRewardTowers.Contains(_info.ID))
      {
         _txtBtnDes.text = LanguageManager.GetWord(1000077);
      }
      else
      {
         _txtBtnDes.text = LanguageManager.GetWord(1000563);
      }
   }

   protected override void OnHide()
   {
      base.OnHide();
   }
}
