/*
 * Shows a popup for one item, looked up by id in Show as either a virtual prop or a consumable,
 * with its name, its icon and a use button that counts down and then presses itself. Show stores
 * the type, the config and the callback and makes the window visible. OnShow then fills the view
 * and starts the countdown timer. Using the item and closing the window both stop the timer and
 * hide the window; for a virtual item with a selected task, each of them also acts on that task.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using BRIBETEC;
using game_common.net_msg;

public class WndCommonWithItem : WndBase
{
	private int count = 5;
	private const int _CD = 6;
	private int _timerId;
	private Button _closeBtn;
	private Button _useBtn;
	private Text _btnText;
	private Text _itemNameText;
	private Image _icon;
	private DisplayItemType _displayItemType;
	private ConfigVirtualprop _virtualItemConfig;
	private ConfigItemconsume _itemConfig;
    private System.Action _clickSureBtnCallback;
    private TaskModel _taskModel;
    public override void Init()
	{
		base.Init();
		_uiLayerConfig = UIConfig.UILayer.popup;
        _taskModel = ModelManager.Get<TaskModel>();
    }

	protected override void InitUI()
	{
		base.InitUI();
		_closeBtn = GetComponent<Button>("CommonCloseBtn");
		_closeBtn.onClick.AddListener(CloseBtnClickHandler);
		_useBtn = GetComponent<Button>("useBtn");
		_btnText = GetComponent<Text>("useBtn/Text");
		_useBtn.onClick.AddListener(UseBtnClickHandler);
		_itemNameText = GetComponent<Text>("itemText");
		_icon = GetComponent<Image>("CommonItemCell/icon");
	}

	protected override void OnShow()
	{
		base.OnShow();
		// The countdown restarts from 5 on every show.
		count = 5;
		string itemName = "";
		string icon = "";
		if(_displayItemType == DisplayItemType.Virtural)
		{
			itemName = _virtualItemConfig.ItemName;
			icon = _virtualItemConfig.Icon;
		}
		else if(_displayItemType == DisplayItemType.Treasure)
		{
			itemName = _itemConfig.ItemName;
			icon = _itemConfig.Icon;
		}
        _itemNameText.text = itemName;
        ResourceManager.AddDelayRelease(icon);
        ResourceManager.LoadAsset(icon, (o, p) =>
        {
            if(o!=null)
            {
                UGUITools.SetSprite(_icon, o as Sprite);
                _icon.SetNativeSize();
            }
        });
        _btnText.text = LanguageManager.GetWord(1001381) + count.ToString() + ")";
		// A timer left from a previous show is stopped before a new one is registered, so only one
		// countdown edits the label.
		TimerManager.UnRegist(_timerId);
		_timerId = TimerManager.Regist(1, (int index) => 
		{
			if(_btnText != null)
			{
				_btnText.text = LanguageManager.GetWord(1001381) + count.ToString() + ")";
				// The label shows the value before it is decremented, so the ticks show 5, 4, 3,
				// 2, 1, 0. On the sixth tick count drops to -1 and the item is used automatically.
				count--;
				if(count < 0)
				{
					UseBtnClickHandler();
				}
			}
		}, _CD);
	}

	private void CloseBtnClickHandler()
	{
        if (_displayItemType == DisplayItemType.Virtural && ModelManager.Get<TaskModel>().curSelectedTaskInfo != null)
        {
            // Closing a virtual item prompt resets the deploy step of the selected task, when
            // one is selected.
            ModelManager.Get<TaskModel>().curSelectedTaskInfo.FinishDeployIndex = 0;
        }
		TimerManager.UnRegist(_timerId);
		UIManager.Instance.HideWnd<WndCommonWithItem>();
	}

	private void UseBtnClickHandler()
	{
		TimerManager.UnRegist(_timerId);
        // Only a virtual item with a selected task sends this event with that task's id; the
        // callback runs for both item types.
        if(_displayItemType == DisplayItemType.Virtural && _taskModel.curSelectedTaskInfo != null)
        {
            EventManager.Send(EventEnum.GoNextFinishDeply, _taskModel.curSelectedTaskInfo.taskId);
        }
        if(_clickSureBtnCallback != null)
        {
            _clickSureBtnCallback();
        }
        UIManager.Instance.HideWnd<WndCommonWithItem>();
	}

	public void Show(int id, DisplayItemType itemType = DisplayItemType.Virtural, System.Action clickSureBtnCallback = null)
	{
		_displayItemType = itemType;
		if(_displayItemType == DisplayItemType.Virtural)
		{
			_virtualItemConfig = ConfigManager.GetConfig<ConfigVirtualprop>(id);
        }
		else if(_displayItemType == DisplayItemType.Treasure)
		{
			_itemConfig = ConfigManager.GetConfig<ConfigItemconsume>(id);
        }
        _clickSureBtnCallback = clickSureBtnCallback;
		if(IsVisible == false)
		{
			IsVisible = true;
		}
	}

	protected override void OnHide()
	{
		base.OnHide();
        // Dropping the callback keeps a stale callback from firing after the window closes.
        _clickSureBtnCallback = null;
        TimerManager.UnRegist(_timerId);
	}

	public override void Dispose()
	{
		base.Dispose();
	}
}
