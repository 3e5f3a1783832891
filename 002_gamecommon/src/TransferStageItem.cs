/*
 * A list cell for one career-transfer stage, whose constructor looks up its child widgets. SetData
 * shows the stage numeral and description and highlights the cell for the player's current stage.
 */
using UnityEngine;
using UnityEngine.UI;

public class TransferStageItem : BaseItemView
{
	private ConfigCareertransfer _curData;

	private int _curKey;

	private Text _textStageNum;

	private Text _textStageDecs;

	private GameObject _goCur;

	public int curKey => _curKey;

	public TransferStageItem(GameObject go)
		: base(go)
	{
		InitView();
	}

	protected override void InitView()
	{
		base.InitView();
		_textStageNum = GetComponent<Text>("textIndex");
		_textStageDecs = GetComponent<Text>("Text");
		_goCur = GetGameObject("imgCur");
	}

	public void SetData(ConfigCareertransfer data)
	{
		_curData = data;
		// curKey is the zero-based stage index, so stage 1 gives 0.
		_curKey = data.Stage - 1;
		_textStageNum.text = TransferModel.GetChineseNum(data.Stage);
		_textStageDecs.text = string.Format(LanguageManager.GetWord(1002237), TransferModel.GetChineseNum(data.Stage));
		_goCur.SetActive(data.Stage == ModelManager.Get<TransferModel>().TransferStage);
	}
}
