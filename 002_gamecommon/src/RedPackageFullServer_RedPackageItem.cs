/*
 * Shows one red packet as a scroll-list row: the sender's name and head icon, plus either an
 * openable face or a closed face with one of two status marks. SetData stores the RedPacketShow
 * and picks the face, and the open button and GetDynamicData both read that stored value, so
 * SetData must run before either is used.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class RedPackageFullServer_RedPackageItem : UIScrollItem
{
	// 普通红包
	private GameObject _normalBg;
	private GameObject _hasTokenGo;
	private GameObject _tooLateGo;

	// 拆开的时候显示的红包
	private GameObject _openBg;
	private Button _openBtn;

	private Text _nameText;
	private Image _headIcon;

	private RedPacketShow _dynamicData;

	public RedPackageFullServer_RedPackageItem(GameObject go) : base(go)
	{
		_normalBg = UGUITools.Find(_root, "normalBg");

		_hasTokenGo = UGUITools.Find(_normalBg, "hasToken");
		_tooLateGo = UGUITools.Find(_normalBg, "tooLate");

		_openBg = UGUITools.Find(_root, "openBg");
		_openBtn = UGUITools.GetComponent<Button>(_openBg, "openBtn");
		// Uses the packet id from the latest SetData call, so a reused row asks about the packet
		// it shows now.
		_openBtn.onClick.AddListener(() =>
		{
			ControlManager.Get<RedPackageControl>().RequestRedPackageState(_dynamicData.packet_id);
		});

		_nameText = UGUITools.GetComponent<Text>(_root, "name");
		_headIcon = UGUITools.GetComponent<Image>(_root, "icon");
	}

	public override void SetData(object obj)
	{
		// obj must be a RedPacketShow. Any other object becomes null here, and the next line
		// throws.
		_dynamicData = obj as RedPacketShow;
		_nameText.text = _dynamicData.head_show.player_name;
		HeaderUtil.SetHeadIcon(_headIcon, _dynamicData.head_show.head_id);

		int finishTime = _dynamicData.finish_time;
		// Only finish_time 0 with is_taken 0 shows the open face. A nonzero finish_time with
		// is_taken 0 shows tooLate, and every taken packet shows hasToken on the closed face.
		if (finishTime == 0)
		{
			if (_dynamicData.is_taken == 0)
			{
				Util.SetActiveExt(_normalBg, false);
				Util.SetActiveExt(_openBg, true);
			}
			else
			{
				Util.SetActiveExt(_normalBg, true);
				Util.SetActiveExt(_openBg, false);
				Util.SetActiveExt(_hasTokenGo, true);
				Util.SetActiveExt(_tooLateGo, false);
			}
		}
		else
		{
			Util.SetActiveExt(_normalBg, true);
			Util.SetActiveExt(_openBg, false);

			if (_dynamicData.is_taken == 0)
			{
				Util.SetActiveExt(_hasTokenGo, false);
				Util.SetActiveExt(_tooLateGo, true);
			}
			else
			{
				Util.SetActiveExt(_hasTokenGo, true);
				Util.SetActiveExt(_tooLateGo, false);
			}
		}
	}

	public RedPacketShow GetDynamicData()
	{
		return _dynamicData;
	}

	public override void Dispose()
	{

	}
}
