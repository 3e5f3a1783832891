/*
 * Shows a marriage prompt in one of two modes, which Show(openType) sets before it makes the
 * window visible. In proposer mode only the third button shows: it sends a propose request, and a
 * cost whose item icon loads asynchronously is shown beside it. In receiver mode the first and
 * second buttons send answers 1 and 0, and a one-second timer counts down from 120. When the
 * countdown reaches zero, or the window is closed before then, answer 1 is sent. OnHide releases
 * the icon reference, resets the countdown flag, unregisters the timer and then calls Dispose.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndMarryLove : WndBase {

	private Button _clostBtn;

    private GameObject _firstBtnGo;

    private GameObject _secondBtnGo;

    private GameObject _thirdBtnGo;

    private Text _desText;

    private Text _timeCdText;

    private Text _costTxt;

    private Image _costImage;

    private GameObject _ybGo;

    /// <summary>
    /// Set only by Show, before IsVisible is set. OnShow and the close handler both branch on this
    /// value.
    /// </summary>
    private OpenMarryLoveType _opendType;

    /// <summary>
    /// Becomes true once the countdown has sent its own answer, so the close handler does not send
    /// a second one. OnHide resets it.
    /// </summary>
    private bool _isCDDown = false;

    /// <summary>
    /// Handle of the countdown timer. It is unregistered before each new registration and in
    /// OnHide, so at most one countdown is tracked.
    /// </summary>
    private int _timerIndex;

	public override void Init()
	{
		base.Init();
		this.wndType = WndType.NeedBg;
	}

	protected override void InitUI()
	{
		base.InitUI();
	    _clostBtn = GetComponent<Button>("CommonCloseBtn");
		_clostBtn.onClick.AddListener(delegate
		{
            // A receiver who closes the window sends answer 1 unless the countdown already has. A
            // proposer who closes sends nothing.
            if (_isCDDown == false && _opendType == OpenMarryLoveType.Reciver)
			{
			    marryModel.OnMsgAnswerMarryRequest(1, loveModel.LoverID);
			}
			IsVisible = false;
		});


        _firstBtnGo = GetGameObject("firstBtn");
        UIButton.Get(_firstBtnGo)._onClick = FirstBtnClickHandler;
        _secondBtnGo = GetGameObject("secondBtn");
        UIButton.Get(_secondBtnGo)._onClick = SecondBtnClickHandler;
        _thirdBtnGo = GetGameObject("thirdBtn");
        UIButton.Get(_thirdBtnGo)._onClick = ThirdBtnClickHandler;

        _desText = GetComponent<Text>("desc1");
        _timeCdText = GetComponent<Text>("timeCD");

        _ybGo = GetGameObject("ybCount");
        _ybGo.SetActive(false);
        _costTxt = GetComponent<Text>("ybCount/desc1");
        _costImage = GetComponent<Image>("ybCount/yindou");



	}

	private void FirstBtnClickHandler(GameObject go)
	{
	    marryModel.OnMsgAnswerMarryRequest(1, loveModel.LoverID);
		IsVisible = false;
	}

    /// <summary>
    /// Answer 0 closes the window, as answer 1 does.
    /// </summary>
    private void SecondBtnClickHandler(GameObject go)
    {
        marryModel.OnMsgAnswerMarryRequest(0, loveModel.LoverID);
        IsVisible = false;
    }

    private void ThirdBtnClickHandler(GameObject go)
    {
        marryModel.OnMsgProposeMarryRequest(loveModel.LoverID);

    }

    private LoveModel loveModel
    {
        get { return ModelManager.Get<LoveModel>(); }
    }

    private MarryModel marryModel
    {
        get { return ModelManager.Get<MarryModel>(); }
    }

    protected override void OnShow()
	{
        base.OnShow();
        if (_opendType == OpenMarryLoveType.Proposer)
        {
            _firstBtnGo.SetActive(false);
            _secondBtnGo.SetActive(false);
            _thirdBtnGo.SetActive(true);

            _ybGo.SetActive(true);
            _desText.text = LanguageManager.GetWord(103029, loveModel.LoverName);

            // ConstList is parsed as comma-separated ints: the first is the item id looked up in
            // ConfigItemmoney and the second is the count shown. For example, "5,20" shows "20"
            // next to item 5's icon.
            var config = ConfigManager.GetConfig<ConfigConstconfig>(96016);
            var intList = StringUtil.FormatStr2IntList(config.ConstList, ',');
            int tmpGoodId = intList[0];
            int tmpGoodCount = intList[1];
            _costTxt.text = tmpGoodCount.ToString();
            var itemConfigConfig = ConfigManager.GetConfig<ConfigItemmoney>(tmpGoodId);
            // The reference is added before the load, and its path is kept in _refsString so
            // OnHide can remove the same path. The sprite is set in the callback whenever the load
            // completes.
            ResourceManager.AddRef(itemConfigConfig.Icon, false);
            _refsString = itemConfigConfig.Icon;
            ResourceManager.LoadAsset(itemConfigConfig.Icon, (obj, path) =>
            {

                UGUITools.SetSprite(_costImage,obj as Sprite);
            });
        }
        else if (_opendType == OpenMarryLoveType.Reciver)
	    {
            _firstBtnGo.SetActive(true);
            _secondBtnGo.SetActive(true);
            _thirdBtnGo.SetActive(false);

            _timeCdText.gameObject.SetActive(true);
            _ybGo.SetActive(false);
            _desText.text = LanguageManager.GetWord(103030, loveModel.LoverName);


            // The lambda captures countDown, and each visible tick shows the value and then
            // decrements it. The first tick shows "120"; the 120th shows "1", drops the value to 0
            // and triggers the expiry branch.
            var countDown = 120;
            TimerManager.UnRegist(_timerIndex);
            _timerIndex = TimerManager.Regist(1.0f, index =>
            {
                // Ticks that arrive while the window is hidden change nothing, including the
                // countdown value.
                if (IsVisible)
                {
                    if (_timeCdText != null)
                    {
                        _timeCdText.text = countDown.ToString();
                        countDown--;
                        if (countDown <= 0)
                        {
                            this._isCDDown = true;
                            TimerManager.UnRegist(index);
                            UIManager.Instance.GetWndIntance<WndCommonMarry>().Show(LanguageManager.GetWord(103010));
                            marryModel.OnMsgAnswerMarryRequest(1, loveModel.LoverID);
                            IsVisible = false;
                        }
                    }                    
                }

            }, countDown);
        }

	}

    /// <summary>
    /// Entry point for opening the window: the mode must be stored before IsVisible triggers
    /// OnShow.
    /// </summary>
    public void Show(OpenMarryLoveType openType)
    {
        _opendType = openType;
        IsVisible = true;
    }

    /// <summary>
    /// Icon path whose reference OnShow added. An empty value means OnHide has nothing to release.
    /// </summary>
    private string _refsString = string.Empty;

	protected override void OnHide()
	{
        base.OnHide();
        if (_refsString != string.Empty)
        {
            ResourceManager.RemoveRef(_refsString);
        }
        _refsString = string.Empty;
	    _isCDDown = false;
		TimerManager.UnRegist(_timerIndex);

        this.Dispose();
    }

	public override void Dispose()
	{
		base.Dispose();
	}
}
