/*
 * Builds five toggle buttons from a static list of localized labels and keeps one of them
 * selected. Selecting a button writes the matching right-panel type to the mediator. When the view
 * is shown or Refresh is called, the selection is cleared first. The notices button is then picked
 * if the model reports pending notices; otherwise the first button is picked.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine;

public class MomentBtnsView : BaseMonmentView
{
	private List<NormalToggleView> _btnList = new List<NormalToggleView>();

	/// <summary>
	/// Order matters: each label's index maps to a right-view type in GetRightView, and the buttons
	/// are found as grid/item0 to grid/item4.
	/// </summary>
	private static List<string> _btnNames = new List<string> {LanguageManager.GetWord(1001616), LanguageManager.GetWord(1001617), 
		LanguageManager.GetWord(1001618), LanguageManager.GetWord(1001619), LanguageManager.GetWord(1001620)};

	private NormalToggleView _currentToggle;

	protected override void InitView()
	{
		base.InitView();
		NormalToggleView item;
		for (int i = 0; i < _btnNames.Count; i++)
		{
			item = new NormalToggleView(OnBtnClick);
			item.gameObject = GetGameObject("grid/item" + i);
			item.isActive = true;
			item.SetColor(GlobalDefine.Second_NormalColor, GlobalDefine.Second_SelectColor);
			item.value = _btnNames[i];
			_btnList.Add(item);
		}
	}

	protected override void OnVisible()
	{
		base.OnVisible();
		// Clearing first stops OnBtnClick's same-toggle early return from skipping the write of
		// the right type to the mediator.
		if (_currentToggle != null)
		{
			_currentToggle.IsOn = false;
			_currentToggle = null;
		}
		if (feu.noticeNum > 0)
		{
			OnBtnClick(_btnList[4]);
		}
		else
		{
			OnBtnClick(_btnList[0]);
		}



	}

	public void Refresh()
	{
		if (_currentToggle != null)
		{
			_currentToggle.IsOn = false;
			_currentToggle = null;
		}
		if (feu.noticeNum > 0)
		{
			OnBtnClick(_btnList[4]);
		}
		else
		{
			OnBtnClick(_btnList[0]);
		}

	}
	private void OnBtnClick(NormalToggleView item)
	{
		if (item == _currentToggle)
		{
			return;
		}
		if (_currentToggle != null)
		{
			_currentToggle.IsOn = false;
		}
		_currentToggle = item;
		_currentToggle.IsOn = true;

		// The index is the button's position in _btnList; for example, index 4 gives Notices and
		// any unknown index falls back to Find.
		int index = _btnList.IndexOf(_currentToggle);
		mediator.rightType = GetRightView(index);
	}

	private MomentRightViewType GetRightView(int index)
	{
		switch (index)
		{
			case 0:
				return MomentRightViewType.Find;
			case 1:
				return MomentRightViewType.Attention;
			case 2:
				return MomentRightViewType.Fans;
			case 3:
				return MomentRightViewType.Idols;
			case 4:
				return MomentRightViewType.Notices;
			default:
				return MomentRightViewType.Find;
		}
	}
}
