/*
 * Plays the reveal window for a newly gained holy book. Show looks up the book config and opens
 * the window only when the book is found. OnShow fills the text and name image, loads three
 * effects, then scales the book image up and slides it left; when that slide ends, FilishPlay
 * slides the description panel in. A one-shot 7 second timer closes this window and shows
 * WndSkillLearn again. OnHide cancels the timer, puts every tween back at its start and destroys
 * the effects.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndGodBookSuc : WndBase
{
	private GameObject _goDesc;
	private Text _textDesc;
	private Text _textAttr;
	private TweenPosition _tpBody;
	private GameObject _goImg;
	private TweenPosition _tpImg;
	private TweenScale _tsImg;
	private Image _imgName;

	private GameObject _goFxBJG;
	private GameObject _goFxBook;
	private GameObject _goFxLight;
	private int _curPlayState;
	private int _tpTimer = -1;
	
	public override void Init()
	{
		base.Init();
		// Holds the "ui/godbook" assets, which OnShow uses for the book name image.
		DependentList.Add("ui/godbook");
		_disposeOnSceneDispose = true;
		wndType = WndType.NeedBg;
	}

	protected override void  InitUI()
	{
		base.InitUI();
		_goDesc = GetGameObject("GoMask/GoDesc");
		// Kept hidden until the image slide finishes and FilishPlay shows it.
		_goDesc.SetActive(false);
		_textDesc = GetComponent<Text>("GoMask/GoDesc/textDesc");
		_textAttr = GetComponent<Text>("GoMask/GoDesc/textAttr");
		_tpBody = _goDesc.AddComponent<TweenPosition>();
		ResetTp();

		_goImg = GetGameObject("imgBody");
		_tsImg = _goImg.AddComponent<TweenScale>();
		_tpImg = _goImg.AddComponent<TweenPosition>();
		ResetTs();
		ResetTpImg();
		_imgName = GetComponent<Image>("imgBody/imgBookName");
	}


	protected override void OnShow()
	{
		base.OnShow();
		// Relies on _curBook, which Show sets before making the window visible.
		_textAttr.text = _curBook.Desc;
		UGUITools.SetImageSprite(_imgName, "ui/godbook", _curBook.Icon, true);
		
		AddEffect("sfx/prefabs/ui_tianshu_beijingguang", "imgBody/goFxBJG", Vector2.zero, OnEffectLoaded1);
		AddEffect("sfx/prefabs/" + _curBook.Effect, "imgBody/goFxBook", Vector2.zero, OnEffectLoaded2);
		AddEffect("sfx/prefabs/ui_tianshu_baokailizi", "imgBody/goFxLight", Vector2.zero, OnEffectLoaded3);
		
		_tsImg.PlayForward();
		_tsImg.enabled = true;
		_tpImg.PlayForward();
		_tpImg.enabled = true;
		// Fires once after 7 seconds. The handle is kept so OnHide can cancel it when the window
		// closes earlier.
		_tpTimer = TimerManager.Regist(7f, (index) => {
			IsVisible = false;
			ViewManager.Get<WndSkillLearn>().IsVisible = true;
		}, 1);
	}

	protected override void OnHide()
	{
		base.OnHide();
		// -1 means no timer has been registered yet.
		if(_tpTimer != -1)
		{
			TimerManager.UnRegist(_tpTimer);
		}
		ResetTp();
		ResetTs();
		ResetTpImg();
		UIEffectDispose();
	}

	public override void Dispose()
	{
		UIEffectDispose();
		base.Dispose();
	}

	private void OnCloseBtnClickHandler()
	{
		IsVisible = false;
	}

	private void FilishPlay()
	{
		_goDesc.SetActive(true);
		_tpBody.PlayForward();
		_tpBody.enabled = true;
	}

	//---------------------------operate tp------------------------
	private static Vector3 _orgPos = new Vector3(-500f, 0f, 0f);
	private static Vector3 _toPos = Vector3.zero;
	private void ResetTp()
	{
		_goDesc.transform.localPosition = _orgPos;
		_tpBody.ResetToBeginning();
		// Moves the description panel from x -500 to 0 over 1 second, starting when the image
		// slide has ended.
		_tpBody.from = _orgPos;
		_tpBody.duration = 1f;
		_tpBody.to = _toPos;
	}
	
	private void ResetTs()
	{
		// Scales the image from zero to full size over 1 second.
		_goImg.transform.localScale = Vector3.zero;
		_tsImg.ResetToBeginning();
		_tsImg.from = Vector3.zero;
		_tsImg.duration = 1f;
		_tsImg.to = Vector3.one;
	}


	private void ResetTpImg()
	{
		_goImg.transform.localPosition = Vector3.zero;
		_tpImg.ResetToBeginning();
		// Ending this tween is what reveals the description. With the 1 second delay, the slide
		// runs from 1 to 2 seconds, during the scale-up's second half.
		_tpImg.AddFinishedCallback(FilishPlay);
		_tpImg.from = Vector3.zero;
		_tpImg.duration = 1f;
		_tpImg.delay = 1f;
		_tpImg.to = new Vector3(-150f,0,0);
	}

	private void OnEffectLoaded1(GameObject go){
		_goFxBJG = go;
		_goFxBJG.SetActive(true);
	}

	private void OnEffectLoaded2(GameObject go)
	{
		_goFxBook = go;
		_goFxBook.SetActive(true);
	}
	
	private void OnEffectLoaded3(GameObject go)
	{
		_goFxLight = go;
		_goFxLight.SetActive(true);
	}

	private void UIEffectDispose()
	{
		if(_goFxBook != null)
		{
			Object.Destroy(_goFxBook);
		}
		_goFxBook = null;

		if(_goFxBJG != null)
		{
			Object.Destroy(_goFxBJG);
		}
		_goFxBJG = null;
		
		if(_goFxLight != null)
		{
			Object.Destroy(_goFxLight);
		}
		
		_goFxLight = null;
	}

	private ConfigHolybook _curBook;
	public void Show(int bookId)
	{
		// Unknown IDs leave the window closed and do not change its visibility.
		_curBook = ConfigManager.GetConfig<ConfigHolybook>(bookId);
		if(_curBook == null)
		{
			return;
		}
		IsVisible = true;
	}
}
