/*
 * Shows one gift row in a daily-activity list. Init binds the child objects and the click handler.
 * SetData fills the item template, name and button from a config entry and stores the claim state,
 * and clicks act on that state.
 */
using UnityEngine;

public class MarryAnniversaryItem : DailyActivityItemBase 
{
	private int giftId;
	private UIButton btnButton;
	private UnityEngine.UI.Text btnText;
	private UnityEngine.UI.Text txtname;
	private GameObject goItemCell;
	private GameObject imgK;
	private TemplateItemCell itemCell;
	private int state;
	public MarryAnniversaryItem(GameObject _gameObject, int index) : base(_gameObject, index)
	{
		Init();
	}
	private void Init()
	{
		goItemCell = GetGameObject("CommonItemCell1");
		itemCell = new TemplateItemCell();
		itemCell.go = goItemCell;
		btnButton = GetGameObject("button1").AddComponent<UIButton>();
		btnText = GetComponent<UnityEngine.UI.Text>("button1/Text");
		txtname = GetComponent<UnityEngine.UI.Text>("txtname");

		imgK = GetGameObject ("CommonItemCell1/kuang");
		imgK.SetActive (false);
		imgK.transform.localScale = Vector3.one * 0.8f;
		btnButton._onClick = OnClickHandler;
	}

	/// <summary>
	/// With no config for gift_id, the template id and name keep their earlier values. An is_take
	/// of 1 selects one button label and any other value selects the other; a value of 3 also grays
	/// the button.
	/// </summary>
	public void SetData(int gift_id,int is_take)
	{
		giftId = gift_id;
		ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(gift_id);
		if (constCfg != null) 
		{
			itemCell.templateId = (int)constCfg.ConstValue;
			txtname.text = constCfg.ConstName;
			
		}
		state = is_take;
		btnText.text = is_take == 1 ? LanguageManager.GetWord(1000494) : LanguageManager.GetWord(1000077);
		UGUITools.SetGray (btnButton.gameObject, is_take == 3);

	}

	private void OnClickHandler(GameObject go)
	{
		// Only state 2 sends a take request and only state 3 shows a tip; any other state ignores
		// the click.
		if (state == 2) {
			ModelManager.Get<MarryModel> ().TakeMarriedGiftRequest (giftId);
		}else if(state == 3)
		{
			QuickTips.ShowMsg (70111);
		}

	}

}
