/*
 * Shows an icon for the system that opens next at the player's level, an opening-level text, an
 * optional hint effect and a red point for claimable opening rewards. Level changes refresh the
 * model and fetch the current template, and UpdateView runs only when that template reference
 * changes. With no template the object is hidden. Clicking hides the hint effect and sends a
 * request through the model.
 */
using UnityEngine;
using UnityEngine.UI;

    //--当前状态查控制系统功能预览
public class SystemPreOpenView
{
    private GameObject _gameObject;
    private Image _imgIcon;
    private Image _imgName;
    private Image _imgRedpoint;
    private Text _txtOpenLv;
    private Button _btn;

    private MainUIModel _model;

    private ConfigSystempreopen _lastLvTemplate;
    /// <summary>
    /// Template now on display, compared by reference in UpdateInfo.
    /// </summary>
    private ConfigSystempreopen _template;

    private GameObject _effectGo; //系统提示特效

    /// <summary>
    /// Window that creates the hint effect under its icon node.
    /// </summary>
    private WndFunctionIcon _mainuiWnd;

    public SystemPreOpenView(GameObject gameObject)
    {
        _gameObject = gameObject;
        _mainuiWnd = UIManager.Instance.GetWndIntance<WndFunctionIcon>();
        _model = ModelManager.Get<MainUIModel>();

        InitView();
        InitEvent();
    }

    private void InitView()
    {
        _btn = _gameObject.GetComponent<Button>();
        _imgIcon = UGUITools.GetComponent<Image>(_gameObject, "icon");
        _imgName = UGUITools.GetComponent<Image>(_gameObject, "imgName");
        _imgRedpoint = UGUITools.GetComponent<Image>(_gameObject, "imgRedpoint");
        if (_imgRedpoint != null)
        {
            _imgRedpoint.gameObject.SetActive(false);
        }
        _txtOpenLv = UGUITools.GetComponent<Text>(_gameObject, "txtLv");
    }

    private void InitEvent()
    {
        _btn.onClick.AddListener(IconClickHandler);
        EventManager.Regist(EventEnum.OnChangeMyLevel, UpdateLv); //等级改变
        EventManager.Regist(EventEnum.openSystemAwardInfoUpdate, OnOpenSystemAwardInfoUpdate); //系统开放服奖励信息处理
    }

    /// <summary>
    /// _template starts as null, so if the first lookup also returns null, nothing is updated and
    /// the object keeps its current active state.
    /// </summary>
    public void SetInfo()
    {
        UpdateInfo();
    }

    private void UpdateLv(object data)
    {
        _model.UpdateSystemInfo();
        UpdateInfo();
    }

    private void OnOpenSystemAwardInfoUpdate(object obj)
    {
        UpdateRedPoint();
    }

    private void UpdateInfo()
    {
        var template = _model.GetCurLvNeedPreViewOpenSystem();
        // The reference check skips reloading sprites when a level change keeps the same template.
        if(_template != template)
        {
            _template = template;
            UpdateView();
        }
    }

    private void UpdateView()
    {
        if(_gameObject == null)
        {
            return;
        }

        if(_template == null)
        {
            _gameObject.SetActive(false);
            return;
        }

        _gameObject.SetActive(true);

        // Sprites load asynchronously; the image is resized to the sprite's native size once it
        // arrives.
        ResourceManager.LoadAsset("ui/mainui", (o, p) =>
        {
            UGUITools.SetSprite(_imgIcon, o as Sprite);
            _imgIcon.SetNativeSize();
        }, _template.icon);

        ResourceManager.LoadAsset("ui/mainui", (o, p) =>
        {
            UGUITools.SetSprite(_imgName, o as Sprite);
            _imgName.SetNativeSize();
        }, _template.nameIcon);
        _txtOpenLv.text = string.Format(LanguageManager.GetWord(1000263), _template.endLv);

        // With Sfx set to 1, the effect is created once through the window's AddEffect callback,
        // and later calls only switch it back on.
        if(_template.Sfx == 1)
        {
            if(_effectGo == null)
            {
                _mainuiWnd.AddEffect("sfx/prefabs/ui_xitongyindao", "WndFunction4Icon/systemPreOpenItem", Vector2.zero, (go) =>
                {
                    _effectGo = go;
                });
            }
            else
            {
                _effectGo.SetActive(true);
            }
        }
        else
        {
            if(_effectGo != null)
            {
                _effectGo.SetActive(false);
            }
        }
        UpdateRedPoint();
    }

    /// <summary>
    /// 更新红点
    /// </summary>
    private void UpdateRedPoint()
    {
        //有可领取的系统开放奖励时显示红点
        bool isShowRedPoint = _model.CheckHasAwardCanGet();
        // Without a red point image nothing is shown.
        if (_imgRedpoint != null)
        {
            _imgRedpoint.gameObject.SetActive(isShowRedPoint);
            return;
        }
    }

    private void IconClickHandler()
    {
        // The hint effect is hidden after a click; UpdateView shows it again only if the template
        // changes.
        if (_effectGo != null)
        {
            _effectGo.SetActive(false);
        }
        _model.MsgRequestSystemPreOpen();
    }
}
