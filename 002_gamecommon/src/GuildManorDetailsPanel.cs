/*
 * Popup showing a manor city's name, its level and up to three rows of six reward icons.
 * UpdateManorInfo fills it from a GuildManorCityVo. The close button and OnViewShow both hide it,
 * so it only appears while something sets IsVisible to true.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class GuildManorDetailsPanel : PanelBase
{
	private ButtonHelper _btnClose;

	private Text _txtName;

	private Text _txtLevelName;

	private List<List<IconHelper>> _rewardList;

	public GuildManorDetailsPanel(GameObject basePanel) : base(basePanel) {}	

	protected override void Init()
	{
		base.Init();

		_btnClose = new ButtonHelper(_basePanel.SearchIncludeChildren("CommonCloseBtn"));

		_btnClose.SetClickEvent(() =>
			{
				IsVisible = false;
			});

		_txtName = _basePanel.SearchIncludeChildren<Text>("titleText");

		_txtLevelName = _basePanel.Search<Text>("levelName");

		_rewardList = new List<List<IconHelper>>();

		// Three reward rows of six slots each, bound to children rewardTypeN/reward1 to reward6.
		for (int i = 0; i < 3; i++)
		{
			var item = new List<IconHelper>();

			for (int j = 1; j <= 6; j++)
			{
				item.Add(new IconHelper(_basePanel.Search("rewardType" + i, "reward" + j), enableDispose: true));
			}

			_rewardList.Add(item);
		}
	}

	public void UpdateManorInfo(GuildManorCityVo vo)
	{
		_txtName.text = vo.Name;

		_txtLevelName.text = vo.ManorLevel;

		// Row ii uses vo.RewardList[ii], so RewardList needs at least three entries. Slots past
		// that row's count are hidden; for example, 4 rewards show slots 0 to 3 and hide slots 4
		// and 5.
		_rewardList.Foreach((v, ii) =>
			{
				for (int i = 0; i < v.Count; i++)
				{
					var rewardCount = vo.RewardList[ii].Count;

					v[i].SetVisible(i < rewardCount);

					if (i < rewardCount)
					{
						var itemConfig = ConfigManager.GetConfig<ConfigItemBase>(vo.RewardList[ii][i]);

						v[i].SetIcon(itemConfig.Icon);

						// The fragment marker appears only for items whose config has a
						// FragmentIcon.
						v[i].SetFragmentVisible(!string.IsNullOrEmpty(itemConfig.FragmentIcon));

						v[i].SetQuality(itemConfig.Quality);

						// Each visible slot opens the item tip for its own config when clicked.
						v[i].SetClickEvent(go=>
							{
								ViewManager.Get<WndTemplateItemTip>().Show(itemConfig,ItemMenuType.None,TipCloseOptions.Out);
							});
					}
				}
			});
	}

	protected override void RegistEvents() {}

	protected override void OnShow()
	{
		base.OnShow();
	}

	protected override void OnHide()
	{
		base.OnHide();
	}

	public override void OnViewShow()
	{
		base.OnViewShow();
		
		// Hidden on every view show, so stale city info is not shown until it is made visible
		// again.
		IsVisible = false;
	}

	public override void OnViewHide()
	{
		base.OnViewHide();
	}

	protected override void OnDispose()
	{
		base.OnDispose();

		_btnClose.Dispose();

		_rewardList.Foreach(v => v.ForeachDispose());

		_rewardList.Clear();
	}
}
