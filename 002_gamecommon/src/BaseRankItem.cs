/*
 * Shows one ranking row by binding named child Text and Image components once and then filling
 * them from a RankData. InitView puts rankTxt followed by txt0 to txt3 into _textList, giving five
 * column slots in that order. SetData copies RankData.valueList into those slots by index and
 * hides the slots it does not use. The VIP label and the sex icon are driven by the
 * RankingListInfo held in RankData.data. SetSelfVIPActive, SetImgSexActive, Clear and
 * SetAllTextPos let the owning view change visibility, blank the text or move columns after setup.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class BaseRankItem : BaseSubView 
{
    protected Text _rankText;
    protected Text _vipLvTxt;
    protected Image _imgSex;
    protected Image _imgTitleAward;
    /// <summary>
    /// Index 0 is rankTxt and indices 1 to 4 are txt0 to txt3. SetData, Clear and SetAllTextPos all
    /// rely on this order.
    /// </summary>
    protected List<Text> _textList = new List<Text>() ;
    public RankData _rankData;
    public BaseRankItem(GameObject go) : base(go)
    { 
    }

    protected override void InitView()
    {
        base.InitView();
        _rankText = GetComponent<Text>("rankTxt");
        _textList.Add(_rankText);
        // Four numbered columns plus rankTxt make five slots, which is the most values SetData
        // accepts.
        for (int i = 0; i < 4;i++ )
        {
            var t = GetComponent<Text>("txt" + i);
            _textList.Add(t);
        }
        _vipLvTxt = GetComponent<Text>("txtLv");
        _imgSex = GetComponent<Image>("imgSex");
        _imgTitleAward = GetComponent<Image>("imgTitleAward");
        // The title image may be absent from the prefab, so it is hidden only when it was found.
        // This class never shows it again.
        if (_imgTitleAward != null)
        {
            _imgTitleAward.gameObject.SetActive(false);
        }
    }
    public virtual void SetData(RankData data)
    {
        _rankData = data;
        // With more values than slots, the method returns before touching any UI, but _rankData
        // has already been replaced.
        if(_rankData.valueList.Count > _textList.Count)
        {
            Log.LogError("参数个数过多");
            return;
        }

        // Unused slots are hidden rather than cleared. For example, four values in five slots show
        // indices 0 to 3 and hide index 4.
        for(int i =0;i<_textList.Count;i++)
        {
            if(i < _rankData.valueList.Count)
            {
                _textList[i].text = _rankData.valueList[i];
                _textList[i].gameObject.SetActive(true);
            }
            else
            {
                _textList[i].gameObject.SetActive(false);
            }
        }

        // A VIP level of 0 hides the label; a level above 0 writes "V" plus the level, so vip 3
        // shows "V3".
        if (_rankData.data.vip > 0)
        {
            Text t = _textList[1];
            if(t != null)
            {
                _vipLvTxt.gameObject.SetActive(true);
            }
            _vipLvTxt.text = "V" + _rankData.data.vip;
        }
        else
        {
            _vipLvTxt.gameObject.SetActive(false);
        }

        // A sex value of 0 loads the "nan" sprite from "ui/common", and any other value loads
        // "nv".
        Sprite sp = ResourceManager.GetAsset("ui/common", (data.data.sex == 0) ? "nan" : "nv") as Sprite;
        UGUITools.SetSprite(_imgSex,sp);
    }

    public void SetSelfVIPActive(bool value)
    {
        if (_vipLvTxt != null)
        {
            _vipLvTxt.gameObject.SetActive(value);
            // A VIP level of 0 keeps the label hidden even when value is true. Before any data is
            // set, value is applied as given.
            if (_rankData != null && _rankData.data != null && _rankData.data.vip == 0)
            {
                _vipLvTxt.gameObject.SetActive(false);
            }
        }
    }

    public void SetImgSexActive (bool value)
    {
        if (_imgSex != null) {
            _imgSex.gameObject.SetActive(value);
        }
    }

	//公用
    public void Clear(int count)
    {
        // count must not exceed _textList.Count (five after InitView) or the indexer throws. Only
        // the text is blanked; visibility is left as it was.
        for (int i = 0; i < count; i++)
        {
            if (_textList[i] != null)
            { 
                _textList[i].text = "";
            }
        }
    }

    public virtual void SetAllTextPos(List<float> posList)
    {
        // posList[i] moves _textList[i], so posList must not be longer than _textList.
        for (int i = 0; i < posList.Count; i++)
        {
            SetGoPos(_textList[i].gameObject, posList[i]);
        }

    }

    /// <summary>
    /// Only the x position of the RectTransform changes.
    /// </summary>
    protected void SetGoPos(GameObject go, float x)
    {
        RectTransform trans = go.GetComponent<RectTransform>();
        UIUtil.SetX(trans, x);
    }
}
