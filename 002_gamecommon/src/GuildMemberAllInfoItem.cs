/*
 * Shows one guild member or join applicant: a sex icon chosen from the career config, a VIP label,
 * and, for members, a boat-help icon or a red-packet marker. Clicking the boat-help icon requests
 * that member's boat list and hides WndGuild.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class GuildMemberAllInfoItem : BaseGuildItem
{
    Image icon;
    IconHelper imgSex;
	private Text _txtVipLevel;

	private Image _redImg;

	public GuildMemberAllInfoItem(GameObject go = null) : base(go)
    {
    }

	protected override void InitView()
    {
        base.InitView();
        _gameObject.RaycastEnabled("bg");
        icon = GetComponent<Image>("icon");
        _redImg = GetComponent<Image>("redImg");

        // Both markers start hidden; SetInfo decides whether they show.
        if(icon)
        {
			icon.gameObject.SetActive(false);
			UIEventListener.Get(icon.gameObject)._onClick = OnIconClickHandler;
        }
        
		if(_redImg)
        {
			_redImg.gameObject.SetActive(false);
			UIEventListener.Get(_redImg.gameObject)._onClick = OnRedClickHandler;
        }

		var image= GetComponent<Image>("campIcon");
        if (image)
        {

            imgSex = new IconHelper(image, false);
        }
        _txtVipLevel = _gameObject.SearchIncludeChildren<Text>("txtLv");
    }

    void OnIconClickHandler(GameObject go)
    {
        // Assumes info holds a GuildMemberData; SetInfo only shows the icon for members.
        var self = info as GuildMemberData;
		ModelManager.Get<ShipModel>().MsgRequestBoatList(self.player_id, true);
		ViewManager.Get<WndGuild>().IsVisible = false;
    }

    void OnRedClickHandler(GameObject go)
    {
        
    }
    
    public override void SetInfo(object data, List<string> infos)
    {
        // Reference comparison: passing the same object again skips the whole refresh, even if its
        // fields changed.
        if (data == info) return;
        base.SetInfo(data, infos);
        
        int model_id;
        int vipLv = 0;

        // Applicants only provide model_id, so vipLv stays 0 and the VIP label is hidden.
        if (data is GuildApplyData)
        {
            var app = data as GuildApplyData;
            model_id = app.model_id;
        }
        else
        {
            // The boat-help and red-packet times are compared with ServerTime.seconds scaled by
            // 0.001, and the red-packet marker needs the boat icon hidden, so at most one of the
            // two shows.
            var self = data as GuildMemberData;
            model_id = self.model_id;
            vipLv = self.vip_level;

            //小小船帮助标识
            if (icon && self.boat_help_time > 0 && self.boat_help_time >= ServerTime.seconds * 0.001f )
            {
                icon.gameObject.SetActive(true);
            }
            else if (icon)
            {
                icon.gameObject.SetActive(false);
            }

            //是否有红包（只会显示未发放的红包）
            if (_redImg && icon && !icon.IsActive() && self.red_packet_uid != 0 && self.red_packet_uid_time >= ServerTime.seconds * 0.001f)
            {
				_redImg.gameObject.SetActive(true);
            }
            else if (_redImg)
            {
				_redImg.gameObject.SetActive(false);
            }
        }

        if (imgSex!=null)
        {
            var cfg = ConfigManager.GetConfig<ConfigCareerconfig>(model_id);
            if (cfg != null)
            {
                // Sex 0 picks "nan" and any other value "nv"; the icon is scaled to 0.8.
                imgSex.SetIcon("ui/common",cfg.Sex == 0 ? "nan" : "nv", true);
                imgSex.GetIconImage().rectTransform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
        }

		// Example: vip_level 5 shows "V5", while 0 hides the label.
		if(_txtVipLevel != null){
			_txtVipLevel.text = $"V{vipLv}";

			_txtVipLevel.SetActive(vipLv > 0);
		}
	}

}
