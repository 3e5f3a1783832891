/*
 * Runs the batch break window, which has an item list on the right, a selection strip, an item tip
 * and a running total read from BatchBreakProxy. Clicking an item shows its tip and selects one
 * unit of it, asking for confirmation first when the item can be sold. Clicking a selected cell
 * removes one unit. The proxy holds the selection: OnShow refreshes it and subscribes for updates,
 * OnHide clears it and unsubscribes, and OK hands over to the selection view.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndBatchBreak : WndBase
{
	private ScrollRect _scroll;

	private Text _tipDesp;

	private Text _lingliText;

	private UIButton _btnClose;

	private UIButton _btnOK;

	private ViewItemTip _tip = new ViewItemTip();

	private ViewBreakItem _items = new ViewBreakItem();

	private ViewBreakSelection _selection = new ViewBreakSelection();

	private bool _isShow;

	private int _numLingli;

	public override void Init()
	{
		base.Init();
		_tip.IsVisible = false;
		_items.IsVisible = false;
		_selection.IsVisible = false;
	}

	protected override void InitUI()
	{
		_btnClose = UIButton.Get(GetGameObject("ButtonClose"));
		_btnClose.gameObject.SetActive(true);
		_btnOK = UIButton.Get(GetGameObject("ButtonOK"));
		_lingliText = GetComponent<Text>("Left/keng/value");
		_scroll = GetComponent<ScrollRect>("Left/scroll");
		_tipDesp = GetComponent<Text>("Left/descript");
		_tip.CachedGo = GetGameObject("Left/scroll/tip0");
		_items.CachedGo = GetGameObject("Right");
		_items.onClick = OnItem;
		_items.onClickReduce = OnItemReduce;
		_selection.CachedGo = GetGameObject("SelectItems");
		_selection.onClick = OnSelection;
		_selection.onClickReduce = OnSelectionReduce;
		_btnClose._onClick = OnBtnClose;
		_btnOK._onClick = OnBtnOK;
	}

	protected override void OnShow()
	{
		// The _isShow guard makes repeated OnShow calls without a hide do nothing, so the proxy is
		// not refreshed or subscribed twice.
		if (_isShow)
		{
			return;
		}
		_isShow = true;
		BatchBreakProxy.Instance.onupdate -= OnSectionUpdate;
		BatchBreakProxy.Instance.onupdate += OnSectionUpdate;
		BatchBreakProxy.Instance.Refresh();
		_tipDesp.gameObject.SetActive(true);
		_tipDesp.text = LanguageManager.GetWord(31003);
		_tip.IsVisible = false;
		_items.IsVisible = true;
		_selection.IsVisible = true;
		// Called with zero so the total label is filled at once. With num 0, no tip is shown and
		// bii is never read.
		OnSectionUpdate(0, null);
	}

	protected override void OnHide()
	{
		BatchBreakProxy.Instance.Clear();
		BatchBreakProxy.Instance.onupdate -= OnSectionUpdate;
		_numLingli = 0;
		_isShow = false;
		base.OnHide();
		_tip.IsVisible = false;
		_items.IsVisible = false;
		_selection.IsVisible = false;
		if (null != _tipDesp)
		{
			_tipDesp.gameObject.SetActive(false);
		}
	}

	private void OnSectionUpdate(int num, BreakItemInfo bii)
	{
		_lingliText.text = BatchBreakProxy.Instance.numLingli.ToString();
		// num units were added, so the tip shows num times the item's nimbus; for example, 3 units
		// with nimbus 20 show +60.
		if (num > 0)
		{
			QuickTips.ShowMsg("+" + num * bii.item.template.nimbus + LanguageManager.GetWord(1001251));
		}
	}

	private void OnBtnClose(GameObject go)
	{
		base.IsVisible = false;
	}

	private void OnBtnOK(GameObject go)
	{
		_selection.HandleConfirm();
	}

	private void OnItem(BreakItemCell cell)
	{
		if (cell.info != null && cell.info.item != null)
		{
			if (_tip.info == null || _tip.info != cell.info.item)
			{
				// For a different item, the tip's X position is reset and the tip is hidden before
				// info is reassigned, so showing it again redraws it with the new item.
				UIUtil.SetX(_tip.CachedGo.transform as RectTransform, 0f);
				if (_tip.IsVisible)
				{
					_tip.IsVisible = false;
				}
				_tip.info = cell.info.item;
				_tip.IsVisible = true;
			}
			if (_tipDesp.gameObject.activeSelf)
			{
				_tipDesp.gameObject.SetActive(false);
			}
			ItemInfo item = cell.info.item;
			if (item.canSell)
			{
				string word = LanguageManager.GetWord(1000042);
				string word2 = LanguageManager.GetWord(31101);
				WndCommonConfirm.ShowConfirm(word, word2, delegate
				{
					BatchBreakProxy.Instance.Select(cell.info.item, 1);
				}, null, 0, 0, ConfirmTickType.Cancel);
			}
			else
			{
				BatchBreakProxy.Instance.Select(cell.info.item, 1);
			}
		}
	}

	private void OnItemReduce(BreakItemCell cell)
	{
		OnItem(cell);
	}

	private void OnSelection(BreakSelectCell cell)
	{
		if (cell != null && cell.info != null && cell.info.item != null)
		{
			BatchBreakProxy.Instance.UnSelect(cell.info.item, 1);
		}
	}

	private void OnSelectionReduce(BreakSelectCell cell)
	{
		OnSelection(cell);
	}
}
