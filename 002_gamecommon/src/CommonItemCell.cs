/*
 * Item cell that shows the owned count against a required count as owned/needed, in red when the
 * owned count is short, and redraws whenever the bag-update event fires after binding.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
/// <summary>
/// 条件控制的道具按钮，显示背包中的数量与需要的数量
/// </summary>
public class CommonItemCell : TemplateItemCell
{
    BagModel _bagModel;
    int _needItemCount = 0;//需要的数量
    protected override void Init()
    {
        base.Init();
        _bagModel = ModelManager.Get<BagModel>();
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    public int needItemCount {
        get {
            return _needItemCount;
        }
        set {
            _needItemCount = value;
        }
    }

    protected override void UpdateText()
    {

         SetTextContent(1);
    }

    void OnBagUpdate(object data)
    {
        SetTextContent(1);
    }

    /// <summary>
    /// Reads the room for bagType from BagModel and counts templateId in it. For example, 3 owned
    /// with 5 needed shows a red 3/5, while 5 owned shows a plain 5/5.
    /// </summary>
    public void SetTextContent(int bagType = 1)
    {
        ItemRoom room = _bagModel.GetRoom(bagType);
        // 判断玩家包里的道具数量是否大于需要的数量
        int count =  room.NumOf(templateId);
        _text.supportRichText = true;
        if (count< _needItemCount)
        {
            _text.text = string.Format("{0}{1}/{2}{3}", "<color=#b50d0d>", count, _needItemCount, "</color>");
        }
        else
        {
            _text.text = string.Format("{0}/{1}",count , _needItemCount);
        }
    }

    public void SetActive(bool value)
    {
        if (null != go)
        {
            go.SetActive(value);
        }
    }
}
