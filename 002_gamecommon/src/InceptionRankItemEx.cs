/*
 * Fills one row of the inception rank list from an InceptionRankData, putting name, floor and
 * clear time into three texts. Ranks 1 to 3 get a sprite named top plus the rank and colored
 * texts, and other ranks show a number. Rank 0 shows a word from LanguageManager and has its floor
 * and time texts replaced. UpdateBg alternates the row background by index, with sprites loaded
 * asynchronously.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class InceptionRankItemEx : BaseItemView
{
    protected Text _rankText;
    protected Text _vipLvTxt;
    protected Image _imgSex;

    private Image _rankIcon;
    private Image _selectIcon;
    private Image _bg;

    public InceptionRankData _rankData;

    /// <summary>
    /// Holds txt0 to txt2 in that order, filled by SetData as name, floor and time.
    /// </summary>
    protected List<Text> _textList = new List<Text>();

    /// <summary>
    /// Text colors for ranks 1, 2 and 3, indexed by rank minus 1.
    /// </summary>
    private List<string> _colors = new List<string>(5);

    public InceptionRankItemEx(GameObject go)
        : base(go)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();

        _rankText = GetComponent<Text>("rankTxt");

        for (int i = 0; i < 3; i++)
        {
            Text txt = GetComponent<Text>("txt" + i);
            _textList.Add(txt);
        }

        _vipLvTxt = GetComponent<Text>("txtLv");

        _rankIcon = GetComponent<Image>("icon");
        _selectIcon = GetComponent<Image>("selfIcon");
        _bg = GetComponent<Image>("bg");

        _imgSex = GetComponent<Image>("imgSex");

        _vipLvTxt.text = "";
        _imgSex.gameObject.SetActive(false);

        _colors.Add("#ec1b42");
        _colors.Add("#0148fc");
        _colors.Add("#0e9236");

    }

    public void SetData(InceptionRankData data)
    {
        if (data == null)
        {
            return;
        }
        _rankData = data;

        _textList[0].text = data.name.ToString();
        _textList[1].text = data.floor.ToString();
        // utime is divided by 1000 and shown as plain seconds below 60, otherwise through the
        // minute-second format; 45000 shows 45秒, while 75000 passes 75 to Util.FormatTime.
        uint time = data.utime / 1000;
        var strTime = time >= 60 ? Util.FormatTime(time, TimeFormatType.Min_Sec, "{0}分{1}秒") : string.Format("{0}秒", time);
        _textList[2].text = strTime;

        // The color tags wrap the texts already written, which is why coloring comes after them.
        UpdateRankNum();

        //前三名显示不同颜色         
        SetTextColor((int)_rankData.rank);
        //未上榜时不显示层数和时间
        if (data.rank == 0)
        {
            _textList[1].text = "不记录";
            _textList[2].text = "不记录";
        }
    }


    private void SetTextColor(int position)
    {
        // Rank 0 and ranks above 3 keep the default colors; rank 2, for example, wraps all three
        // texts in _colors[1].
        if (position < 4 && position != 0)
        {
            for (int i = 0; i < 3; i++)
            {
                _textList[i].text = "<color=" + _colors[position - 1] + ">" + _textList[i].text + "</color>";
            }
        }
    }

    public void UpdateBg(int index)
    {
        if (_bg == null)
        {
            return;
        }
        // Even indexes get box_line and odd ones feneLan, which gives alternating rows.
        if (index % 2 == 0)
        {
            LoadSprite("box_line");
        }
        else
        {
            LoadSprite("feneLan");
        }
    }

    void LoadSprite(string name)
    {
        // The sprite is assigned when the load callback runs, not when this method returns.
        ResourceManager.LoadAsset("ui/common", (o, path) =>
        {
            UGUITools.SetSprite(_bg, o as Sprite);
        }, name);
    }

    void UpdateRankNum()
    {
        //1～3名是图片，其余都是数字
        if (_rankData.rank < 4 && _rankData.rank != 0)
        {
            _rankIcon.gameObject.SetActive(true);
            _rankText.gameObject.SetActive(false);

            ResourceManager.LoadAsset("ui/rank", (o, p) =>
            {
                UGUITools.SetSprite(_rankIcon, o as Sprite);
            }, "top" + _rankData.rank);
        }
        else
        {
            _rankText.gameObject.SetActive(true);
            if (_rankData.rank == 0)
                _rankText.text = LanguageManager.GetWord(1001653);
            else
                _rankText.text = _rankData.rank.ToString();
            _rankIcon.gameObject.SetActive(false);



        }


    }
}
