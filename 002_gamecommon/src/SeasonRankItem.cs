/*
 * Fills one row of the season ranking list from a SeasonRankData. The constructor calls InitView,
 * which looks up the child widgets by path and fixes the three top-rank colours. SetData then
 * fills up to three text columns, a VIP label, a server name, a sex icon, and a rank icon or
 * number. Top-three rows get coloured text. UpdateBg is a separate call that takes the row's list
 * index and sets alternating backgrounds. Sprites come through ResourceManager.LoadAsset
 * callbacks, so images change only when each asset has loaded.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SeasonRankItem : BaseItemView
{
	protected Text _rankText;
	/// <summary>
	/// Holds txt0, txt1 and txt2 in order, so entry i always shows listText[i] of the bound data.
	/// </summary>
	protected List<Text> _textList = new List<Text>();
	protected Text _vipLvTxt;
	protected Text _txtServerName;
	protected Image _imgSex;
	private Image _rankIcon;
	private Image _selectIcon;
	private Image _bg;
	public SeasonRankData _rankData;
	/// <summary>
	/// Index 0 to 2 hold the colours for ranks 1 to 3; only three entries are ever added.
	/// </summary>
	private List<string> _colors = new List<string>(5);
	public SeasonRankItem(GameObject go) : base(go, null)
	{
		InitView();
	}

	protected override void InitView()
	{
		base.InitView();
		_rankText = GetComponent<Text>("rankTxt");
		for (int i = 0; i < 3; i++)
		{
			Text item = GetComponent<Text>("txt" + i);
			_textList.Add(item);
		}
		_vipLvTxt = GetComponent<Text>("txtLv");
		_rankIcon = GetComponent<Image>("icon");
		_txtServerName = GetComponent<Text>("txtServerName");
		_selectIcon = GetComponent<Image>("selfIcon");
		_bg = GetComponent<Image>("bg");
		_imgSex = GetComponent<Image>("imgSex");

		_colors.Add("#ec1b42");
		_colors.Add("#0148fc");
		_colors.Add("#0e9236");
	}

	/// <summary>
	/// A null argument returns at once, so the row keeps whatever it showed before.
	/// </summary>
	public void SetData(SeasonRankData data)
	{
		if (data == null)
		{
			return;
		}

		_rankData = data;
		// Columns past the data's text count are hidden; for example, a listText of two strings
		// fills txt0 and txt1 and hides txt2.
		for (int i = 0; i < _textList.Count; i++)
		{
			if (i < _rankData.listText.Count)
			{
				_textList[i].text = _rankData.listText[i];
				_textList[i].gameObject.SetActive(true);
			}
			else
			{
				_textList[i].gameObject.SetActive(false);
			}
		}

		// A vip of 0 or less blanks the label; vip 3 shows "V3".
		if (_rankData.msgData.vip > 0)
		{
			_vipLvTxt.text = "V" + _rankData.msgData.vip;
		}
		else
		{
			_vipLvTxt.text = "";
		}

		string id = data.msgData.fore_id.ToString();
		// Only an empty id string falls back to the name of the server the player logged in to.
		string serverName = !string.IsNullOrEmpty(id) ? GameConfig.GetServerInfoByID(id).name : ModelManager.Get<LoginModel>().serverInfo.loginServerInfo.name;
		_txtServerName.text = serverName;

		// sex 0 loads the "nan" sprite from ui/common; any other value loads "nv".
		ResourceManager.LoadAsset("ui/common", (Object obj, string path) =>
		{
			UGUITools.SetSprite(_imgSex, obj as Sprite);
		}, _rankData.msgData.sex == 0 ? "nan" : "nv");

		UpdateRankNum();
		// Must run after the texts are assigned above, because it wraps the current text in a
		// colour tag.
		SetTextColor(_rankData.position);
	}

	/// <summary>
	/// Only positions 1 to 3 are coloured; position 2, for example, wraps each column in
	/// "&lt;color=#0148fc&gt;…&lt;/color&gt;". Position -1 (unranked) and 4 or higher leave the
	/// text plain.
	/// </summary>
	private void SetTextColor(int position)
	{
		if (position < 4 && position != -1)
		{
			for (int i = 0; i < 3; i++)
			{
				_textList[i].text = "<color=" + _colors[position - 1] + ">" + _textList[i].text + "</color>";
			}
		}
	}

	public void UpdateBg(int index)
	{
		if (_bg == null)
		{
			return;
		}

		// Even indexes load "box_line" and odd ones "feneLan", so neighbouring rows alternate;
		// index 3 gets "feneLan".
		if (index % 2 == 0)
		{
			LoadSprite("box_line");
		}
		else
		{
			LoadSprite("feneLan");
		}
	}

	private void LoadSprite(string name)
	{
		ResourceManager.LoadAsset("ui/common", (Object obj, string path) =>
		{
			UGUITools.SetSprite(_bg, obj as Sprite);
		}, name);
	}

	/// <summary>
	/// Ranks 1 to 3 show the sprite "top1" to "top3" from ui/rank in place of the number. Position
	/// -1 shows a localized word. Any other position shows its number.
	/// </summary>
	private void UpdateRankNum()
	{
		if (_rankData.position < 4 && _rankData.position != -1)
		{
			_rankIcon.gameObject.SetActive(true);
			_rankText.gameObject.SetActive(false);
			ResourceManager.LoadAsset("ui/rank", (Object obj, string p) =>
			{
				UGUITools.SetSprite(_rankIcon, obj as Sprite);
			}, "top" + _rankData.position);
		}
		else
		{
			_rankText.gameObject.SetActive(true);
			if (_rankData.position == -1)
			{
				_rankText.text = LanguageManager.GetWord(1001653);
			}
			else
			{
				_rankText.text = _rankData.position.ToString();
			}

			_rankIcon.gameObject.SetActive(false);
		}
	}
}
