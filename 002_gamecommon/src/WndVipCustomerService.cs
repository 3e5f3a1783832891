/*
 * Detail popup for the VIP customer-service contact. Each time it is shown it takes the current
 * tier from CustomerServiceModel and fills the contact text. Its buttons close it, copy the
 * contact name, or turn off the entrance icon for that tier.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndVipCustomerService : WndBase
{
    /// 客服tips标题
    private Text _txtTitle;
    
    /// 客服tips内容
    private Text _txtContent;
    
    /// 客服tips微信号
    private Text _txtWechat;

    /// 当前的微信相关信息
    private WeChatQRCodeInfo _curWechatQRCodeInfo;
    
    private CustomerServiceModel _customerServiceModel;
    private LoginModel _loginModel; 	
    
    public override void Init()
    {
        base.Init();
        _customerServiceModel = ModelManager.Get<CustomerServiceModel>();
        _loginModel = ModelManager.Get<LoginModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        
        var btnCloseGo = GetGameObject("CommonCloseBtn");
        UIButton.Get(btnCloseGo)._onClick = CloseBtnClickHandler;
        
        var notDisplayBtnGo = GetGameObject("notDisplayBtn");
        UIButton.Get(notDisplayBtnGo)._onClick = NotDisplayBtnClickHandler;
        
        var btnConfirmGo = GetGameObject("btnConfirm");
        UIButton.Get(btnConfirmGo)._onClick = ConfirmBtnClickHandler;
        
        var knowBtnGo = GetGameObject("knowBtn");
        UIButton.Get(knowBtnGo)._onClick = KnowBtnClickHandler;
        
        _txtTitle = GetComponent<Text>("content");
        _txtTitle.text = LanguageManager.GetWord(103068);
        
        _txtContent = GetComponent<Text>("detail");
        
        _txtWechat = GetComponent<Text>("txtWechat");
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Fetched on every show, so the popup follows any spending or level change since it was
        // last opened.
        _curWechatQRCodeInfo = _customerServiceModel.GetCurTotalPayWeChatQRCodeInfo();
        
        string strContent = LanguageManager.GetWord(103069);
        _txtContent.text = strContent;
        
        _txtWechat.text = LanguageManager.GetWord(103070, _curWechatQRCodeInfo.wechatName);
    }

    void CloseBtnClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    void NotDisplayBtnClickHandler(GameObject go)
    {
        uint serviceId = _loginModel.loginedServerForeId;
        uint playerId = RoleModel.PlayerId;
        // This is the key WndVipCustomerServiceIcon.CheckIconVisible reads. It includes the tier's
        // spend, so the choice applies only to this server, player and tier, and reaching another
        // tier uses a new key.
        string strKey = string.Format("notDisplayVipIconLv_{0}_{1}_{2}", serviceId, playerId, _curWechatQRCodeInfo.payTotalMoney);
        LocalSaveUtil.SetLocalDateToBool(strKey, 0);
        
        IsVisible = false;
        // Hides the entrance icon right away as well as this popup.
        UIManager.Instance.HideWnd<WndVipCustomerServiceIcon>();
    }

    void ConfirmBtnClickHandler(GameObject go)
    {
        // Copies the same contact name shown in the popup, then shows a confirmation tip.
        Util.CopyText(_curWechatQRCodeInfo.wechatName);
        QuickTips.ShowMsg(LanguageManager.GetWord(103067));
    }
    
    void KnowBtnClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
}
