/*
 * Runs the start page of the ship event. It shows a text line, three award item cells named
 * awardItem0 to awardItem2, and a start button that sends the model's start-load request. Hiding
 * the page unregisters any countdown timer it holds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 开始界面
/// </summary>
public class ShipStartView : BaseSubView
{
    private ShipModel _model;
    private Text _txt_word;
    private List<TemplateItemCell> nextItems;
    private Button _btn_start;
    private int _timerId;
    private int _countTime;

    public ShipStartView(GameObject go)
        : base(go)
    {
        this._model = ModelManager.Get<ShipModel>();
        _txt_word = this.GetComponent<Text>("txt_word");

        _btn_start = this.GetComponent<Button>("btn_start");
        UGUITools.AddMissingComponent<UIButton>(this._btn_start.gameObject);
        _btn_start.onClick.AddListener(this.ClickStart);

        nextItems = new List<TemplateItemCell>();
        for (int i = 0; i < 3; i++)
        {
            TemplateItemCell itemCell = new TemplateItemCell();
            itemCell.setNative = false;
            itemCell.itemFlag = ItemFlag.ShowShopBigType;
            itemCell.go = this.GetGameObject("awardItem" + i);
            nextItems.Add(itemCell);
        }
    }

    /// <summary>
    /// 点击开始
    /// </summary>
    private void ClickStart()
    {
        _model.MsgRequestStartLoadBoat();
    }

	#region override
    public override bool isActive
    {
		get
		{
			return base.isActive;
		}
		set
		{
			base.isActive = value;
			if(!value)
			{
				StopCount();
			} 
		}
    }
    #endregion

	private void StopCount()
	{
		// A zero id means no timer is held, so StopCount does nothing when nothing was registered.
		if (this._timerId != 0)
		{
			TimerManager.UnRegist(this._timerId);
			this._timerId = 0;
		}
	}

    private void CountTime(int timerId)
    {
        // Each tick removes one second and redraws the label from language entry 1001958. At zero
        // or below it asks the server for the player's boat list.
        this._countTime--;
        this._txt_word.text = string.Format(LanguageManager.GetWord(1001958), 
            Util.FormatTime(_countTime, TimeFormatType.Hour_Min_Sec, LanguageManager.GetWord(1001420)));

        if (this._countTime <= 0)
        {
            this._model.MsgRequestBoatList(RoleModel.PlayerId, false);
        }
    }
}
