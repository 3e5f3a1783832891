/*
 * Controls one rune purchase panel with two buy buttons, two price displays, a description and a
 * countdown text. SetData selects the purchase configs of one type and fills the prices, button
 * captions and red dots from them. A button click checks the bag for enough of the price item.
 * With enough, it sends a buy request through WingControl and records the chosen id in WingModel;
 * otherwise it shows a shortage tip. BeginTimer and EndTimer run the countdown, and Dispose stops
 * it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using game_common.net_msg;

public class WingStoneBuyItem : UIHelper
{
    /// <summary>
    /// Shared by every instance: slot 0 holds the type and slot 1 the button index of the last buy
    /// click, starting as type 1, button 0.
    /// </summary>
    public static int[] clickWhichBtn = { 1, 0 };

    private GameObject _root;

    private Image _bg;

    private GameObject _operPanel;

    private Text _descText;

    private GameObject _freeCostGo;

    private Text _timerText;

    private Timer _timer;

    /// <summary>
    /// Seconds left; each timer callback lowers it by one.
    /// </summary>
    private float _leftTime;

    private int _type;

    private List<WingStonePriceItem> _priceList = new List<WingStonePriceItem>();

    /// <summary>
    /// Purchase configs for this panel's type, indexed in step with the buttons and price slots.
    /// </summary>
    private List<ConfigRunebuyconfig> _buyDatas = new List<ConfigRunebuyconfig>();

    private List<Text> _btnTextList = new List<Text>();

    private List<Button> _btnList = new List<Button>();
    private List<GameObject> _redDotList = new List<GameObject>();

    private WingModel _wingModel = ModelManager.Get<WingModel>();

    public WingStoneBuyItem(GameObject go)
    {
        _root = go;
        _timer = new Timer();
        _bg = Search<Image>(_root, "bigIcon");
        _operPanel = Search(_root, "operPanel");
        _descText = Search<Text>(_operPanel, "desc");
        _freeCostGo = Search(_operPanel, "item1");
        for (int i = 0; i < 2; i++)
        {
            Button btn = Search<Button>(_operPanel, string.Format("Button{0}", (i + 1)));
            _btnList.Add(btn);
            _redDotList.Add(Search(btn.gameObject, "tip"));
            Util.SetActiveExt(_redDotList[i], false);
            // A for-loop variable is shared by all iterations, so it is copied here; this lets
            // each click lambda keep its own button index.
            int curIndex = i;
            _btnList[curIndex].onClick.AddListener(() =>
                {
                    //记录一下购买类型和购买编号
                    clickWhichBtn[0] = _type;
                    clickWhichBtn[1] = curIndex;
                    // Price_c holds the item id at index 0 and the required count at index 1. For
                    // example, owning 5 with a need of 10 takes the else branch.
                    int haveNum = BagModel.NumOwn(_buyDatas[curIndex].Price_c[0]);
                    int needNum = _buyDatas[curIndex].Price_c[1];

                    if (haveNum >= needNum)
                    {
                        ControlManager.Get<WingControl>().RequestBuyRune(_buyDatas[curIndex].ID);
                        _wingModel.SetCurSelectRuneBuyId(_buyDatas[curIndex].ID);
                    }
                    else
                    {
                        ConfigItemconsume ic = ConfigManager.GetConfig<ConfigItemconsume>(_buyDatas[curIndex].Price_c[0]);
                        QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000562), ic.ItemName));
                    }
                });
            Text btnText = Search<Text>(btn.gameObject, "Text");
            _btnTextList.Add(btnText);
        }

        for (int i = 0; i < 2; i++)
        {
            GameObject priceGo = Search(_operPanel, string.Format("item{0}", (i + 1)));
            WingStonePriceItem item = new WingStonePriceItem(priceGo);
            _priceList.Add(item);
        }
        _timerText = UGUITools.GetComponent<Text>(_operPanel, "timer1");
    }

    public void SetData(int iType)
    {
        _type = iType;
        // Configs are loaded only while the list is empty, so later calls with a different type
        // keep the entries of the first type.
        if (_buyDatas.Count==0)
        {
            List<ConfigBase> buyDatas = ConfigManager.GetConfigs<ConfigRunebuyconfig>();
            for (int i = 0; i < buyDatas.Count; i++)
            {
                ConfigRunebuyconfig  _buyData = buyDatas[i] as ConfigRunebuyconfig;
                if(_buyData.Type==iType)
                _buyDatas.Add(_buyData);
            }        
        }
        // Needs at least two configs of the type, one per price slot. The red dot shows when the
        // bag holds at least the price count.
        for (int i = 0; i < _priceList.Count; i++)
        {
            _priceList[i].SetData(_buyDatas[i].Price_c[0], _buyDatas[i].Price_c[1]);
            _btnTextList[i].text = string.Format(LanguageManager.GetWord(1002295), _buyDatas[i].BuyCount);

            Util.SetActiveExt(_redDotList[i], BagModel.NumOwn(_buyDatas[i].Price_c[0]) >= _buyDatas[i].Price_c[1]);
        }
        if (_timerText != null)
            _timerText.gameObject.SetActive(false);

        RuneBuyData data = ModelManager.Get<WingModel>().GetRuneBuyDataById(iType);
        if (data != null)
        {
            if (iType == 1)
            {
                _descText.text = LanguageManager.GetWord(5508);
            }
            else if (iType == 2)
            {
                _descText.text = LanguageManager.GetWord(5509);
            }
        }
        else
        {
            if (iType == 1)
            {
                _descText.text = LanguageManager.GetWord(5508);
            }
            else if (iType == 2)
            {
                _descText.text = LanguageManager.GetWord(5509);
            }
        }

    }

    public void BeginTimer(float leftSecond)
    {
        _leftTime = leftSecond;
        string s = Util.FormatTime(_leftTime, TimeFormatType.Hour_Min_Sec_Single);
        _timerText.text = string.Format(LanguageManager.GetWord(1002297), s);
        _timerText.gameObject.SetActive(true);
        // The running countdown is stopped before the new callback is set.
        _timer.Stop();
        _timer.Set(1f, delegate(int i)
            {
                _leftTime--;
                string result = Util.FormatTime(_leftTime, TimeFormatType.Hour_Min_Sec_Single);
                _timerText.text = string.Format(LanguageManager.GetWord(1002297), result);
                // For example, with leftSecond 3 the callbacks show 2, 1 and 0, and the third one
                // stops the timer and hides the text.
                if (_leftTime <= 0)
                {
                    EndTimer();
                    _timerText.gameObject.SetActive(false);
                }
            });
        _timer.Start();
    }

    public void EndTimer()
    {
        _timer.Stop();
        // Zeroing the time leaves no remainder for a later callback to count down.
        _leftTime = 0;
    }

    public void Dispose()
    {
        EndTimer();
    }
}
