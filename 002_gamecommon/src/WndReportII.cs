/*
 * Report-a-player window. CheckBoxItemView wraps one reason row, and WndReportII builds one row
 * per ConfigAccusereason and keeps only one checked. On confirm it checks that a reason is chosen,
 * that the last reason has enough description text, and that this player is past the report
 * cooldown, then sends through ChatModel. Show(playerId, name) sets the target and opens the
 * window; OnShow puts the name into the prompt.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using BRIBETEC.Linq;

/// <summary>
/// Data for one reason row: index holds the reason ID sent with the report, content holds the label
/// text.
/// </summary>
public class CheckBoxInfo
{
	public int index;
	
	public string content;
	
	public object data;
}

public class CheckBoxItemView
{
	private GameObject _gameObject;
	private Text _txt;
	private CheckBox _checkBox;
	
	public CheckBoxInfo _cbInfo;
	
	/// <summary>
	/// Called with the new value and this row whenever the check box changes.
	/// </summary>
	public System.Action<bool, CheckBoxItemView> callback;
	
	public CheckBoxItemView(GameObject gameObject)
	{
		_gameObject = gameObject;
		InitView();
	}
	
	private void InitView()
	{
		var checkBox = UGUITools.Find(_gameObject , "checkBox1");
		_checkBox = new CheckBox(checkBox, false, false);
		_checkBox.onValueChangeCallback = OnValueChange;
		
		_txt = UGUITools.GetComponent<Text>(_gameObject, "checkBox1/txtCheckBox");
	}
	
	public CheckBoxInfo info
	{
		get 
		{
			return _cbInfo;
		}
		set 
		{
			_cbInfo = value;
			UpdateView();
		}
	}
	
	public void SetSelect(bool value)
	{
		if(_checkBox != null)
		{
			_checkBox.SetSelect(value);
		}
	}
	
	void OnValueChange(bool value, CheckBox cb)
	{
		if(callback != null)
		{
			callback(value, this);
		}
	}
	
	public void UpdateView()
	{
		_txt.text = _cbInfo.content;
	}
}

//举报
public class WndReportII : WndBase {
	
	private List<ConfigAccusereason> _infoList = new List<ConfigAccusereason>();
	
	private List<CheckBoxItemView> _checkBoxItemView = new List<CheckBoxItemView>();
	
	private Text _txtWay;
	
	private InputField _inputField;
	
	private GameObject _gridGo;
	
	private GameObject _itemGo;
	
	
	private CheckBoxItemView _curSelectCBItemView;
	
	private uint _playerId;
	
	private string _playerName;
    private int _minCharacterLim;
    private int _maxCharacterLim;
	private int _reportTime;
	private ChatModel _chatModel;
	public override void Init ()
	{
		base.Init();
        // Limits come from constant config with defaults of 10 and 100 characters. The cooldown
        // defaults to 10 * 60 = 600 in the units of Util.GetServerTime.
        _minCharacterLim = ConstManager.GetConstCfgIntValue(740005, 10);
        _maxCharacterLim = ConstManager.GetConstCfgIntValue(740006, 100);
		_reportTime = ConstManager.GetConstCfgIntValue(740007, 10) * 60;
		_chatModel = ModelManager.Get<ChatModel>();
	}
	
	protected override void InitUI()
	{
		base.InitUI();
		_infoList.Clear();
		// The reasons come from config, and their order sets both the row order and which reason
		// is last.
		_infoList = ConfigManager.GetConfigs<ConfigAccusereason>().Cast<ConfigAccusereason>().ToList();
		_txtWay = GetComponent<Text>("txtWhy");
		_inputField = GetComponent<InputField>("InputField");
        _inputField.characterLimit = _maxCharacterLim;
		_inputField.lineType = InputField.LineType.MultiLineNewline;
        // Warns once the text reaches the maximum; characterLimit keeps it from going further.
        _inputField.onValueChanged.AddListener((str) => {
            if (str != null && str.Length >= _maxCharacterLim)
            {
                QuickTips.ShowMsg(LanguageManager.GetError(1150005, _maxCharacterLim));
            }
        });
		
		var colseBtn = GetGameObject ("CommonCloseBtn");
		UIButton.Get (colseBtn)._onClick = delegate {
			IsVisible = false;
		};
		
		var sureBtn = GetGameObject("sureBtn");
		UIButton.Get(sureBtn)._onClick = ReportBtnClickHandler;
		
		_gridGo = GetGameObject("grid");
		_itemGo = GetGameObject("grid/item");
		_itemGo.SetActive(false);
		
		_checkBoxItemView.Clear();
		
		for(int i = 0;i < _infoList.Count;i++)
		{
			ConfigAccusereason config = _infoList[i];
			CheckBoxInfo info = new CheckBoxInfo();
			// The config ID becomes the reported reason, and ClassID is the text shown on the row.
			info.index = config.ID;
			info.content = config.ClassID;
			
			var gameObject = UGUITools.AddChild(_gridGo , _itemGo);
			
			CheckBoxItemView itemView = new CheckBoxItemView(gameObject);
			itemView.info = info;
			itemView.callback = CBItemViewCallBack;
			
			_checkBoxItemView.Add(itemView);
		}
		
	}
	
	protected override void OnShow ()
	{
		base.OnShow ();
		UpdateView();
	}
	
	void UpdateView()
	{
		_txtWay.text = LanguageManager.GetWord(1002408 , _playerName);
	}
	
	public void Show(uint playerId ,string name)
	{
		_playerId = playerId;
		_playerName = name;
		IsVisible = true;
	}
	
	/// <summary>
	/// Checking a row unchecks the previously stored one, so one reason stays selected.
	/// </summary>
	void CBItemViewCallBack(bool value , CheckBoxItemView itemView)
	{
		if(_curSelectCBItemView != null)
		{
			_curSelectCBItemView.SetSelect(false);
		}
		
		_curSelectCBItemView = itemView;
	}
	
	
	void ReportBtnClickHandler(GameObject go)
	{
		if(_curSelectCBItemView == null)
		{
			QuickTips.ShowErrorMsg(1150003);
			return;
		}

        // Only the last reason in config order needs a description of at least _minCharacterLim
        // characters; with a minimum of 10, a 9-character text is refused.
        if (_curSelectCBItemView.info.index == this._infoList[this._infoList.Count - 1].ID && this._inputField.text.Length < this._minCharacterLim)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(1150004, this._minCharacterLim ));
            return;
        }

		int serverTime = Util.GetServerTime();

		// reportTime maps a player id to the last report time. Example: reported at 1000 with a
		// cooldown of 600, a retry at 1500 gives 500 < 600 and is refused, while one at 1600
		// passes.
		if (_chatModel.reportTime.ContainsKey((int)_playerId ))
		{
			int time = _chatModel.reportTime[(int)_playerId];

			if (serverTime - time < _reportTime)
			{
				QuickTips.ShowErrorMsg(1150006);
				return;
			}
		}

                // The player id is cast to int here, the same as the reportTime key above.
                _chatModel.MsgRequestReportPlayer((int)_playerId, _curSelectCBItemView.info.index, _inputField.text);
		        IsVisible = false;
		
	}

	protected override void OnHide ()
	{
		base.OnHide ();
		
		Dispose();
	}
	
	public override void Dispose ()
	{
		base.Dispose ();
	}
	
	public override void Update ()
	{
		base.Update ();
	}
}
