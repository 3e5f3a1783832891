/*
 * Shows one attribute row that compares a skill's current level with its next level: the attribute
 * name from config, both values and their difference. SetInfo stores the two lists and redraws the
 * row. The texts change only when both lists hold at least two entries and the attribute id is
 * found in config.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SkillAttriItem
{
    private GameObject _gameObject;
    private Text _txtAttri;
    private Text _txtCurLvAttriValue;
    private Text _txtNextLvAttriValue;
    private Text _txtUpValue;

    public SkillAttriItem(GameObject gameObject)
    {
        this._gameObject = gameObject;
        InitView();
    }

    /// <summary>
    /// Index 0 holds the attribute id and index 1 holds the value. Only the current list's index 0
    /// is read as the id.
    /// </summary>
    private List<int> _curLvAttriList = new List<int>();     // { 属性 类型 当前等级 }
    private List<int> _nextLvAttriList = new List<int>();    // { 属性 类型 下一等级 }

    private void InitView()
    {
        _txtAttri = UGUITools.GetComponent<Text>(this._gameObject, "txtHurtCoefficientDes");
        _txtCurLvAttriValue = UGUITools.GetComponent<Text>(this._gameObject, "txtHurtCoefficient");
        _txtNextLvAttriValue = UGUITools.GetComponent<Text>(this._gameObject, "txtNextLvHurtCoefficient");
        _txtUpValue = UGUITools.GetComponent<Text>(this._gameObject, "txtNextAddLvHurtCoefficient");
    }

    public void SetInfo(List<int> curLvAttriList, List<int> nextAttriList)
    {
        // A null list is ignored, so the previous lists and texts stay in place.
        if (curLvAttriList == null || nextAttriList == null)
        {
            return;
        }
        _curLvAttriList = curLvAttriList;
        _nextLvAttriList = nextAttriList;
        UpdateView();
    }

    private void UpdateView()
    {
        if (_curLvAttriList.Count < 2 || _nextLvAttriList.Count < 2)
        {
            return;
        }
        int attri = _curLvAttriList[0];
        int curLvValue = _curLvAttriList[1];
        int nextLvValue = _nextLvAttriList[1];
        // For example, a current value of 120 and a next value of 150 show an increase of 30. The
        // result is negative if the next value is lower.
        int upValue = nextLvValue - curLvValue;
        string attriName = "";
        ConfigAttributedefinenew configAttriDefine = ConfigManager.GetConfig<ConfigAttributedefinenew>(attri);
        // An unknown attribute id leaves all four texts as the previous call set them.
        if (configAttriDefine == null)
        {
            return;
        }
        attriName = configAttriDefine.attriName;
        _txtAttri.text = attriName;
        _txtCurLvAttriValue.text = curLvValue.ToString();
        _txtNextLvAttriValue.text = nextLvValue.ToString();
        _txtUpValue.text = upValue.ToString();
    }

    public void SetActive(bool value)
    {
        if (this._gameObject != null)
        {
            _gameObject.SetActive(value);
        }
    }
}
