/*
 * Shows one reward record as a single rich-text line. The row's "content" Text is swapped for an
 * ExtendText, and SetData fills it from a system message template with the record's player name
 * and decoded item name. Clicking a "showitemtip" link opens the item tip, but the click handler
 * does nothing until SetData has stored a record.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class CommonActiveRecordItem : BaseItemView
{
    private game_common.net_msg.SpringFestivalRewardRecord _vo;
    private ExtendText _txtHitKillInfo;

    public CommonActiveRecordItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
    {
        InitView();
    }

    protected sealed override void InitView()
    {
        base.InitView();

        var content = _go.Search("content");
        // DestroyImmediate removes the old Text now rather than at frame end, because Unity allows
        // only one Graphic per GameObject and the ExtendText is added to this same object next.
        Object.DestroyImmediate(content.Search<Text>());
        _txtHitKillInfo = content.AddMissingComponent<ExtendText>();
        _txtHitKillInfo.rectTransform.SetWH(445, 60);
        _txtHitKillInfo.SetFontSize(24);
        _txtHitKillInfo.SetAnchor(TextAnchor.MiddleLeft);
        _txtHitKillInfo.SetColor(ColorUtil.ArtistColor[6], "0d7a0b");
        _txtHitKillInfo.OnClick = delegate(string tag, string[] list)
        {
            switch (tag)
            {
                case "showitemtip":
                    {
                        if (_vo != null)
                        {
                            // The link's first argument is read as the item template id.
                            int itemTemplateId = StringUtil.Str2Int(list[0]);
                            ViewManager.Get<WndTemplateItemTip>().Show(itemTemplateId, ItemMenuType.None, TipCloseOptions.Out);
                        }
                    }   
                    break;
            }
        };
    }
    
    public void SetData(game_common.net_msg.SpringFestivalRewardRecord vo)
    {
        ConfigItemBase itemBase = ConfigManager.GetConfig<ConfigItemBase>(vo.item_id);
        byte quality = itemBase.Quality;
        // Quality 5 or above picks template 48004 and lower quality picks 48001; for example,
        // quality 4 gives 48001.
        bool hasColor = quality >= 5;
        int id = 48001;
        if (hasColor)
        {
            id = 48004;
        }

        _vo = vo;
        string context = ConfigManager.GetConfig<ConfigSystemmessage>(id).Context;
        _txtHitKillInfo.SetRichText( string.Format(context, vo.name, MessageDecodeUtil.DecodeParam("itemname_" + vo.item_id)));
    }
}
