/*
 * One row in the moment list, showing either a player (idol or fan) or a notice in two child
 * layouts that share the head icon and level text. The list setters assign type before SetInfo,
 * because SetInfo uses the type to decide how to cast the data. Player rows start a download of
 * the player's custom icon and store the loaded image in the model. The icon is swapped in when an
 * OnMomentThumbDowned event names that icon. Clicking a row requests the notice's moment or the
 * player's moments. The delete button, shown only for idols, sends an attention request.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine;

public class MomentMsgAndRoleItem : BaseMonmentView
{
	private Image _headIcon;
	private Text _txtLevel;
	private MomentMsgType _type;

	private Image _campIcon;
	private Text _txtName;
	private GameObject _btnDelete;

	private Text _txtMsgName;
	private Text _txtType;
	private Text _txtTime;
	private Text _txtContent;

	private GameObject _msgGo;
	private GameObject _roleGo;

	private object _data;

	private MomentModel _model;

	public MomentMsgType type
	{
		get
		{
			return _type;
		}
		set
		{
			// Child visibility is updated only when the type actually changes.
			if (_type == value)
			{
				return;
			}
			_type = value;
			// Notices use messageItem; idols and fans use roleItem, and only idols show the delete
			// button.
			_roleGo.SetActive(_type != MomentMsgType.Notice);
			_msgGo.SetActive(_type == MomentMsgType.Notice);
			_btnDelete.gameObject.SetActive(_type == MomentMsgType.Idols);
		}
	}

	protected override void InitView()
	{
		base.InitView();
		_model = ModelManager.Get<MomentModel>();
		_headIcon = GetComponent<Image>("headIcon");
		_txtLevel = GetComponent<Text>("txtLevel");
		_campIcon = GetComponent<Image>("roleItem/campIcon");
		_txtName = GetComponent<Text>("roleItem/txtName");
		_btnDelete = GetGameObject("roleItem/btnDelete");
		UIButton.Get(_btnDelete)._onClick = OnDelecteClick;

		_txtMsgName = GetComponent<Text>("messageItem/txtName");
		_txtType = GetComponent<Text>("messageItem/txtType");
		_txtTime = GetComponent<Text>("messageItem/txtTime");
		_txtContent = GetComponent<Text>("messageItem/txtContent");
		_msgGo = GetGameObject("messageItem");
		_roleGo = GetGameObject("roleItem");

		UIButton.Get(_gameObject)._onClick = OnClick;

		// The handler removes itself once it finds that the GameObject has been destroyed.
		EventManager.Regist(EventEnum.OnMomentThumbDowned, OnThumbDowned);
	}

	void OnThumbDowned(object obj)
	{
		if (gameObject == null)
		{
			EventManager.UnRegist(EventEnum.OnMomentThumbDowned, OnThumbDowned);
			return;
		}
		if (type == MomentMsgType.None || type == MomentMsgType.Notice)
		{
			return;
		}
		PlayerMomentSimplifyData data = _data as PlayerMomentSimplifyData;
		if (data == null)
		{
			return;
		}
		// obj is compared as a string with the icon key, and the sprite is taken only if the
		// model's texture map already holds that key. The material is then reset to null.
		if (!string.IsNullOrEmpty(data.playerIcon) && data.playerIcon == obj.ToString() && _model.textureMap.ContainsKey(data.playerIcon))
		{
			_headIcon.sprite = _model.textureMap[data.playerIcon].sprite;
			_headIcon.material = null;
		}
	}

	public void SetInfo(object data)
	{
		// The raw data is kept in _data for the click and icon handlers, which cast it again.
		_data = data;
		if (_type == MomentMsgType.Notice)
		{
			UpdateView(data as PlayerMomentNoticeData);
		}
		else
		{
			UpdateView(data as PlayerMomentSimplifyData);
		}

	}

	private void UpdateView(PlayerMomentSimplifyData data)
	{
		_txtName.text = data.playerName;
		_txtLevel.text = data.level.ToString();
		HeaderUtil.SetHeadIcon(_headIcon, data.modelId);
		// The camp icon is applied later through LoadCallBack.
		CareerUtil.GetCareerIconSprite(data.career, LoadCallBack);

		DownImgInfo info;
		if (!string.IsNullOrEmpty(data.playerIcon))
		{
			// A download is started only for players with a custom icon key. The result goes to
			// OnImgLoaded, which adds it to the model's images.
			info = DownImgInfo.Get(BeautyUtil.BeautyImgSavePath, data.playerIcon);
			info.type = ImgOptionType.Beauty;
			info.onLoaded = OnImgLoaded;
			ImgDownloadManager.Instance.LoadImg(info);
		}
	}

	private void OnImgLoaded(DownImgInfo downInfo)
	{
		ImgData data = ImgData.Get(downInfo);
		if (data == null)
		{
			return;
		}
		_model.AddImgData(data);
	}

	private void LoadCallBack(object obj, string p)
	{
		_campIcon.SetSprite(obj as Sprite);
	}

	private void UpdateView(PlayerMomentNoticeData data)
	{
		_txtMsgName.text = data.name;
		_txtLevel.text = data.level.ToString();
		if (data.isLike)
		{
			// Likes show a fixed localized word, and comment notices show the comment text.
			_txtType.text = LanguageManager.GetWord(1001615);
		}
		else
		{
			_txtType.text = data.comments;
		}

		HeaderUtil.SetHeadIcon(_headIcon, data.playerData.modelId);
		_txtContent.text = data.simpleContent;
		_txtTime.text = data.sendTimeStr;
	}

	private void OnDelecteClick(GameObject go)
	{
		if (_data == null || !(_data is PlayerMomentSimplifyData))
		{
			return;
		}
		// Sends the player's id with the fixed second argument 1u; rows whose data is not player
		// data are ignored.
		_model.MsgReqMomentsDoAttention((_data as PlayerMomentSimplifyData).playerId, 1u);
	}

	private void OnClick(GameObject go)
	{
		if (_data == null)
		{
			return;
		}
		if (_type == MomentMsgType.Notice)
		{
			// A notice click requests its single moment by uid, while a player click loads that
			// player's moments through the mediator.
			_model.MsgReqGetSomeMoments((new List<string>() { (_data as PlayerMomentNoticeData).uid }));
		}
		else
		{
			_model.GetPlayerMomentData((_data as PlayerMomentSimplifyData).playerId, mediator);
		}

	}
}
