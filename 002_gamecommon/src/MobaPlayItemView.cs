/*
 * Displays one arena play entry with a background image and a description. Clicks go to onClick
 * with itself as the argument, and OnDestroy clears that delegate before base teardown.
 */
using UnityEngine;
using UnityEngine.UI;

public class MobaPlayItemView : UIViewBase
{
	private Image _bg;
	private Text _desc;

    public System.Action<MobaPlayItemView> onClick;

	public MobaPlayItemView() : base(true)
	{
    }

	protected override void OnInit()
	{
		base.OnInit ();
        _bg = this.Find<Image>("icon");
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
        if(null!= onClick)
        {
            onClick(this);
        }
    }
    private void Refresh()
    {
    }

    void OnLoaded(Object obj, string path)
    {
        UGUITools.SetSprite(_bg, obj as Sprite);
        _bg.SetNativeSize();
    }
}
