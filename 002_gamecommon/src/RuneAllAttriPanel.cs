/*
 * Shows the summed attributes, total level and fight score of the runes placed in the rune model's
 * holes, and opens the owning RunePanel's bag view from a button. Two rune model events both lead
 * to UpdateView, but only while the panel is marked visible. Show renders only when the panel goes
 * from hidden to visible. Names and values are built in two parallel StringBuilders, one line per
 * attribute, so the two Text columns line up row for row.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class RuneAllAttriPanel
{
    private GameObject _gameObject;
    private Text _txtAllAttri;
    private Text _txtAllAttriValue;
    private Text _txtNoRune;
    private Text _txtAllRuneLv;
    private Text _txtRuneFightValue;
    private RectTransform _attriGridRt;

    private RunePanel _runePanel;

    private RuneModel _model;

    /// <summary>
    /// Name column and value column text, cleared and rebuilt on each UpdateView.
    /// </summary>
    private StringBuilder _allAttrSB;
    private StringBuilder _allAttrValueSB;

    /// <summary>
    /// Set by Show after rendering and cleared by Hide; it gates event refreshes and repeated Show
    /// calls.
    /// </summary>
    private bool _visible;

    public RuneAllAttriPanel(GameObject gameObject, RunePanel runePanel)
    {
        _gameObject = gameObject;
        _runePanel = runePanel;
        _model = ModelManager.Get<RuneModel>();
        _allAttrSB = new StringBuilder();
        _allAttrValueSB = new StringBuilder();
        InitView();
    }

    private void InitView()
    {
        GameObject btnBag = GetGameObject("btnbag");
        UIButton btnBagButton = UIButton.Get(btnBag);
        btnBagButton._onClick = RuneBagBtnClickHandler;

        _txtAllAttri = GetComponent<Text>("scrollbase/grid/name");
        _txtAllAttriValue = GetComponent<Text>("scrollbase/grid/value");
        _txtNoRune = GetComponent<Text>("lblno");
        _txtAllRuneLv = GetComponent<Text>("txtAllLv");
        _txtRuneFightValue = GetComponent<Text>("fightValue/txtFightValue");
        _attriGridRt = GetGameObject("scrollbase/grid").GetComponent<RectTransform>();

        // All three texts start hidden until UpdateView chooses between the attribute columns and
        // the empty message.
        _txtNoRune.gameObject.SetActive(false);
        _txtAllAttri.gameObject.SetActive(false);
        _txtAllAttriValue.gameObject.SetActive(false);

        EventManager.Regist(EventEnum.OnRuneFightValueUpdate, OnRuneFightValueUpdate);
        // Hole changes are routed to the same handler, so either event redraws the whole panel.
        EventManager.Regist(EventEnum.OnRuneHoleItemInfoUpdate, OnRuneFightValueUpdate);
    }

    void RuneBagBtnClickHandler(GameObject go)
    {
        _runePanel.ShowAllRunesBagView();
    }

    private void UpdateView()
    {
        _allAttrSB.Remove(0, _allAttrSB.Length);
        _allAttrValueSB.Remove(0, _allAttrValueSB.Length);
        int haveLockedRuneCount = 0;
        int sumRuneLv = 0;
        foreach (RuneHoleItemInfo runeHoleItemInfo in _model.runeHoleItemInfoDic.Values)
        {
            // A hole uid of 0 counts as empty; any other uid is looked up in the model's rune
            // dictionary and adds to the filled-hole count and the level sum.
            if (runeHoleItemInfo.runeHoleData.uid != 0)
            {
                haveLockedRuneCount++;
                RuneItemInfo runeItemInfo = _model.getRuneItemInfoDic[runeHoleItemInfo.runeHoleData.uid];
                // Each inner list holds a name at index 0 and a value at index 1. Both get a
                // trailing newline, so line n of the name column matches line n of the value
                // column.
                List<List<string>> attrStrListList = AttriUtil.GetAttriStrListList(runeItemInfo.runeLvCfg.AttrList, true);
                for (int i = 0, imax = attrStrListList.Count; i < imax; i++)
                {
                    List<string> attrStrList = attrStrListList[i];
                    _allAttrSB.Append(attrStrList[0]);
                    _allAttrSB.Append("\n");
                    _allAttrValueSB.Append(attrStrList[1]);
                    _allAttrValueSB.Append("\n");
                }
                sumRuneLv += runeItemInfo.runeInfo.level;
            }
        }

        if (haveLockedRuneCount > 0)
        {
            _txtNoRune.gameObject.SetActive(false);
            _txtAllAttri.gameObject.SetActive(true);
            _txtAllAttriValue.gameObject.SetActive(true);
            _txtAllAttri.text = _allAttrSB.ToString();
            _txtAllAttriValue.text = _allAttrValueSB.ToString();
            _txtAllRuneLv.text = string.Format(LanguageManager.GetWord(1001881), sumRuneLv);

            // Each column is resized to its text's preferred height. The grid then takes the name
            // column's size, so the scroll content fits the text.
            _txtAllAttri.rectTransform.sizeDelta = new Vector2(_txtAllAttri.rectTransform.rect.width, _txtAllAttri.preferredHeight);
            _txtAllAttriValue.rectTransform.sizeDelta = new Vector2(_txtAllAttriValue.rectTransform.rect.width, _txtAllAttriValue.preferredHeight);
            _attriGridRt.sizeDelta = new Vector2(_txtAllAttri.rectTransform.rect.width, _txtAllAttri.rectTransform.rect.height);
        }
        else
        {
            _txtNoRune.gameObject.SetActive(true);
            _txtAllAttri.gameObject.SetActive(false);
            _txtAllAttriValue.gameObject.SetActive(false);
        }

        _txtRuneFightValue.text = _model.runeScore.ToString();
    }

    void OnRuneFightValueUpdate(object obj)
    {
        // Refreshes only while visible; a hidden panel is redrawn by the next Show.
        if (_visible && _gameObject != null && _txtRuneFightValue != null)
        {
            UpdateView();
        }
    }

    public void Show()
    {
        // Repeated Show calls while already visible do nothing.
        if (_visible ) return;

        if (_gameObject != null)
        {
            _gameObject.SetActive(true);
        }
        UpdateView();
        _visible = true;
    }

    public void Hide()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(false);
        }
        _visible = false;
    }

    private T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    private GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
