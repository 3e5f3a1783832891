/*
 * Shows another player's name, level, combat value, guild, career icon, equipment and full-body
 * model, and lets the viewer send a friend request. ShowWithPlayerId stores the target id before
 * the window becomes visible, and OnShow sends the view request for that id. The response event
 * stores the view data in _playerStruct, which ReAddModel, UpdateView and UpdateEquipView all
 * read. Equipment cells are created once and looked up by index through GetCell.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using UnityEngine.UI;
using game_common;
using System;
using game_common.net_msg;


public class WndPlayerReview : WndBase 
{
	PlayerViewDataRecord _playerStruct;
	
	EquipControl _equipControl;
	/// <summary>
	/// Maps a server equipment position to a cell index, so position 1 fills cell 4 and position 4
	/// fills cell 1.
	/// </summary>
	List<int> _equipCellOrderList = new List<int>(){0, 4, 2, 3, 1, 5, 6, 7 };
	Image _careerImg;
	uint _playerId;
	Text _nameText;
	Text _lvText;
	Text _fightValueText;
	Text _guildText;

	GameObject _equipCellParent;
	GameObject _cellTemplate;
	Dictionary<int, RoleEquipItemCell> _cellDict = new Dictionary<int, RoleEquipItemCell>();
	List<GameObject> _equipCellGoList = new List<GameObject>();
	List<ItemEquipInfo> _tempList = new List<ItemEquipInfo>();

	RoleModel _roleModel;

	GameObject _roleDisplay;
	UIColoringModel _dyeRoleDisplay;
	
	public override void Dispose()
	{
		base.Dispose();
		_equipCellGoList.Clear();
		_cellDict.Clear();
	}
	
	public void ShowWithPlayerId(uint playerId)
	{
		_playerId = playerId;
		IsVisible = true;
		
	}
	
	public override void Init()
	{
		base.Init();
		wndType = WndType.NeedBg;
		_roleModel = ModelManager.Get<RoleModel>();
		
		_equipControl = ControlManager.Get<EquipControl>();
	}
	
	protected override void InitUI()
	{
		base.InitUI();
		
		_equipCellParent = UGUITools.Find(_go, "equipCellParent"); 
		_cellTemplate = UGUITools.Find(_go, "equipCellParent/CommonItemCell");
		_nameText = UGUITools.GetComponent<Text>(_go, "textGroup/nameText");
		_lvText = UGUITools.GetComponent<Text>(_go, "textGroup/levelText");
		_fightValueText = UGUITools.GetComponent<Text>(_go, "textGroup/fightValueText");
		_fightValueText.text = "";
		_guildText = UGUITools.GetComponent<Text>(_go, "textGroup/roleIdTextDes"); 
		_careerImg = UGUITools.GetComponent<Image>(_go, "careerBtn/bg2");
		
		// Creates all eight cells up front, in index order, so GetCell later only returns cached
		// ones.
		for(int i=0; i<8;i++)
		{
			GameObject go = UGUITools.Find(_go, "equipCells/equipCell" + i.ToString());
			_equipCellGoList.Add(go);
			GetCell(i);
		}
		
		_roleDisplay = UGUITools.Find(_go, "roleDisplay");
		_dyeRoleDisplay = new UIColoringModel(_roleDisplay);
	}
	
	protected override void OnShow ()
	{
		base.OnShow ();
		
		GameObject addFriendGo = GetGameObject("addFriend");
		// The add-friend button is greyed in cross-server mode; AddFriendClicked checks the same
		// flag and refuses the request.
		if (RoleControl.SelfData.isInCrossServer)
		{
			UGUITools.SetGray(addFriendGo, true);
		}
		else
		{
			UGUITools.SetGray(addFriendGo, false);
		}
		
		EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
		EventManager.Regist(EventEnum.OnMsgPlayerViewResponse, OnMsgPlayerViewResponse);
		UIButton.Get(GetGameObject("CommonCloseBtn"))._onClick = CloseView;
		UIButton.Get(addFriendGo)._onClick = AddFriendClicked;
		
		// Relies on _playerId having been set by ShowWithPlayerId before the window is shown.
		_equipControl.MsgPlayerViewRequest(_playerId);
	}

	protected override void OnHide ()
	{
		EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
		EventManager.UnRegist(EventEnum.OnMsgPlayerViewResponse, OnMsgPlayerViewResponse);
		UIButton.Get(GetGameObject("CommonCloseBtn"))._onClick = null;
		UIButton.Get(GetGameObject("addFriend"))._onClick = null;
		base.OnHide ();
	}
	
	void OnMsgPlayerViewResponse(object msg)
	{
		MsgPlayerViewResponse viewResp = msg as MsgPlayerViewResponse;
		_playerStruct = viewResp.view_data;
		ReAddModel();
		UpdateView();
	}
	
	void UpdateView()
	{
		// Nothing is filled in while the local scene player is missing, even when view data has
		// arrived.
		if (_roleModel.SelfScenePlayer == null)
		{
			return;
		}
		
		int combat = _roleModel.SelfScenePlayer.player.combat;
		
		// An empty guild name shows word 1001742; otherwise word 1001741 is followed by the guild
		// name.
		_guildText.text = _playerStruct.body_data.guild_name != string.Empty ? LanguageManager.GetWord(1001741) + _playerStruct.body_data.guild_name: LanguageManager.GetWord(1001742);
		_nameText.text = _playerStruct.body_data.name;
		_lvText.text = "Lv." + _playerStruct.body_data.level;
		_fightValueText.text = _playerStruct.combat.ToString();
		CareerUtil.GetCareerIconSprite(_playerStruct.body_data.career, delegate(UnityEngine.Object obj, string p)
		{
			Sprite sp = obj as Sprite;
			UGUITools.SetSprite(_careerImg, sp);
			_careerImg.SetNativeSize();
		});
		
		UpdateEquipView();
	}
	
	void UpdateEquipView()
	{
		// The grid map is keyed by equipment position; each entry holds the bag, equip and grid
		// data for one slot.
		System.Collections.IDictionaryEnumerator enumerator = _playerStruct.griditem.GetMapIEnumerator();
		string playerId = _playerStruct.player_id.ToString();
		_tempList.Clear();
		while(enumerator.MoveNext()) {
			var pair = enumerator.Entry;		    
			var pos = (int)pair.Key;
			// Positions 8 and above are skipped: the order list and cell list hold eight entries.
			if (pos>=8)
				continue;
			PlayerEquipGridAllData gridData = enumerator.Entry.Value as PlayerEquipGridAllData;
			
			RoleEquipItemCell roleEquipCell = GetCell(_equipCellOrderList[pos]);
			
			ItemInfo item = ItemInfo.Get(gridData.bag_data);
			ItemEquipInfo itemInfo = null;
			// For a filled slot the placeholder image under the position's cell object is hidden
			// and the item is kept in _tempList.
			if (item != null)
			{
				itemInfo = ItemEquipInfo.Get(item, gridData.equip_data, gridData.grid_data, true, playerId);
				Util.GetComponent<Image>(_equipCellGoList[pos].gameObject, "equipCell").gameObject.SetActive(false);
				_tempList.Add(itemInfo);
			}
			// Slots without an item still call SetSlot, with a null info.
			roleEquipCell.SetSlot(itemInfo, pos, ModelConst.Room_Type_EquipBag, true);
			roleEquipCell.SetOperateState(0);	// 去掉操作提示符
			
			EquipGridData equipGridData = gridData.grid_data;
			if (equipGridData != null)
			{
				roleEquipCell.SetStrengLv(equipGridData.strength_level);
			}
			
			EquipModel equip = ModelManager.Get<EquipModel>();
			// Called inside the loop, so the dynamic data is sent with the items gathered so far
			// on every pass.
			equip.UpdateOtherBodyEquipDynamicData(playerId, _tempList);
		}
	}
	
	/// <summary>
	/// 获取cell
	/// </summary>
	/// <returns>The cell.</returns>
	/// <param name="index">Index.</param>
	RoleEquipItemCell GetCell(int index)
	{
		// Cells are created lazily and cached by index, so each index gets at most one cloned
		// cell.
		if (_cellDict.ContainsKey(index))
		{
			return _cellDict[index];
		}
		RoleEquipItemCell cell = new RoleEquipItemCell();

		cell.go = UGUITools.AddChild(_equipCellParent, _cellTemplate);
		cell._onClick = OnCellClick;
		_cellDict.Add(index, cell);
		
		return cell;
	}

	/// <summary>
	/// Raises the cell click event.
	/// </summary>
	/// <param name="cell">Cell.</param>
	void OnCellClick(CellBase cell)
	{
		ItemCellUtil.OnClickCell(cell, ItemMenuType.Use, TipCloseOptions.Out);
	}
	
	/// <summary>
	/// 背包更新事件
	/// </summary>
	/// <param name="obj">Object.</param>
	void OnBagUpdate(object obj)
	{
		BagEvent bagEvent = (BagEvent)obj;
		// Only bag updates for the equipment room rebuild the equipment cells.
		if(ModelConst.Room_Type_EquipBag == bagEvent.roomType)
		{
			UpdateEquipView();
		}
	}
	
	/// <summary>
	/// 重新创建模型
	/// </summary>
	public void ReAddModel()
	{
		// Needs the window's root object; the display is recreated only if InitUI has not already
		// built it.
		if(_go != null)
		{
			if(_roleDisplay == null)
			{
				_roleDisplay = UGUITools.Find(_go, "roleDisplay");
			}
			if(_dyeRoleDisplay == null)
				_dyeRoleDisplay = new UIColoringModel(_roleDisplay);
			uint modelId = (uint)_playerStruct.body_data.model_id;
			uint fashionId = 0;
			uint holyId = (uint)_playerStruct.body_data.holy_id;
			uint wingId = (uint)_playerStruct.body_data.wing_id;
			if (_playerStruct.body_data.using_fashion_data != null)
			{
				fashionId = (uint)_playerStruct.body_data.using_fashion_data.fashion_id;
			}
			
			PlayerFashionData playerFashionData = PlayerFashionData.GetPlayerFashionDataInstance(_playerStruct.body_data);
			// The body appearance comes from the fashion data built from body_data.
			_dyeRoleDisplay.ShowCompleteBody(playerFashionData, 650, 490, default(Vector3), true, 1f, true, 180, 0, null);
		}
	}

	private void AddFriendClicked(object obj)
	{
		if (RoleControl.SelfData.isInCrossServer)
		{
			QuickTips.ShowErrorMsg(GlobalDefine.Add_FRIEND_IN_CROSS_SERVER_ERROR_CODE);
			return;
		}
		// A target on the viewer's black list first gets a confirmation; confirming sends the
		// request and hides the window, while cancelling does nothing.
		if (ModelManager.Get<FriendModel>().friendItemInfoList.BlackItemInfoList.ContainsKey(_playerStruct.player_id))
		{
			WndCommonConfirm window = UIManager.Instance.ShowWnd<WndCommonConfirm>();
			string title = "";
			string content = LanguageManager.GetWord(1001093);
			System.Action call = () =>
			{
				ModelManager.Get<FriendModel>().AddFriendRequest(_playerStruct.player_id);
				this.IsVisible = false;
			};
			window.SetInfo(title, content, call, () => { });

			return;
		}
		ModelManager.Get<FriendModel>().AddFriendRequest(_playerStruct.player_id);
		this.IsVisible = false;
	}

	private void CloseView(object obj)
	{
		IsVisible = false;
		Dispose();
	}
}
