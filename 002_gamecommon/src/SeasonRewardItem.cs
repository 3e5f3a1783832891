/*
 * Fills one row of the reward tier list. It shows a rank icon or a rank number or range, and up to
 * six reward item slots. The slots are chosen by the current world level. The constructor runs
 * InitView to look up the label, icon, background and the six slots. SetData draws the rank label
 * and then the rewards from one ConfigSeasonrankresult. UpdateBg alternates backgrounds by row
 * index, the same way as SeasonRankItem.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SeasonRewardItem : BaseItemView
{
	protected Text _rankText;
	private Image _rankIcon;
	private Image _bg;
	private ConfigSeasonrankresult _curData;
	/// <summary>
	/// Six fixed slots, GoItem0 to GoItem5; rewards beyond six are not shown.
	/// </summary>
	private List<TemplateItemCell> itemList = new List<TemplateItemCell>();
	public SeasonRewardItem(GameObject go) : base(go, null)
	{
		InitView();
	}

	protected override void InitView()
	{
		base.InitView();
		_rankText = GetComponent<Text>("rankTxt");
		_rankIcon = GetComponent<Image>("icon");
		_bg = GetComponent<Image>("bg");

		for (int i = 0; i < 6; i++)
		{
			TemplateItemCell cell = new TemplateItemCell();
			cell.go = GetGameObject("itemlist/GoItem" + i);
			itemList.Add(cell);
		}
	}

	public void SetData(ConfigSeasonrankresult data)
	{
		_curData = data;
		UpdateRankNum();
		UpdateReward();
	}

	public void UpdateBg(int index)
	{
		if (_bg == null)
		{
			return;
		}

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
	/// Chooses the label from the tier's first rank. Below 4, it shows the "top" sprite for that
	/// rank. From 4 up, it shows a range such as "4～10" or a single number.
	/// </summary>
	private void UpdateRankNum()
	{
		if (_curData.SeverSeason[0] < 4)
		{
			_rankIcon.gameObject.SetActive(true);
			_rankText.gameObject.SetActive(false);
			ResourceManager.LoadAsset("ui/rank", (Object obj, string p) =>
			{
				UGUITools.SetSprite(_rankIcon, obj as Sprite);
			}, "top" + _curData.SeverSeason[0]);
		}
		else
		{
			_rankText.gameObject.SetActive(true);
			if (_curData.SeverSeason.Count > 1)
			{
				_rankText.text = string.Format("{0}～{1}", _curData.SeverSeason[0], _curData.SeverSeason[1]);
			}
			else
			{
				_rankText.text = _curData.SeverSeason[0].ToString();
			}
			_rankIcon.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Each Reward row is a threshold and a reward id, and the first row whose threshold is above
	/// the world level wins. With rows [100, 501] and [200, 502], world level 150 picks 502. With
	/// no match the id stays 0.
	/// </summary>
	private void UpdateReward()
	{
		int rewardId = 0;
		int worldLv = ModelManager.Get<WorldLevelModel>().WorldLevel;
		for (int i = 0; i < _curData.Reward.Count; i++)
		{
			if (worldLv < _curData.Reward[i][0])
			{
				rewardId = _curData.Reward[i][1];
				break;
			}
		}

		ConfigSeasonrankreward rewardCfg = ConfigManager.GetConfig<ConfigSeasonrankreward>(rewardId);
		if (rewardCfg == null)
		{
			// No reward config for the chosen id hides all six slots.
			for (int i = 0; i < 6; i++)
			{
				itemList[i].go.SetActive(false);
			}
			return;
		}

		for (int i = 0; i < 6; i++)
		{
			// Each ItemList entry holds a template id and a count. Slots past the list length are
			// hidden, so three items show GoItem0 to GoItem2.
			if (i < rewardCfg.ItemList.Count)
			{
				itemList[i].go.SetActive(true);
				itemList[i].templateId = rewardCfg.ItemList[i][0];
				itemList[i].count = rewardCfg.ItemList[i][1];
			}
			else
			{
				itemList[i].go.SetActive(false);
			}
		}
	}
}
