/*
 * Drives one tower-floor icon. It fills the icon from the config passed to SetInfo and redraws
 * whenever new tower-demon info arrives. The highlight, the gray-out and whether the box shows all
 * come from comparing the config ID with TowerDemonModel's current-day and best-ever floor
 * numbers. Clicking the box opens the box window for this floor, and clicking the icon passes this
 * view to clickBack. A box-claimed event hides the box only when its int payload matches this
 * floor's ID.
 */
using System;
using UnityEngine;
using game_common.net_msg;
using UnityEngine.UI;

public class DemoTowerIconView
{

    private Image _imgDemoTowerIcon;
    private Image _imgBox;
    private Image _imgSelect;
    private Text _txtName;
    private GameObject _gameObject;
    private ConfigTowerdemon _cfgTowerDemon;
    /// <summary>
    /// Set by the owner and invoked by ClickHandler with this view; while it is null, clicks on the
    /// icon do nothing.
    /// </summary>
    public Action<DemoTowerIconView> clickBack;

    private TowerDemonModel _model;
    private RoleModel _roleModel;

    private Sprite _awardBoxSp;
    private Sprite _normalBoxSp;

    public DemoTowerIconView(GameObject gameObject)
    {
        _gameObject = gameObject;
        _model = ModelManager.Get<TowerDemonModel>();
        _roleModel = ModelManager.Get<RoleModel>();

        _awardBoxSp = ResourceManager.GetAsset("ui/common", "daikaibaoxiang") as Sprite;
        _normalBoxSp = ResourceManager.GetAsset("ui/common", "baoxiang") as Sprite;

        InitEvent();
        InitView();
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.OnReceiveNewTowerDemonInfo, ReceiveDemonTowerInfo);
        EventManager.Regist(EventEnum.OnReceiveTowerDemonBox, OnReceiveTowerDemonBox);
    }

    private void InitView()
    {
        _imgDemoTowerIcon = UGUITools.GetComponent<Image>(_gameObject, "imgIcon");
        _imgBox = UGUITools.GetComponent<Image>(_gameObject, "imgBox");
        _imgSelect = UGUITools.GetComponent<Image>(_gameObject, "imgSelectBg");
        _imgSelect.gameObject.SetActive(false);
        _txtName = UGUITools.GetComponent<Text>(_gameObject, "txtName");

        UIButton.Get(_imgBox.gameObject)._onClick = BoxClickHandler;
        UIButton.Get(_gameObject)._onClick = ClickHandler;
    }

    private void BoxClickHandler(GameObject go)
    {
        UIManager.Instance.GetWndIntance<WndTowerDemonsBox>().Show(_cfgTowerDemon);
    }

    private void ClickHandler(GameObject go)
    {
        if (clickBack != null)
        {
            clickBack(this);
        }
    }

    private void ReceiveDemonTowerInfo(object obj)
    {
        // Until SetInfo has supplied a config, this redraw only logs an error and returns.
        UpdateView();
    }

    /// <summary>
    /// 领取过宝箱后隐藏宝箱
    /// </summary>
    /// <param name="obj"></param>
    private void OnReceiveTowerDemonBox(object obj)
    {
        // The payload is expected to be a boxed int floor ID; any other payload type makes this
        // cast throw.
        var towerDemonId = (int) obj;
        if (_cfgTowerDemon.ID == towerDemonId && _imgBox != null)
        {
            this._imgBox.gameObject.SetActive(false);
        }
    }

    public void SetInfo(ConfigTowerdemon cfgTowerDemon)
    {
        _cfgTowerDemon = cfgTowerDemon;
        UpdateView();
    }

    private void UpdateView()
    {
        if (_cfgTowerDemon == null)
        {
            Debug.LogError("镇妖塔配置数据出错");
            return;
        }
        _txtName.text = _cfgTowerDemon.MonsterName;
        //根据当前挑战的关卡数挑选显示
        if (_model.curDayTowerNum + 1 == _cfgTowerDemon.ID)
        {
            // The floor right after today's cleared count is the next challenge, so with
            // curDayTowerNum 4 only the icon whose ID is 5 shows the selection frame.
            _imgSelect.gameObject.SetActive(true);
        }
        else
        {
            _imgSelect.gameObject.SetActive(false);
        }

        // A box is shown only for floors that have a box award and that the best-ever floor has
        // not reached: with historyMaxTowerNum 7, floor 8 shows the normal box sprite while floor
        // 7 hides it.
        if (!string.IsNullOrEmpty(_cfgTowerDemon.BoxAwardListItem))
        {
            if (_model.historyMaxTowerNum < _cfgTowerDemon.ID)
            {
                this._imgBox.gameObject.SetActive(true);
                _imgBox.SetSprite(_normalBoxSp);
                _imgBox.SetNativeSize();
            }
            else
            {
                this._imgBox.gameObject.SetActive(false);
            }

        }
        else
        {
            this._imgBox.gameObject.SetActive(false);
        }

        // The sprite is loaded asynchronously by the config's Icon name, so it is applied in the
        // callback and can appear after the rest of the view is set.
        ResourceManager.LoadAsset("ui/bossiconcircle", (sp, path) =>
        {
            _imgDemoTowerIcon.SetSprite(sp as Sprite);
        }, _cfgTowerDemon.Icon);

        // Floors up to the next challenge stay in color and later ones are grayed; with
        // curDayTowerNum 4, IDs 1 to 5 are normal and 6 onward are gray.
        if (_cfgTowerDemon.ID <= _model.curDayTowerNum + 1)
        {
            UGUITools.SetGray(_imgDemoTowerIcon.gameObject, false);
        }
        else
        {
            UGUITools.SetGray(_imgDemoTowerIcon.gameObject, true);
        }
    }
}
