/*
 * One row in the vigor-use list, with a level stepper and an action button. The add and minus
 * buttons change lvl, which clamps to at least 2, displays lvl times ten and refreshes the row.
 * The action button does nothing while the shared cooldown is running; otherwise it dispatches by
 * _type. SetExchange turns the row into a silver exchange: it hides the stepper, fills the texts
 * from the language table and const 7001, and loads the icon. The exchange checks the silver in
 * the bag before sending the request.
 */
using UnityEngine;
using UnityEngine.UI;

public class UseVigorItem : BaseSubView
{
    private GameObject _addBtn;
    private GameObject _minusBtn;
    private GameObject _produceBtn;
    private Image _icon;
    private Text _name;
    private Text _costVigor;
    private Text _txt;
    private Text _lvTxt;
    private Text _btnTxt;
    private ViewType _type;
    private GameObject _lvlGo;

    /// <summary>
    /// Starts at 0 and is clamped only on the first change, so the first add sets 1, which is
    /// clamped to 2.
    /// </summary>
    private int _lvl;
    private int lvl
    {
        get { return _lvl; }
        set
        {
            // The compare uses the raw value before clamping. At lvl 2, minus passes 1, which
            // clamps back to 2 but still refreshes the row.
            if (_lvl == value)
                return;
            _lvl = CheckLevel(value);
            if (null != _lvTxt)
            {
                // The displayed number is lvl times ten, so lvl 3 shows "30".
                _lvTxt.text = (_lvl * 10).ToString();
            }
            UpdateTemplate();
            UpdateBtn();
        }
    }

    private int _currentCost = 0;

    private void UpdateTemplate()
    {
        UpdateView();
    }

    private void UpdateBtn()
    {
    }

    /// <summary>
    /// Only a lower bound of 2 is enforced here.
    /// </summary>
    private int CheckLevel(int level)
    {
        if (level < 2)
        {
            level = 2;
        }
        return level;
    }

    public UseVigorItem(GameObject go = null) : base(go){}

    protected override void InitView()
    {
        base.InitView();
        _addBtn = GetGameObject("lvObj/addBtn");
        _minusBtn = GetGameObject("lvObj/minusBtn");
        _produceBtn = GetGameObject("produceBtn");

        _name = GetComponent<Text>("txts/name");
        _costVigor = GetComponent<Text>("txts/costVigor");
        _btnTxt = GetComponent<Text>("produceBtn/Text");
        _txt = GetComponent<Text>("lvObj/txt");

        _lvTxt = GetComponent<Text>("lvObj/lv");
        _lvlGo = GetGameObject("lvObj");
        _icon = GetComponent<Image>("icon");
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        UIButton.Get(_addBtn)._onClick = OnAddBtnClickHandler;
        UIButton.Get(_minusBtn)._onClick = OnMinusBtnClickHandler;
        UIButton.Get(_produceBtn)._onClick = OnProduceBtnClickHandler;
    }

    public void SetExchange()
    {
        _type = ViewType.Exchange;
        _name.text = LanguageManager.GetWord(1002008);
        _lvlGo.SetActive(false);

        // Appends the ConstValue of const 7001 to the cost label. SendExchange reads the same
        // amount.
        _costVigor.text = LanguageManager.GetWord(1002009) + ConfigManager.GetConfig<ConfigConstconfig>(7001).ConstValue;
            
        _btnTxt.text = LanguageManager.GetWord(1002010);
        LoadSprite("huolidagong");
    }

    private void UpdateView()
    {
        UpdateCost();
    }

    private void LoadSprite(string name)
    {
        // The sprite loads asynchronously from "ui/skillicon", and the icon is set when the
        // callback runs.
        ResourceManager.LoadAsset("ui/skillicon", (obj, p) =>
        {
            
            UGUITools.SetSprite(_icon, obj as Sprite);
        }, name);
    }

    private void UpdateCost()
    {
    }

    private void OnAddBtnClickHandler(GameObject go)
    {
        lvl += 1;
    }

    private void OnMinusBtnClickHandler(GameObject go)
    {
        lvl -= 1;
    }

    private void OnProduceBtnClickHandler(GameObject go)
    {
        // Returns silently while the LifeSkillUpgrade cooldown still has time left.
        if (OptionCDManager.CheckOptionIsInCd(OptionCDType.LifeSkillUpgrade) > 0)
        {
            return;
        }

        // Only the Skill and Exchange types act; any other type does nothing.
        switch (_type)
        {
            case ViewType.Skill:
                SendProduce();
                break;
            case ViewType.Exchange:
                SendExchange();
                break;
        }
    }

    private void SendProduce()
    {
    }

    private void SendExchange()
    {
        var constTemplate = ConfigManager.GetConfig<ConfigConstconfig>(7001);
        // If the player has less silver than the const amount, a tip is shown and no request is
        // sent.
        if (BagModel.NumOwn((int) ItemType.Silver) < constTemplate.ConstValue)
        {
          
            QuickTips.ShowMsg(LanguageManager.GetWord(1002012));
            return;
        }
        ModelManager.Get<SkillLearnModel>().ReqExchangeSliver((int)constTemplate.ConstValue);
      
    }
}
