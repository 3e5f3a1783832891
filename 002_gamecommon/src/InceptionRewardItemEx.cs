/*
 * Shows one rank reward tier from a ConfigInceptionreward. SetData stores the config, then labels
 * the rank and fills up to six fixed item slots found in InitView. A single rank from 1 to 3 gets
 * a sprite named top plus that rank, and a range shows as two numbers. A first value of 10086
 * shows 未上榜 along with the player's own name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class InceptionRewardItemEx : BaseItemView
{
    protected Text _rankText;
    protected Text _nameText;

    private Image _rankIcon;
    private Image _bg;
    private ConfigInceptionreward _curData;

    /// <summary>
    /// Six slots, GoItem0 to GoItem5; reward entries past the sixth are not shown.
    /// </summary>
    private List<TemplateItemCell> itemList = new List<TemplateItemCell>();

    public InceptionRewardItemEx(GameObject go)
        : base(go)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();

        _rankText = GetComponent<Text>("rankTxt");
        _nameText = GetComponent<Text>("nameText");
        _rankIcon = GetComponent<Image>("icon");
        _bg = GetComponent<Image>("bg");

        for (int i = 0; i < 6; i++)
        {
            var item = new TemplateItemCell();
            item.go = GetGameObject("itemlist/GoItem" + i);
            itemList.Add(item);
        }

    }

    public void SetData(ConfigInceptionreward data)
    {
        _curData = data;
        UpdateRankNum();
        UpdateReward();
    }

    public void UpdateBg(int index)
    {
        if (_bg == null)
        {
            return;
        }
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
        ResourceManager.LoadAsset("ui/common", (o, path) =>
        {
            UGUITools.SetSprite(_bg, o as Sprite);
        }, name);
    }

    void UpdateRankNum()
    {
        // Cleared first so that a reused row keeps no name from an earlier tier.
        _nameText.text = "";
        //1～3名是图片，其余都是数字
        if (_curData.Ranklist[0] < 4 && (_curData.Ranklist.Count == 1 || _curData.Ranklist[0] == _curData.Ranklist[1]))
        {
            _rankIcon.gameObject.SetActive(true);
            _rankText.gameObject.SetActive(false);

            ResourceManager.LoadAsset("ui/rank", (o, p) =>
            {
                UGUITools.SetSprite(_rankIcon, o as Sprite);
            }, "top" + _curData.Ranklist[0]);
        }
        else
        {
            _rankText.gameObject.SetActive(true);
            if (_curData.Ranklist.Count > 1 && _curData.Ranklist[0] != _curData.Ranklist[1])
            {
                _rankText.text = string.Format("{0}～{1}", _curData.Ranklist[0], _curData.Ranklist[1]);
            }
            else if (_curData.Ranklist[0] == 10086)
            {
                _rankText.text = "未上榜";
                _nameText.text = RoleControl.SelfData._name;
            }
            else
            {
                _rankText.text = _curData.Ranklist[0].ToString();

            }


            _rankIcon.gameObject.SetActive(false);
        }


    }

    private void UpdateReward()
    {
        // Each reward entry is read as templateId followed by count.
        List<List<int>> rewards = _curData.RewardList;
        if (rewards == null)
        {
            for (int i = 0; i < 6; i++)
            {
                itemList[i].go.SetActive(false);
            }
            return;
        }

        // With two rewards, slots 0 and 1 are shown and slots 2 to 5 are hidden.
        for (int i = 0; i < 6; i++)
        {
            if (i < rewards.Count)
            {
                itemList[i].go.SetActive(true);
                itemList[i].templateId = rewards[i][0];
                itemList[i].count = rewards[i][1];
            }
            else
            {
                itemList[i].go.SetActive(false);
            }

        }

    }
}
