/*
 * Collects a declaration text from the player and submits it through MarryModel, along with the
 * toggle state as 1 or 0. OnShow clears the input, shows the player's round head icon and fills
 * the toggle label with an amount and item name read from config. SureBtn rejects empty text and
 * text caught by the chat filter with a quick tip. After a successful submit the window stays
 * open.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndPersonalsDeclaration : WndBase {

    private InputField _intput;

    private Button _closeBtn;

    private Text _toggleText;

    private Text _titleDesc;

    private Image _iconImg;

    private GameObject _sureBtnGo;

    private Toggle _toggle;

	public override void Init()
	{
		base.Init();
		this.wndType = WndType.NeedBg;
	}

	protected override void InitUI()
	{
		base.InitUI();
        _closeBtn = GetComponent<Button>("CommonCloseBtn");
		_closeBtn.onClick.AddListener(delegate
		{
			IsVisible = false;
		});

        _intput = GetComponent<InputField>("InputField");

        _iconImg = GetComponent<Image>("headicon");

        _toggle = GetComponent<Toggle>("Toggle");

        _toggleText = GetComponent <Text>("Toggle/Label");
        _titleDesc = GetComponent<Text>("Text");

        _sureBtnGo = GetGameObject("buttonOK");
        UIButton.Get(_sureBtnGo)._onClick = SureBtn;
	}

	
	protected override void OnShow()
    {
        base.OnShow();

        var roleModel = ModelManager.Get<RoleModel>();

        _intput.text = "";
        HeaderUtil.SetHeadIcon(_iconImg, roleModel.SelfScenePlayer.head_id, ImageShape.Cycle, SetImgSize.SetNativeSize);

        var commonConfig = ConfigManager.GetConfig<ConfigConstconfig>(96015);
        // ConstList is parsed as comma-separated ints: the first is the ConfigItemmoney id whose
        // ItemName is shown, and the second is the amount formatted into the label.
        var intList = StringUtil.FormatStr2IntList(commonConfig.ConstList, ',');
        var itemConfigConfig = ConfigManager.GetConfig<ConfigItemmoney>(intList[0]);
        _toggleText.text = string.Format(LanguageManager.GetWord(1001457), intList[1], itemConfigConfig.ItemName);
     
    }

    private void SureBtn(GameObject go)
    {
        if (_intput.text == "")
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001458));
            return;
        }

		var chatModel = ModelManager.Get<ChatModel>();
		// The chat model's filter is reused, so declarations are checked with the same rule as
		// chat text.
		if (chatModel.ContainsFilter(_intput.text)){
			QuickTips.ShowMsg(LanguageManager.GetWord(1001459));
			return;
		}


        // The toggle is sent as 1 when on and 0 when off.
        model.OnMsgDeclarationRequest(_intput.text,_toggle.isOn?1:0);

    }

    private MarryModel model {
        get {
            return ModelManager.Get<MarryModel>();
        }
    }

	protected override void OnHide()
	{
		base.OnHide();
	}
}
