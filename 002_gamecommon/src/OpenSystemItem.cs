/*
 * Drives one entry of the feature-preview scroll list. The constructor looks up child widgets by
 * path, hides the reward and state markers, and subscribes to the award-update event. Assigning
 * info records whether the entry matches the model's current-level preview, then redraws the
 * title, name, reward or description, icon, gray state and claim markers. Clicking the claim
 * hotspot sends a reward request for the entry's template ID. When the update event fires, the
 * item reloads its entry from the model's dictionary by that ID, which runs the setter again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class OpenSystemItem
{
	private GameObject _gameObject;
	private Text _txtLvTitle;
	private Text _txtName;
	private Text _txtDes;
	private Image _imgIcon;
	private GameObject _selectGo;
	private GameObject _itemAwardGo;
	private GameObject _imgRedPointGo;
	private GameObject _imgGotGo;
	private GameObject _imgEventGo;
	private Transform _contaierTr;
	/// <summary>
	/// Reward item cell bound to the CommonItemCell object; its load callback reapplies the gray
	/// state once the cell has loaded.
	/// </summary>
	private TemplateItemCell _cell;
	private SystemOpenInfo _info;
	private MainUIModel _mainUIModel;
	/// <summary>
	/// True when this entry is the model's current-level preview; set in the info setter and read
	/// by UpdateView to choose the container scale.
	/// </summary>
	private bool _curIsSelect;

	public OpenSystemItem(GameObject gameObject)
	{
		this._gameObject = gameObject;
		_mainUIModel = ModelManager.Get<MainUIModel> ();
		InitView ();
		InitEvent ();
	}

	private void InitView()
	{
		_contaierTr = UGUITools.Find(_gameObject,"container").transform;
		_txtLvTitle = UGUITools.GetComponent<Text> (_gameObject, "container/txtTitle");
		_txtName = UGUITools.GetComponent<Text> (_gameObject, "container/txtName");
        _txtDes = UGUITools.GetComponent<Text>(_gameObject, "container/txtAwardDes");
		_imgIcon = UGUITools.GetComponent<Image> (_gameObject, "container/imgIcon");
		_selectGo = UGUITools.Find(_gameObject, "container/imgSelect");
		_itemAwardGo = UGUITools.Find (_gameObject, "container/itemAward");
		_imgRedPointGo = UGUITools.Find (_gameObject, "container/itemAward/imgRedPoint");
		_imgGotGo = UGUITools.Find (_gameObject, "container/itemAward/imgGot");

		_imgEventGo = UGUITools.Find (_gameObject, "container/itemAward/imgEvent");
		// The hotspot starts hidden, and UpdateView shows it only for opened systems whose award
		// is not yet taken, so the click handler only runs in that state.
		UIEventListener.Get (_imgEventGo)._onClick = ClickToGetAward;

		_cell = new TemplateItemCell ();
		GameObject go = UGUITools.Find (_gameObject, "container/itemAward/CommonItemCell");
		_cell.go = go;
		_cell.onLoaded = OnIconLoaded;

		_txtDes.gameObject.SetActive (false);
		_itemAwardGo.SetActive (false);
		_selectGo.SetActive(false);
		_imgRedPointGo.SetActive(false);
		_imgGotGo.SetActive(false);
		_imgEventGo.SetActive (false);
	}

	private void InitEvent ()
	{
		// Each constructed item registers its own handler, so every live item reacts to the same
		// update.
		EventManager.Regist (EventEnum.openSystemAwardInfoUpdate, OpenSystemAwardInfoUpdate);
	}

	private void ClickToGetAward(GameObject go)
	{
		// Reads the entry assigned through info; the hotspot cannot be visible before info has
		// been set.
		_mainUIModel.MsgRequestSystemPreOpenReward (_info.template.ID);
	}

	public void Select(bool value)
	{
		if (_selectGo != null) {
			_selectGo.SetActive (value);
		}
	}

	private void OpenSystemAwardInfoUpdate(object obj)
	{
		// Items never given an entry ignore the update. Assigning through the property rather than
		// the field re-evaluates the selection flag and redraws. The dictionary indexer throws if
		// the ID is absent.
		if (info != null) {
			info = _mainUIModel.systemOpenInfoDic [info.template.ID];
		}
	}

	public SystemOpenInfo info
	{
		get{return _info;}
		set{
			_info = value;
		    // Example: if the model's preview config has ID 5 and this entry's template ID is 5,
		    // the item is marked current and later drawn at full scale; a null config leaves every
		    // item unmarked.
		    var cfg = _mainUIModel.GetCurLvNeedPreViewOpenSystem();
		    if (cfg != null && cfg.ID == _info.template.ID)
		    {
		        _curIsSelect = true;
		    }
		    else
		    {
		        _curIsSelect = false;
            }
		    UpdateView ();
		}
	}

	private void OnIconLoaded ()
	{
		// Grays the whole item when the system is not open, after the reward cell has finished
		// loading.
		if (_info.isOpen) {
			UGUITools.SetGray (_gameObject, false);
		} else {
			UGUITools.SetGray (_gameObject, true);
		}
	}

	private void UpdateView()
	{
		// The title is formatted from the template's end level; the name comes straight from the
		// template.
		_txtLvTitle.text = string.Format ("第{0}级", _info.template.endLv);
		_txtName.text = _info.template.name;

		// A template with no award items shows its text description instead. Otherwise only the
		// first award pair is used, with element 0 as the item template ID and element 1 as the
		// count.
		if (_info.template.awardItem == null || _info.template.awardItem.Count == 0) {
			_txtDes.gameObject.SetActive (true);
			_itemAwardGo.SetActive (false);
			_txtDes.text = _info.template.awardDes;
		} else {
			_txtDes.gameObject.SetActive (false);
			_itemAwardGo.SetActive (true);
			_cell.templateId = _info.template.awardItem [0] [0];
            _cell.count = _info.template.awardItem [0] [1];
		}

		// The icon loads asynchronously, so gray is applied again after the sprite is set, because
		// the synchronous pass below has already run by then.
		ResourceManager.LoadAsset ("ui/mainui", (UnityEngine.Object o, string p) => {
			UGUITools.SetSprite(_imgIcon, o as Sprite);
			_imgIcon.SetNativeSize();

			if (_info.isOpen) {
				UGUITools.SetGray (_gameObject, false);
			} else {
				UGUITools.SetGray (_gameObject, true);
			}
		}, _info.template.icon);

		// There are three states: opened and claimed shows the got stamp; opened and unclaimed
		// shows the claim hotspot and red point; not opened grays the item and hides all three.
		if (_info.isOpen) {
			UGUITools.SetGray (_gameObject, false);
			if (_info.getAward) {
				_imgEventGo.SetActive (false);
				_imgGotGo.SetActive (true);
				_imgRedPointGo.SetActive (false);
			} else {
				_imgEventGo.SetActive (true);
				_imgGotGo.SetActive (false);
				_imgRedPointGo.SetActive (true);
			}
		} else {
			UGUITools.SetGray (_gameObject, true);
			_imgEventGo.SetActive (false);
			_imgGotGo.SetActive (false);
			_imgRedPointGo.SetActive (false);
		}

	    // The current-level entry is drawn at scale 1 and all others at 0.9.
	    if (_curIsSelect)
	    {
	        _contaierTr.localScale = Vector3.one;
	    }
	    else
	    {
	        _contaierTr.localScale = new Vector3(0.9f, 0.9f, 0.9f);
        }
	}
}
