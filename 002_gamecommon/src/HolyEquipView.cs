/*
 * Drives the holy equipment screen: a left panel of ten equipped slots with buttons for the
 * attribute panel, suit window and help tip, and a right panel holding a HolyRoomView of the holy
 * bag plus fight value, gain-way and fix buttons. Init must run before Show. Show and Hide toggle
 * event registration and the bag view together and are guarded by _isShow, so repeated calls do
 * nothing. Bag updates for room 14 refill the slots and fight value, while a selection marker
 * follows the clicked bag cell across scroller refreshes.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class HolyEquipView : UIHelper {
	private bool _isShow;

	private BagModel _bagModel;

	private GameObject _go;
	private GameObject _leftPanel;
	private HolyEquipSuitAddAttrPanel _suitAddAttrPanel;
	private GameObject _rightPanel;
	private GameObject _cellTemplate;
	private GameObject _goSelectGo;

	private List<HolyEquipItemCell> _itmeList = new List<HolyEquipItemCell>();

	private HolyRoomView _bagView;
	private ItemCell _curCell;
	/// <summary>
	/// Slot and room of the selected bag cell, kept apart from _curCell because the scroller reuses
	/// cell objects; -1 means no selection.
	/// </summary>
	private int _curRoomType = -1;
	private int _curSlot = -1;

	private Text _fightValueText;
	private UIButton _getHolyEquipBtn;
	private UIButton _fixBtn;

	private Button _attrBtn;
	private Button _suitBtn;
	private Button _infoBtn;

	private HolyEquipModel _holyEquipModel;

	private HolyEquipControl _holyequipcontrol;
	public void Init(GameObject go) {
		// Only the first call with a non-null object initializes; later calls are ignored.
		if (null != _go || null == go) {
			return;
		}
		_go = go;
		_isShow = false;
		_go.SetActive(_isShow);
		_bagModel = ModelManager.Get<BagModel>();
		_holyEquipModel = ModelManager.Get<HolyEquipModel>();
		_holyequipcontrol = ControlManager.Get<HolyEquipControl>();
		InitLeftPanel();
		InitRightPanel();
	}

	public void InitLeftPanel() {
		_leftPanel = Search(_go, "leftPanel");
		// Binds children item1..item10; UpdateEquipView fills them by index 0..9, so both counts
		// must match.
		for (int i = 0; i < 10; i++) {
			var t = UGUITools.Find(_leftPanel, string.Format("item/item{0}", i + 1));
			var cell = new HolyEquipItemCell(t);
			_itmeList.Add(cell);
		}

		_attrBtn = UGUITools.GetComponent<Button>(_leftPanel, "attrBtn");
		// The lambda reads _suitAddAttrPanel at click time, so creating the panel at the end of
		// this method is enough.
		_attrBtn.onClick.AddListener(() => {
			_suitAddAttrPanel.Show();
		});

		_suitBtn = UGUITools.GetComponent<Button>(_leftPanel, "suitBtn");
		_suitBtn.onClick.AddListener(() => {

			UIManager.Instance.ShowWnd<WndHolyEquipSuit>();
        });

		_infoBtn = UGUITools.GetComponent<Button>(_leftPanel, "infoBtn");
		_infoBtn.onClick.AddListener(() => {
            ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(43001), 360f);

        });
		GameObject suitAttrPanelGo = UGUITools.Find(_leftPanel, "suitAttrPanel");
		_suitAddAttrPanel = new HolyEquipSuitAddAttrPanel(suitAttrPanelGo);
		_suitAddAttrPanel.SetVisible(false);
	}

	public void InitRightPanel() {
		_rightPanel = Search(_go, "rightPanel");
		_cellTemplate = UGUITools.Find(_rightPanel, "itemCell");
		_goSelectGo = UGUITools.Find(_rightPanel, "select");
		_bagView = new HolyRoomView(ModelConst.Room_Type_HolyBag);
		_bagView.onHide = OnHideRoom;
		_bagView.onClickCell = OnClickCell;
		_bagView.onUpdateCell = OnUpdateCell;
		GameObject bagGo = UGUITools.Find(_rightPanel, "bag");
		_bagView.Init(bagGo, _cellTemplate);

		_fightValueText = UGUITools.GetComponent<Text>(_rightPanel, "fightPanel/power");
		_getHolyEquipBtn = UGUITools.AddMissingComponent<UIButton>(UGUITools.Find(_rightPanel, "getBtn"));
		_getHolyEquipBtn._onClick = (GameObject g) => {
			var cfg = ConfigManager.GetConfig<ConfigItemholyequip>(59905);
			ViewManager.Get<WndGainWay>().Show(cfg);
        };
		_fixBtn = UGUITools.AddMissingComponent<UIButton>(UGUITools.Find(_rightPanel, "fixBtn"));
		_fixBtn._onClick = (GameObject g) => {
			_holyequipcontrol.RequestHolyBagFix();
        };
	}

	private void OnHideRoom(HolyRoomView room) {
		if (_curCell != null && _curCell.RoomType == room.RoomType) {
			OnClickCell(null);
		}
	}

	/// <summary>
	/// Null clears the selection and hides the marker; otherwise the marker is re-parented under
	/// the cell and set to anchored position (0,0).
	/// </summary>
	private void OnClickCell(ItemCell cell) {
		if (null == _goSelectGo) {
			return;
		}
		_curCell = cell;
		if (null != _curCell) {
			_curSlot = _curCell.slot;
			_curRoomType = _curCell.RoomType;
			_goSelectGo.SetActive(true);
			// Re-parenting only when the parent differs skips repositioning when the same cell is
			// clicked again.
			if (_goSelectGo.transform.parent != _curCell.go.transform) {
				_goSelectGo.transform.SetParent(_curCell.go.transform, false);
				_goSelectGo.transform.position = _curCell.go.transform.position;
				var rt = _goSelectGo.transform as RectTransform;
				Vector2 v = rt.anchoredPosition;
				v.x = 0;
				v.y = 0;
				rt.anchoredPosition = v;
			}
		} else {
			_curSlot = -1;
			_curRoomType = -1;
			_goSelectGo.SetActive(false);
		}
	}

	/// <summary>
	/// Runs as the scroller reuses a cell for another index: a cell now showing the remembered slot
	/// gets the marker, while the selected object now showing another slot hides it.
	/// </summary>
	private void OnUpdateCell(ItemCell cell) {
		if (null == _goSelectGo) {
			return;
		}
		if (cell.slot == _curSlot && cell.RoomType == _curRoomType) {
			OnClickCell(cell);
			return;
		}
		if (cell == _curCell) {
			_goSelectGo.SetActive(false);
		}
	}

	private void OnBagUpdate(object obj) {
		BagEvent e = (BagEvent)obj;
		if (e.roomType == 14) {
			UpdateEquipView();
		}
	}



	/// <summary>
	/// Any click-down event closes the attribute panel.
	/// </summary>
	protected virtual void OnMouseDown(object obj) {
		if (_suitAddAttrPanel != null) {
			_suitAddAttrPanel.SetVisible(false);
		}
	}

	public void AddListener() {
		EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
		EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseDown);
	}

	public void RemoveListener() {
		EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
		EventManager.UnRegist(EventEnum.OnMouseClickDown, OnMouseDown);
	}

	private void UpdateEquipView() {
		for (int i = 0; i < 10; i++) {
			var data = _bagModel.HolyEquip.GetItem(i);
			_itmeList[i].SetData(data);
		}
		// The fight value uses the role-module attribute list, while the suit panel lists the
		// holy-module one.
		_fightValueText.text = Util.CaculateFightValue(_holyEquipModel.CaculateAttrList(AttriUtil.ATTRI_MODULE_ROLE), AttriUtil.ATTRI_MODULE_ROLE).ToString();
	}

	public void Show(int slot = -1) {
		if (_isShow) {
			return;
		}
		AddListener();
		_isShow = true;
		_go.SetActive(true);
		_bagView.Show(ModelConst.Room_Type_HolyBag);
		UpdateEquipView();
	}

	public void Hide() {
		if (!_isShow) {
			return;
		}
		RemoveListener();
		_isShow = false;
		_go.SetActive(false);
		_bagView.Hide();
		// Clears any remaining selection; OnHideRoom clears it only when the selected cell belongs
		// to the hidden room.
		OnClickCell(null);
	}

	public void Dispose() {

    }
}
