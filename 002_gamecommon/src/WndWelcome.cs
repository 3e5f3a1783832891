/*
 * Welcome screen. Showing it hides the name and main UI layers, and the start button begins the
 * main-line task and hides the screen. Hiding restores the layers, clears the newcomer flag,
 * disposes the window and shows the city UI.
 */
using UnityEngine;

public class WndWelcome : WndBase 
{
	TaskModel _taskModel;
    public override void Init()
    {
        base.Init();
		_taskModel = ModelManager.Get<TaskModel>();
    }

	protected override void InitUI()
	{
		base.InitUI ();
		GameObject startBtn = GetGameObject ("imgBtn");
		UIButton.Get(startBtn)._onClick = StartBtnClickHandler;
	}
	private void StartBtnClickHandler(GameObject go)
	{
		_taskModel.taskItemInfoList.StartMainLineTask();
		IsVisible = false;
	}
	protected override void OnShow()
    {
        base.OnShow();
		HideAllWnd();
	}
	private void ShowAllWnd()
	{
		UIManager.Instance.SetLayerActive(UIConfig.UILayer.name, true);
		UIManager.Instance.SetLayerActive(UIConfig.UILayer.mainui, true);
	}
	private void HideAllWnd()
	{
		UIManager.Instance.SetLayerActive(UIConfig.UILayer.name, false);
		UIManager.Instance.SetLayerActive(UIConfig.UILayer.mainui, false);
	}
	protected override void OnHide()
    {
        base.OnHide();
		ShowAllWnd();
        GlobalDefine.isNewer = false;
		// Disposal happens after the layers are restored and before the city UI is shown.
		Dispose();
		UIManager.Instance.ShowCityUI();
    }
    public override void Dispose()
    {
        base.Dispose();
    }
}
