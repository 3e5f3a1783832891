/*
 * Displays one arena mode entry with background, name and description, and passes clicks to
 * onClick with itself as the argument. OnDestroy drops that delegate before base teardown.
 */
using UnityEngine;
using UnityEngine.UI;

public class MobaModeItemView : UIViewBase
{
	private Image _bg;
	private Text _name;
	private Text _desc;

    public System.Action<MobaModeItemView> onClick;

	public MobaModeItemView() : base(true)
	{
	}

	protected override void OnInit()
	{
		base.OnInit ();
        _bg = this.Find<Image>("icon");
        _name = this.Find<Text>("name");
        _desc = this.Find<Text>("desc");
        UIButton.Get(CachedGo)._onClick = OnClick;
	}

    protected override void OnDestroy()
    {
        onClick = null;
        base.OnDestroy();
    }

    void OnClick(GameObject go)
    {
        if (null != onClick)
        {
            onClick(this);
        }
    }

    void OnLoaded(Object obj, string p)
    {
        UGUITools.SetSprite(_bg, obj as Sprite);
        _bg.SetNativeSize();
    }
}
