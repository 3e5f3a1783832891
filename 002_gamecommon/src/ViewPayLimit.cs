/*
 * Tab for a limited-time recharge promotion held in PayModel.sale. Refresh shows the reward cell
 * and button when a sale exists and hides them otherwise, and UpdateTime writes the description
 * with a countdown. Refresh runs on activation and on the PayActivityUpdate and Payed events.
 * While the tab is active, WndReward.onUpdate drives UpdateTime at most once per second of real
 * time.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class ViewPayLimit : ToggleView
{

    private Text _content;
    private Text _btnText;
    private Text _timeText;
    private UIButton _btn;
    private GameObject _itemGo;
    /// <summary>
    /// Template cell that shows the sale value; its click listener is turned off in InitView.
    /// </summary>
    private TemplateItemCell _cell = new TemplateItemCell();
    private TimeInfo _timecd = new TimeInfo(0);
    private PayModel _payMod;
    /// <summary>
    /// Real time of the last countdown redraw, used by OnUpdate to throttle redraws.
    /// </summary>
    private float _lastUpdateTime;
    protected override void InitView()
    {

        _payMod = ModelManager.Get<PayModel>();
        _content = GetComponent<Text>("content");
        _content.alignment = TextAnchor.MiddleLeft;
        _content.supportRichText = true;
        _itemGo = GetGameObject("ItemCell");
        _cell.go = GetGameObject("ItemCell/CommonItemCell");
        _cell.listener.enable = false;

        _btn = UIButton.Get(GetGameObject("button"));
        _btnText = GetComponent<Text>("button/Text");
        _timeText = GetComponent<Text>("tip");
        _timeText.gameObject.SetActive(false);
        _btn._onClick = OnBtn;
    }


    void AddEvent()
    {
        EventManager.Regist(EventEnum.PayActivityUpdate, OnPayUpdate);
        EventManager.Regist(EventEnum.Payed, OnPayed);
    }

    void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.PayActivityUpdate, OnPayUpdate);
        EventManager.UnRegist(EventEnum.Payed, OnPayed);
    }



    void OnPayUpdate(object obj = null)
    {
        Refresh();
    }

    void OnPayed(object obj = null)
    {
        Refresh();
    }

    void OnBtn(GameObject btn)
    {
        // Opens the recharge window whether the sale is done or still open; only an unfinished
        // sale past its time shows tip 36000 instead.
        if (_payMod.hasDone)
        {
            ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
        }
        else
        {
            if (_payMod.isTimeOver)
            {
                QuickTips.ShowMsg(36000);
            }
            else
            {
                ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
            }
        }
    }

    protected override void OnActive()
    {
        AddEvent();
        Refresh();
        // Removing before adding keeps repeated activations from subscribing the handler twice.
        WndReward.onUpdate -= OnUpdate;
        WndReward.onUpdate += OnUpdate;
    }

    void Refresh()
    {
        UpdateTime();
        if(_payMod.sale!=null)
        {
            _itemGo.SetActive(true);
            _cell.go.SetActive(true);
            _cell.templateId = 1;
            // Types 1 and 3 show the raw value; other types show a truncated percentage, so 0.157
            // becomes 15%.
            if (_payMod.sale.Type == 1||_payMod.sale.Type==3)
            {
                _cell.SetText(_payMod.sale.Values[0] + "");
            }
            else
            {
                int value = (int)(_payMod.sale.Values[0] * 100);
                _cell.SetText(value + "%");
            }
            _btn.gameObject.SetActive(true);
            _btnText.text = _payMod.hasDone ? LanguageManager.GetWord(1001418) : LanguageManager.GetWord(1001822);
            UGUITools.SetGray(_btn.gameObject, _payMod.hasDone);
        }
        else
        {
            _itemGo.SetActive(false);
            _btn.gameObject.SetActive(false);    
        }
    }

    protected override void OnDeactive()
    {
        RemoveEvent();
        WndReward.onUpdate -= OnUpdate;
    }

    /// <summary>
    /// Only the events are removed here; the onUpdate handler is removed in OnDeactive.
    /// </summary>
    public override void OnDispose()
    {
        RemoveEvent();
    }

    void OnUpdate()
    {
        if (!isActive) return;
        if (null == gameObject) return;
        // Skips calls less than one real second after the last redraw; for example, a last redraw
        // at 10.2 and a call at 10.9 is skipped.
        if (Time.realtimeSinceStartup - _lastUpdateTime < 1) return;
        _lastUpdateTime = Time.realtimeSinceStartup;
        UpdateTime();
    }

    void UpdateTime()
    {
        // Converts seconds to milliseconds, before the sale check, so the countdown value is
        // always current.
        _timecd.totalMs = (long)(_payMod.LeftTime * 1000);
        if(_payMod.sale==null)
        {
            _content.text = string.Empty;
            return;
        }
        // Types 2 and 4 pass the value as an integer percent, and types 1 and 3 pass it unchanged;
        // any other type blanks the text.
        switch (_payMod.sale.Type)
        {
            case 1:
                _content.text = LanguageManager.GetWord(_payMod.sale.DescID,_payMod.sale.Name,_payMod.sale.Values[0],_timecd.ToString());
                break;
            case 2:
                _content.text = LanguageManager.GetWord(_payMod.sale.DescID, _payMod.sale.Name, (int)(_payMod.sale.Values[0] * 100f), _timecd.ToString());
                break;
            case 3:
                _content.text = LanguageManager.GetWord(_payMod.sale.DescID, _payMod.sale.Name, _payMod.sale.Values[0], _timecd.ToString());
                break;
            case 4:
                _content.text = LanguageManager.GetWord(_payMod.sale.DescID, _payMod.sale.Name, (int)(_payMod.sale.Values[0] * 100f), _timecd.ToString());
                break;
            default:
                _content.text = string.Empty;
                break;
        }
    }
}
