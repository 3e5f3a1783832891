/*
 * Runs the main ship window, which holds three pages (start, load, and waiting to depart) and
 * shows one of them based on the ship model's player state. A ship-data-change event, registered
 * in Init and removed in Dispose, caches the state and refreshes the window, opening it when the
 * event carries Open. Update forwards each frame to the load page for its long press.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 船运主界面
/// </summary>
public class WndShipMain : WndBase
{
    private ShipModel _model;
    private Button _btn_close;

    private ShipLoadView _loadView;
    private ShipStartView _startView;
    private ShipLastNoStartoffView _lastNoStartoffView;
    private ShipState _curState;
    private Text _txt_title;

    public override void Init()
    {
        _model = ModelManager.Get<ShipModel>();
        this.wndType = WndType.NeedBg;
        RegistEvent();
    }

    public override void Dispose()
    {
        UnRegistEvent();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        this.IsVisible = false;
    }

    public override void Update()
    {
        // Both checks stop the call before InitUI has built the pages, or while the window is
        // hidden.
        if (this.CachedGo == null)
        {
            return;
        }

        if (!this.IsVisible)
        {
            return;
        }
        _loadView.Update();
    }

    protected override void InitUI()
    {
        this._txt_title = this.GetComponent<Text>("TitleWord");
        ConfigDailyactivites config = ConfigManager.GetConfig<ConfigDailyactivites>(9);
        this._txt_title.text = config.Name;

        // All pages start inactive, and UpdateView activates one of them.
        this._startView = new ShipStartView(GetGameObject("page1"));
        this._startView.isActive = false;

        this._loadView = new ShipLoadView(GetGameObject("page2"));
        this._loadView.isActive = false;

        this._lastNoStartoffView = new ShipLastNoStartoffView(GetGameObject("page3"));
        this._lastNoStartoffView.isActive = false;

        this._btn_close = this.GetComponent<Button>("btn_close");
        UGUITools.AddMissingComponent<UIButton>(this._btn_close.gameObject);
        this._btn_close.onClick.AddListener(this.ClickClose);
    }

    private void ClickClose()
    {
        UIManager.Instance.HideWnd<WndShipMain>();
    }

    

    private void RegistEvent()
    {
        EventManager.Regist(EventEnum.OnShipDataChange, this.OnShipDataChange);
    }

    private void OnShipDataChange(object obj)
    {
        // The state is cached even while the window is hidden, so the next UpdateView uses it. The
        // event payload must be a RequestOperate, or the cast throws.
        _curState = (ShipState)_model.playerBoatData.playerstate;
        UIManager.Instance.GetWndIntance<WndShipMain>().UpdateView((RequestOperate)obj);
    }

    private void UnRegistEvent()
    {
        EventManager.UnRegist(EventEnum.OnShipDataChange, this.OnShipDataChange);
    }

    /// <summary>
    /// 状态改变时 更新界面
    /// </summary>
    /// <param name="oper"></param>
    public void UpdateView(RequestOperate oper)
    {
        // While the window is hidden or not yet built, only an Open operation acts: it shows the
        // window, whose OnShow calls UpdateView again.
        if (this.IsVisible == false || this.CachedGo == null)
        {
            if (oper == RequestOperate.Open)
            {
                UIManager.Instance.ShowWnd<WndShipMain>();
            }
            return;
        }

        // Finish shows the start page, the same as Start, and other states leave the pages as they
        // are. Each isActive assignment runs the page's own setter, so the load page refreshes and
        // restarts its countdown every time it is set active.
        switch (_curState)
        {
            case ShipState.Start:
                this._startView.isActive = true;
                this._loadView.isActive = false;
                this._lastNoStartoffView.isActive = false;
                break;
            case ShipState.Load:
                // The load page stays unless the model reports both all full and over time. For
                // example, all full but not over time still shows the load page.
                if (!_model.IsAllFull || !_model.IsOverTime)
                {
                    this._startView.isActive = false;
                    this._loadView.isActive = true;
                    this._lastNoStartoffView.isActive = false;
                }
                else
                {
                    this._startView.isActive = false;
                    this._loadView.isActive = false;
                    this._lastNoStartoffView.isActive = true;
                }
                break;
            case ShipState.Finish:
                this._startView.isActive = true;
                this._loadView.isActive = false;
                this._lastNoStartoffView.isActive = false;
                break;
        }
    }

    protected override void OnShow()
    {
        this.UpdateView(RequestOperate.Open);
    }

    protected override void OnHide()
    {
        // Hiding every page runs their hide hooks, so the load page unregisters its events and
        // stops its timer.
        this._startView.isActive = false;
        this._loadView.isActive = false;
        this._lastNoStartoffView.isActive = false;
    }
}
