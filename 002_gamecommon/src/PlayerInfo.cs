/*
 * Binds one player's battle report panel: head, name, level, damage dealt and damage taken, plus a
 * friend button. Each value is shown with its share of a total as a slider fill and a one-decimal
 * percentage. Init must be called first to find every child by path. SetDamage then stores the
 * report that the friend button and IsVisible rely on. The friend button only appears for other
 * players whose friend type is Stranger. Clicking it sends a friend request, with a confirmation
 * step first if the player is on the black list.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

internal class PlayerInfo
{
	private GameObject _goDataView;

	private List<Image> _imgEquipList = new List<Image>();

	private Image _imgHeadIcon;

	private Image _imgMVP;

	private Text _txtName;

	private Text _txtLevel;

	private Text _txtExport;

	private Text _txtDamage;

	private Text _txtBear;

	private Slider _sldExport;

	private Slider _sldDamage;

	private Slider _sldBear;

	private Text _txtExportPercent;

	private Text _txtDamagePercent;

	private Text _txtBearPercent;

	private Text _txtKill;

	private Text _txtAssist;

	private Text _txtDie;

	private Text _txtMoney;

	private GameObject _go;

	private GameObject _goFriend;

	private DamageGuildEliateBattleInfoData _infoDamage;

	public void Init(GameObject go)
	{
		this._go = go;
		Transform transform = go.transform;
		this._goDataView = transform.FindChild("dataView").gameObject;
		this._imgHeadIcon = Util.GetComponent<Image>(transform, "goHead/imgIcon");
		this._imgMVP = Util.GetComponent<Image>(transform, "goHead/imgMvp");
		this._txtName = Util.GetComponent<Text>(transform, "txtName");
		this._txtLevel = Util.GetComponent<Text>(transform, "txtLevel");
		this._imgMVP.gameObject.SetActive(false);
		this._txtExport = Util.GetComponent<Text>(transform, "dataView/txtExport");
		this._txtDamage = Util.GetComponent<Text>(transform, "dataView/txtDamage");
		this._txtBear = Util.GetComponent<Text>(transform, "dataView/txtBear");
		this._sldExport = Util.GetComponent<Slider>(transform, "dataView/sldExport");
		this._sldDamage = Util.GetComponent<Slider>(transform, "dataView/sldDemage");
		this._sldBear = Util.GetComponent<Slider>(transform, "dataView/sldBear");
		this._txtExportPercent = Util.GetComponent<Text>(transform, "dataView/txtExportPer");
		this._txtDamagePercent = Util.GetComponent<Text>(transform, "dataView/txtDamagePer");
		this._txtBearPercent = Util.GetComponent<Text>(transform, "dataView/txtBearPer");
		this._txtKill = Util.GetComponent<Text>(transform, "equipView/txtKill");
		this._txtAssist = Util.GetComponent<Text>(transform, "equipView/txtAssist");
		this._txtDie = Util.GetComponent<Text>(transform, "equipView/txtDie");
		this._txtMoney = Util.GetComponent<Text>(transform, "equipView/txtMoney");
		// Collects the image slots item0 through item5, in that order.
		for (int i = 0; i < 6; i++)
		{
			this._imgEquipList.Add(Util.GetComponent<Image>(transform, string.Format("equipView/grid/item{0}/equipImg", i)));
		}
		// The friend button is optional: without an imgJobIcon child, no click handler is set and
		// SetDamage skips toggling it.
		Transform jobIconTrans = transform.Find("imgJobIcon");
		if (null != jobIconTrans)
		{
			this._goFriend = jobIconTrans.gameObject;
		}
		if (null != this._goFriend)
		{
			UIButton.Get(this._goFriend)._onClick = new Action<GameObject>(this.OnClickAddFriend);
		}
	}

	/// <summary>
	/// Setting false also clears the stored report, which SetDamage stores again; the friend
	/// handler reads that report.
	/// </summary>
	public bool IsVisible
	{
		get
		{
			return this._go.activeSelf;
		}
		set
		{
			this._go.SetActive(value);
			if (!value)
			{
				this._infoDamage = null;
			}
		}
	}

	public void SetDamage(DamageGuildEliateBattleInfoData reportInfo, TeamWay teamWay, double allDamge, double allDef)
	{
		this._infoDamage = reportInfo;
		HeaderUtil.SetHeadIcon(this._imgHeadIcon, reportInfo.model_id, ImageShape.Square, SetImgSize.NotSetSize, 0);
		this._txtName.text = reportInfo.name;
		this._txtLevel.text = reportInfo.level.ToString();
		this._txtDamage.text = reportInfo.att.ToString();
		// A zero total is replaced by 1 so the division is defined; the share then equals the raw
		// value. With att 250 and a total of 1000, the slider gets 0.25 and the text reads 25.0%.
		if (0.0 == allDamge)
		{
			allDamge = 1.0;
		}
		float damageShare = (float)reportInfo.att / (float)allDamge;
		this._sldDamage.value = damageShare;
		this._txtDamagePercent.text = string.Format("{0}%", (damageShare * 100f).ToString("f1"));
		// Read from the report just stored, so it always matches the player shown by this call.
		FriendType friendTypeById = ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendTypeById(this._infoDamage.playerId);
		if (null != this._goFriend)
		{
			this._goFriend.SetActive(reportInfo.playerId != RoleControl.SelfPlayerID && friendTypeById == FriendType.Stranger);
		}
		// Damage taken is shown with the same share calculation, using the separate total passed
		// in.
		this.SetDef(reportInfo.def, allDef);
	}

	/// <summary>
	/// Can also be called alone to refresh only the damage-taken figures: 30 of 120 gives a slider
	/// of 0.25 and 25.0%, and a zero total counts as 1.
	/// </summary>
	public void SetDef(double defValue, double totalBear)
	{
		this._txtBear.text = defValue.ToString();
		if (0.0 == totalBear)
		{
			totalBear = 1.0;
		}
		float bearShare = (float)defValue / (float)totalBear;
		this._sldBear.value = bearShare;
		this._txtBearPercent.text = string.Format("{0}%", (bearShare * 100f).ToString("f1"));
	}

	private void OnClickAddFriend(GameObject go)
	{
		FriendModel friendModel = ModelManager.Get<FriendModel>();
		// A black-listed player needs confirmation first. Confirming sends the request and hides
		// the panel, which also clears the stored report, while cancelling does nothing.
		if (friendModel.friendItemInfoList.BlackItemInfoList.ContainsKey(this._infoDamage.playerId))
		{
			WndCommonConfirm wndCommonConfirm = UIManager.Instance.ShowWnd<WndCommonConfirm>(new object[0]);
			string info = string.Empty;
			string confirmBtnText = LanguageManager.GetWord(1001093);
			wndCommonConfirm.SetInfo(info, confirmBtnText, delegate
			{
				friendModel.AddFriendRequest(this._infoDamage.playerId);
				this.IsVisible = false;
			}, delegate
			{
			}, 0, 0, ConfirmTickType.Cancel);
		}
		else
		{
			// For any other player the request goes out at once and the panel stays open.
			friendModel.AddFriendRequest(this._infoDamage.playerId);
		}
	}
}
