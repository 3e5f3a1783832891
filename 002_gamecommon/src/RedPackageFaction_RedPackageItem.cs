/*
 * Draws one guild red packet in the scroll list and lets the player open it. SetData stores the
 * RedPacketShow and, from its finish_time and is_taken, picks which background and badge to show.
 * GetDynamicData hands that stored record to the panel's click handler.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class RedPackageFaction_RedPackageItem : UIScrollItem
{
    private GameObject _normalBg;
    private GameObject _hasTokenGo;
    private GameObject _tooLateGo;
    private GameObject _openBg;
    private Button _openBtn;
    private Text _nameText;
    private Image _headIcon;
     
    private RedPacketShow _dynamicData;
    public RedPackageFaction_RedPackageItem(GameObject go)
        : base(go)
    {
        _normalBg       = gameObject.Find("normalBg");
        _hasTokenGo     = _normalBg.Find("hasToken");
        _tooLateGo      = _normalBg.Find("tooLate");
        _openBg         = gameObject.Find("openBg");
        _openBtn        = _openBg.GetComponent<Button>("openBtn");
        // Reads _dynamicData when clicked, so it depends on SetData having run for this item.
        _openBtn.onClick.AddListener(() => 
        {
            ControlManager.Get<RedPackageControl>().RequestRedPackageState(_dynamicData.packet_id);
        });
        _nameText       = go.GetComponent<Text>("name");
        _headIcon       = go.GetComponent<Image>("icon");
    }

    public override void SetData(object obj)
    {
        _dynamicData = obj as RedPacketShow;
        _nameText.text = _dynamicData.head_show.player_name;
        HeaderUtil.SetHeadIcon(_headIcon, _dynamicData.head_show.head_id, ImageShape.Square);
        int finishTime = _dynamicData.finish_time;
        // There are four cases. Not finished and not taken shows the open background with its
        // button. Not finished but taken shows the normal background with the hasToken mark.
        // Finished and not taken shows tooLate. Finished and taken shows hasToken.
        if (finishTime == 0)
        {
            if (_dynamicData.is_taken == 0)
            {
                _normalBg.SetActiveExt(false);
                _openBg.SetActiveExt(true);
            }
            else
            {
                _normalBg.SetActiveExt(true);
                _openBg.SetActiveExt(false);
                _hasTokenGo.SetActiveExt(true);
                _tooLateGo.SetActiveExt(false);
            }
        }
        else
        {
            _normalBg.SetActiveExt(true);
            _openBg.SetActiveExt(false);
            if (_dynamicData.is_taken == 0)
            {
                _hasTokenGo.SetActiveExt(false);
                _tooLateGo.SetActiveExt(true);
            }
            else
            {
                _hasTokenGo.SetActiveExt(true);
                _tooLateGo.SetActiveExt(false);
            }
        }
    }

    public RedPacketShow GetDynamicData()
    {
        return _dynamicData;
    }

    public override void Dispose()
    {
        
    }
}
