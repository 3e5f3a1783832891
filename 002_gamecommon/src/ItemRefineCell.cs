/*
 * Draws one refine slot widget. The constructor looks up its child objects once, and SetInfo
 * stores the slot index, item id and slot state before redrawing. UpdateView first hides every
 * part and then turns on only the parts that match the state, so a reused cell never keeps parts
 * from its previous state. A null info or an Unknown state shows the lock and cost parts.
 * ItemRefineView passes a null info for the slot that follows the last known one.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ItemRefineCell
{
	private bool _isActive;

	private RefineGridInfo _info;

	private GameObject _go;

	private GameObject _lockGo;

	private GameObject _emptyGo;

	private GameObject _doneGo;

	private GameObject _moneyGo;

	private Text _timeText;

	private Text _despText;

	private Text _activeCostText;

	private TemplateItemCell _cell;

	private int _index;

	private RefineItemInfo _riInfo;

	public ItemRefineCell(GameObject go)
	{
		_go = go;
		_cell = new TemplateItemCell();
		_cell.autoUpdateText = false;
		_cell.go = UGUITools.Find(_go, "CommonItemCell");
		// The item cell's own text label is hidden, so only this widget's state labels show text.
		if (null != _cell.text)
		{
			_cell.text.gameObject.SetActive(false);
		}
		_lockGo = UGUITools.Find(_go, "lock");
		_emptyGo = UGUITools.Find(_go, "empty");
		_despText = UGUITools.GetComponent<Text>(_go, "desp");
		_doneGo = UGUITools.Find(_go, "done");
		_timeText = UGUITools.GetComponent<Text>(_go, "time");
		_moneyGo = UGUITools.Find(_go, "money");
		_activeCostText = UGUITools.GetComponent<Text>(_go, "money/cost");
	}

	public void SetActive(bool active)
	{
		_isActive = active;
		if (null != _go)
		{
			_go.SetActive(_isActive);
		}
	}

	public RefineGridInfo info => _info;

	public void SetInfo(int index, int itemid, RefineGridInfo info)
	{
		_index = index;
		_cell.templateId = itemid;
		_info = info;
		_riInfo = ModelManager.Get<RefineModel>().Get(_cell.templateId);
		UpdateView();
	}

	private void UpdateView()
	{
		_cell.go.SetActive(false);
		_lockGo.SetActive(false);
		_emptyGo.SetActive(false);
		_despText.gameObject.SetActive(false);
		_timeText.gameObject.SetActive(false);
		_doneGo.SetActive(false);
		_moneyGo.SetActive(false);
		if (_info == null || _info.state == RefineState.Unknown)
		{
			_lockGo.SetActive(true);
			_moneyGo.SetActive(true);
			ModelManager.Get<RefineModel>().Get(_cell.templateId);
			if (_info == null)
			{
				// A null info has no state to switch on, so only the lock and cost parts stay
				// shown. An Unknown state falls through the switch without matching any case,
				// which gives the same result.
				return;
			}
		}
		switch (_info.state)
		{
			case RefineState.Empty:
				_emptyGo.SetActive(true);
				break;
			case RefineState.Wait:
				_despText.gameObject.SetActive(true);
				_despText.text = LanguageManager.GetWord(1001256);
				_cell.go.SetActive(true);
				break;
			case RefineState.Progress:
				_despText.gameObject.SetActive(false);
				_despText.text = LanguageManager.GetWord(1001257);
				_timeText.gameObject.SetActive(true);
				_timeText.text = _info.ToTimeString();
				_cell.go.SetActive(true);
				break;
			case RefineState.Done:
				_doneGo.SetActive(true);
				_cell.go.SetActive(true);
				break;
		}
	}
}
