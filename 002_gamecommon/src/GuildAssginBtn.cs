/*
 * Selectable button that shows its "full" image while locked.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class GuildAssginBtn : SelectableBtn
{
    Image _fullImage;
    public override bool IsLock
    {
        get
        {
            return base.IsLock;
        }
        set
        {
            base.IsLock = value;
            _fullImage.gameObject.SetActive(IsLock);
        }
    }
    public GuildAssginBtn(GameObject go = null) : base(go)
    {
    }
    protected override void InitView()
    {
        base.InitView();
        _fullImage = GetComponent<Image>("full");
        // Writing false through the override hides the full image even though the base setter
        // returns early when the value is unchanged.
        IsLock = false;
    }
}
